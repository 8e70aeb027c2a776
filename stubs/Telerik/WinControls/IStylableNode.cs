// Part of the stand-in for the UI library: a node of the tree that styles are applied to.
using System;
using System.Collections.Generic;
using Telerik.WinControls.Styles;

namespace Telerik.WinControls
{
    public interface IStylableNode
    {
        IStylableNode Parent { get; }

        IEnumerable<RadObject> Children { get; }

        void ApplySettings(PropertySettingGroup group);

        Type GetThemeEffectiveType();
    }
}
