// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>A keyboard shortcut of a bar item.</summary>
    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
    }

    /// <summary>
    /// A command of the bars. Each link of the item in a bar, sub-menu or popup menu becomes a ToolStripItem (a view);
    /// Caption, Enabled and Visibility are kept on every view, and a click on any view raises ItemClick.
    /// </summary>
    public class BarItem : Component
    {
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();
        /// <summary>The separators that begin the item's groups: shown only while the item is.</summary>
        internal readonly List<ToolStripItem> separators = new List<ToolStripItem>();
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility;
        private BarShortcut itemShortcut;

        public string Name { get; set; }

        public int Id { get; set; }

        public Image Glyph { get; set; }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                UpdateViews();
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                UpdateViews();
            }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                UpdateViews();
            }
        }

        public BarShortcut ItemShortcut
        {
            get { return itemShortcut; }
            set
            {
                itemShortcut = value;
                UpdateViews();
            }
        }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Makes a view of the item for a toolbar or status bar (toolbar) or for a menu.</summary>
        internal ToolStripItem AddView(bool toolbar)
        {
            ToolStripItem view = CreateView(toolbar);
            view.Click += (sender, e) => OnClick();
            views.Add(view);
            UpdateView(view);
            return view;
        }

        /// <summary>Called once the view is in its strip: sub-menus fill their drop-downs here.</summary>
        internal virtual void Attach(ToolStripItem view, ToolStrip strip)
        {
        }

        internal virtual ToolStripItem CreateView(bool toolbar)
        {
            return toolbar ? (ToolStripItem) new ToolStripButton() : new ToolStripMenuItem();
        }

        internal virtual void UpdateView(ToolStripItem view)
        {
            view.Text = caption;
            view.Enabled = enabled;
            view.Available = visibility == BarItemVisibility.Always;
            ToolStripMenuItem menuItem = view as ToolStripMenuItem;
            if (menuItem != null)
            {
                if (Glyph != null)
                {
                    menuItem.Image = Glyph;
                }
                if (itemShortcut != null && ToolStripManager.IsValidShortcut(itemShortcut.Key))
                {
                    menuItem.ShortcutKeys = itemShortcut.Key;
                }
            }
        }

        internal void UpdateViews()
        {
            foreach (ToolStripItem view in views)
            {
                UpdateView(view);
            }
            foreach (ToolStripItem separator in separators)
            {
                separator.Available = visibility == BarItemVisibility.Always;
            }
        }

        internal virtual void OnClick()
        {
            if (ItemClick != null)
            {
                ItemClick(this, new ItemClickEventArgs(this));
            }
        }
    }

    /// <summary>A button: a menu item in menus, a tool button in toolbars.</summary>
    public class BarButtonItem : BarItem
    {
    }

    /// <summary>A toolbar button that shows LargeGlyph beside its caption.</summary>
    public class BarLargeButtonItem : BarButtonItem
    {
        public BarButtonStyle ButtonStyle { get; set; }

        public BarItemCaptionAlignment CaptionAlignment { get; set; }

        public Image LargeGlyph { get; set; }

        public Image LargeGlyphHot { get; set; }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripButton && LargeGlyph != null)
            {
                view.Image = LargeGlyph;
                view.ImageScaling = ToolStripItemImageScaling.None;
                view.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }

    /// <summary>An item with a check mark; a click toggles Checked, then raises ItemClick.</summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                UpdateViews();
            }
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (view is ToolStripMenuItem)
            {
                ((ToolStripMenuItem) view).Checked = isChecked;
            }
            else
            {
                ((ToolStripButton) view).Checked = isChecked;
            }
        }

        internal override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }
    }

    /// <summary>A sub-menu: its links fill the view's drop-down.</summary>
    public class BarSubItem : BarItem
    {
        private readonly LinksInfo linksPersistInfo = new LinksInfo();

        public LinksInfo LinksPersistInfo
        {
            get { return linksPersistInfo; }
        }

        public BarItemLinkCollection ItemLinks
        {
            get { return new BarItemLinkCollection(linksPersistInfo); }
        }

        public BarItemPaintStyle PaintStyle { get; set; }

        internal override ToolStripItem CreateView(bool toolbar)
        {
            if (toolbar)
            {
                ToolStripDropDownButton button = new ToolStripDropDownButton();
                button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                return button;
            }
            return new ToolStripMenuItem();
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            if (Glyph != null)
            {
                view.Image = Glyph;
            }
        }

        internal override void Attach(ToolStripItem view, ToolStrip strip)
        {
            ToolStripDropDownItem dropDownItem = (ToolStripDropDownItem) view;
            linksPersistInfo.Build(dropDownItem.DropDown, dropDownItem.DropDownItems, false);
        }
    }

    /// <summary>
    /// A list of strings shown in the menu that holds it, one menu item per string, rebuilt each time the menu opens;
    /// a click raises ListItemClick with the string's index.
    /// </summary>
    public class BarListItem : BarItem
    {
        private readonly StringCollection strings = new StringCollection();

        public StringCollection Strings
        {
            get { return strings; }
        }

        public event ListItemClickEventHandler ListItemClick;

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            // The view only marks the list's place; the strings are shown instead of it.
            view.Available = false;
        }

        internal override void Attach(ToolStripItem view, ToolStrip strip)
        {
            List<ToolStripItem> shown = new List<ToolStripItem>();
            ToolStripDropDown dropDown = strip as ToolStripDropDown;
            if (dropDown == null)
            {
                return;
            }
            dropDown.Opening += (sender, e) =>
            {
                foreach (ToolStripItem item in shown)
                {
                    dropDown.Items.Remove(item);
                    item.Dispose();
                }
                shown.Clear();
                if (Visibility != BarItemVisibility.Always)
                {
                    return;
                }
                int at = dropDown.Items.IndexOf(view) + 1;
                for (int i = 0; i < strings.Count; i++)
                {
                    int index = i;
                    ToolStripMenuItem item = new ToolStripMenuItem(strings[i]);
                    item.Enabled = Enabled;
                    item.Click += (s, a) => OnListItemClick(index);
                    dropDown.Items.Insert(at + i, item);
                    shown.Add(item);
                }
            };
        }

        private void OnListItemClick(int index)
        {
            if (ListItemClick != null)
            {
                ListItemClick(this, new ListItemClickEventArgs(index));
            }
        }
    }

    /// <summary>A text: a status label in bars.</summary>
    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem CreateView(bool toolbar)
        {
            return toolbar ? (ToolStripItem) new ToolStripStatusLabel() : new ToolStripMenuItem();
        }
    }

    /// <summary>An editor in a bar; here a progress bar: determinate for RepositoryItemProgressBar, moving for the marquee one.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;

        public RepositoryItem Edit { get; set; }

        /// <summary>The progress in percent (0-100).</summary>
        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                UpdateViews();
            }
        }

        internal override ToolStripItem CreateView(bool toolbar)
        {
            return new ToolStripProgressBar();
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            ToolStripProgressBar bar = (ToolStripProgressBar) view;
            bar.Style = Edit is RepositoryItemMarqueeProgressBar ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
            int value = 0;
            if (editValue != null)
            {
                value = Convert.ToInt32(editValue);
            }
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value));
        }
    }

    /// <summary>A container of links; no link of it is used.</summary>
    public class BarLinkContainerItem : BarItem
    {
    }

    /// <summary>A link of an item in a sub-menu.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    /// <summary>The links of a sub-menu, in order.</summary>
    public class BarItemLinkCollection : ReadOnlyCollection<BarItemLink>
    {
        internal BarItemLinkCollection(LinksInfo links)
            : base(new List<BarItemLink>())
        {
            foreach (LinkPersistInfo link in links)
            {
                Items.Add(new BarItemLink(link.Item));
            }
        }
    }
}
