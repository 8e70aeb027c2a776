// Part of the stand-in for the UI library's diagram: the undoable ungrouping of groups; undo groups their items again under the same names.
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Diagrams.Core
{
    public class UngroupUndoableCommand : UndoableDelegateCommand
    {
        private readonly IGroupService groupService;
        private List<IGroup> groups;

        public UngroupUndoableCommand(IGroupService groupService, IGroup[] groups)
            : base("Ungroup", null, null)
        {
            this.groupService = groupService;
            this.groups = groups.ToList();
        }

        public override void Execute(object state)
        {
            this.groupService.Ungroup(this.groups.ToArray());
        }

        public override void Undo(object state)
        {
            this.groups = this.groups.Select(g => this.groupService.Group(g.Name, g.Items.ToArray())).ToList();
        }

        public override void Redo()
        {
            this.Execute(null);
        }
    }
}
