// Part of the stand-in for the UI library's PDF document model: the looks of a button, one for each state.
using System.Collections.Generic;

namespace Telerik.Windows.Documents.Fixed.Model.Internal.Annotations
{
    internal class MultiStateAppearancesOld : AnnotationAppearancesOld
    {
        public MultiStateAppearancesOld(Dictionary<string, Container> states, string currentState)
            : base(null)
        {
            this.StateAppearances = states;
            this.CurrentState = currentState;
        }

        public Dictionary<string, Container> StateAppearances { get; private set; }

        public IEnumerable<string> States
        {
            get { return this.StateAppearances.Keys; }
        }

        public string CurrentState { get; set; }
    }
}
