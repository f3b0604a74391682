// Stand-in for the Infragistics.Win control library: the members the screen's designer code sets, as plain classes and WinForms containers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum AutoCompleteMode { None, Append }
    public enum UIElementBorderStyle { None, WindowsXPCommandButton }

    /// <summary>
    /// Holds no settings here, unlike the library's Appearance, which carries colours, fonts and
    /// images for the control it is given to.
    /// </summary>
    public class Appearance
    {
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle { Default, Flat }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraComboStyle { DropDown, DropDownList }

    public class UltraGridOverride
    {
        public UIElementBorderStyle BorderStyleCell;
        public UIElementBorderStyle BorderStyleRow;
    }

    public class UltraGridBand
    {
        public bool ColHeadersVisible = true;
        public UltraGridOverride Override = new UltraGridOverride();

        /// <summary>
        /// Key and parent index are dropped in this stub, whereas the library's band keeps the key
        /// as its Key.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
        }
    }

    public class UltraGridLayout
    {
        public List<UltraGridBand> BandsSerializer = new List<UltraGridBand>();
        public UIElementBorderStyle BorderStyle;
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum ChildPaneStyle { TabGroup }
    public enum Location { Top, Bottom }

    public class DockablePaneBase
    {
        public Size Size;
    }

    public class DockableControlPane : DockablePaneBase
    {
        public Control Control;
        public string Key;
        public Rectangle OriginalControlBounds;

        public DockableControlPane(Guid id, Guid parentId, int index, Guid dockedParentId, int dockedIndex)
        {
        }

        public string Text { get; set; }
    }

    public class DockAreaPane : DockablePaneBase
    {
        public ChildPaneStyle ChildPaneStyle;
        public List<DockablePaneBase> Panes = new List<DockablePaneBase>();
        public Size UnfilledSize;

        public DockAreaPane(DockedLocation location, Guid id)
        {
        }
    }

    public class GroupSettings
    {
        public Location TabLocation;
        public Infragistics.Win.UltraWinTabs.TabStyle TabStyle;
    }

    public class PaneSettings
    {
        public DefaultableBoolean ShowCaption;
    }

    public class UltraDockManager : Component, ISupportInitialize
    {
        public GroupSettings DefaultGroupSettings = new GroupSettings();
        public PaneSettings DefaultPaneSettings = new PaneSettings();
        public List<DockAreaPane> DockAreas = new List<DockAreaPane>();
        public bool UseDefaultContextMenus;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class WindowDockingArea : Panel
    {
        public UltraDockManager Owner;
    }

    public class DockableWindow : Panel
    {
        public UltraDockManager Owner;
    }
}
