// Part of the stand-in for the UI library's diagram: the undoable grouping of items.
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public class GroupUndoableCommand : UndoableDelegateCommand
    {
        private IGroup group;

        public GroupUndoableCommand(IGroupService groupService, string name, IGroupable[] items)
            : base("Group", null, null)
        {
            this.GroupService = groupService;
            this.GroupName = name;
            this.Items = items;
        }

        public IGroup Group
        {
            get { return this.group; }
        }

        private IGroupService GroupService { get; set; }

        private string GroupName { get; set; }

        private IGroupable[] Items { get; set; }

        public override void Execute(object state)
        {
            this.group = this.GroupService.Group(this.GroupName, this.Items);
        }

        public override void Undo(object state)
        {
            if (this.group != null)
            {
                this.GroupService.Ungroup(this.group);
            }
        }

        public override void Redo()
        {
            this.Execute(null);
        }
    }
}
