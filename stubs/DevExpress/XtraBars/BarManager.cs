// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Owns the bars and items of a form. At EndInit it builds each bar as a real strip in the dock controls: the
    /// MainMenu bar as a MenuStrip, the StatusBar bar as a StatusStrip, the others as ToolStrips, ordered by DockRow.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        private readonly Bars bars = new Bars();
        private readonly BarDockControls dockControls = new BarDockControls();
        private readonly BarItems items = new BarItems();
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();

        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public Bars Bars
        {
            get { return bars; }
        }

        public BarDockControls DockControls
        {
            get { return dockControls; }
        }

        public BarItems Items
        {
            get { return items; }
        }

        public RepositoryItemCollection RepositoryItems
        {
            get { return repositoryItems; }
        }

        public Control Form { get; set; }

        public Bar MainMenu { get; set; }

        public Bar StatusBar { get; set; }

        public int MaxItemId { get; set; }

        public event QueryShowPopupMenuEventHandler QueryShowPopupMenu;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            BuildDock(BarDockStyle.Top, DockStyle.Top, 0);
            BuildDock(BarDockStyle.Bottom, DockStyle.Bottom, 1);
        }

        internal void OnQueryShowPopupMenu(QueryShowPopupMenuEventArgs e)
        {
            if (QueryShowPopupMenu != null)
            {
                QueryShowPopupMenu(this, e);
            }
        }

        /// <summary>Puts the bars of one dock style into the dock control docked that way (else the n-th one).</summary>
        private void BuildDock(BarDockStyle barDock, DockStyle dock, int fallback)
        {
            BarDockControl dockControl = dockControls.FirstOrDefault(c => c.Dock == dock);
            if (dockControl == null && dockControls.Count > fallback)
            {
                dockControl = dockControls[fallback];
                dockControl.Dock = dock;
            }
            if (dockControl == null)
            {
                return;
            }
            // Docked strips stack from the last added, so the highest row goes in first.
            foreach (Bar bar in bars.Where(b => b.DockStyle == barDock).OrderByDescending(b => b.DockRow))
            {
                ToolStrip strip = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : new ToolStrip();
                strip.Dock = dock;
                bar.LinksPersistInfo.Build(strip, strip.Items, bar != MainMenu);
                dockControl.Controls.Add(strip);
                if (bar == MainMenu && Form is Form)
                {
                    ((Form) Form).MainMenuStrip = (MenuStrip) strip;
                }
            }
        }
    }

    /// <summary>A menu bar, toolbar or status bar; its links are its items in order.</summary>
    public class Bar
    {
        private readonly LinksInfo linksPersistInfo = new LinksInfo();
        private readonly BarOptions optionsBar = new BarOptions();

        public string BarName { get; set; }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; }

        public LinksInfo LinksPersistInfo
        {
            get { return linksPersistInfo; }
        }

        public BarOptions OptionsBar
        {
            get { return optionsBar; }
        }
    }

    /// <summary>Options of a bar; cosmetic.</summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }

        public bool DrawDragBorder { get; set; }

        public bool MultiLine { get; set; }

        public bool UseWholeRow { get; set; }
    }

    /// <summary>A panel at an edge of the form that holds the strips of the bars docked there.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }
    }

    /// <summary>The bars of a manager.</summary>
    public class Bars : Collection<Bar>
    {
        public void AddRange(Bar[] values)
        {
            foreach (Bar value in values)
            {
                Add(value);
            }
        }
    }

    /// <summary>The dock controls of a manager.</summary>
    public class BarDockControls : Collection<BarDockControl>
    {
    }

    /// <summary>The items of a manager.</summary>
    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] values)
        {
            foreach (BarItem value in values)
            {
                Add(value);
            }
        }
    }

    /// <summary>A link of an item in a bar or menu: the item, whether a separator goes before it, its width.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
            : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible,
            bool mostRecentlyUsed, int width)
            : this(item, beginGroup)
        {
            if ((userDefines & BarLinkUserDefines.Width) != 0)
            {
                Width = width;
            }
        }

        public BarItem Item { get; private set; }

        public bool BeginGroup { get; private set; }

        internal int Width { get; private set; }
    }

    /// <summary>The links of a bar, sub-menu or popup menu.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] values)
        {
            foreach (LinkPersistInfo value in values)
            {
                Add(value);
            }
        }

        /// <summary>Adds a view of each linked item to a strip's items (toolbar views or menu views).</summary>
        internal void Build(ToolStrip strip, ToolStripItemCollection target, bool toolbar)
        {
            foreach (LinkPersistInfo link in this)
            {
                if (link.BeginGroup && target.Count > 0)
                {
                    ToolStripSeparator separator = new ToolStripSeparator();
                    target.Add(separator);
                    link.Item.separators.Add(separator);
                }
                ToolStripItem view = link.Item.AddView(toolbar);
                if (link.Width > 0)
                {
                    view.AutoSize = false;
                    view.Width = link.Width;
                }
                target.Add(view);
                link.Item.Attach(view, strip);
                link.Item.UpdateViews();
            }
        }
    }
}
