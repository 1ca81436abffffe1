// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>Data of an item's ItemClick: Item is the clicked item itself.</summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>Data of a BarListItem's ListItemClick: Index is the position of the clicked string in Strings.</summary>
    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }

    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    /// <summary>Data of BarManager.QueryShowPopupMenu: the control under the menu and the screen point; Cancel stops the menu.</summary>
    public class QueryShowPopupMenuEventArgs : CancelEventArgs
    {
        public QueryShowPopupMenuEventArgs(Control control, Point position)
        {
            Control = control;
            Position = position;
        }

        public Control Control { get; private set; }

        public Point Position { get; private set; }
    }

    public delegate void QueryShowPopupMenuEventHandler(object sender, QueryShowPopupMenuEventArgs e);

    /// <summary>Whether an item is shown: only Always shows it.</summary>
    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing
    }

    /// <summary>Style of a button item; cosmetic.</summary>
    public enum BarButtonStyle
    {
        Default,
        DropDown
    }

    /// <summary>Where a bar may dock; cosmetic.</summary>
    public enum BarCanDockStyle
    {
        All,
        Bottom
    }

    /// <summary>Where a bar docks: Top bars go to the top dock control, Bottom bars to the bottom one.</summary>
    public enum BarDockStyle
    {
        None,
        Top,
        Bottom
    }

    /// <summary>Caption position of a large button; cosmetic.</summary>
    public enum BarItemCaptionAlignment
    {
        Bottom,
        Right
    }

    /// <summary>Paint style of an item; cosmetic.</summary>
    public enum BarItemPaintStyle
    {
        Standard,
        CaptionGlyph
    }

    /// <summary>Which settings a LinkPersistInfo overrides: Width sets the link's width.</summary>
    [Flags]
    public enum BarLinkUserDefines
    {
        None = 0,
        Width = 1
    }
}
