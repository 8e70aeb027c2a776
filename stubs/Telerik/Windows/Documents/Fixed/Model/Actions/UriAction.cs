// Part of the stand-in for the UI library's PDF document model: an action that opens an address.
using System;

namespace Telerik.Windows.Documents.Fixed.Model.Actions
{
    public class UriAction : Action
    {
        public UriAction(Uri uri)
        {
            this.Uri = uri;
        }

        public Uri Uri { get; private set; }

        public override ActionType ActionType
        {
            get { return ActionType.Uri; }
        }
    }
}
