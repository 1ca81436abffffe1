// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// A context menu of bar items. ShowPopup(Point) asks the manager's QueryShowPopupMenu (with the control under the
    /// point), then BeforePopup; if neither cancels, it shows the links as a ContextMenuStrip at that screen point.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private readonly LinksInfo linksPersistInfo = new LinksInfo();
        private ContextMenuStrip menu;

        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public LinksInfo LinksPersistInfo
        {
            get { return linksPersistInfo; }
        }

        public BarManager Manager { get; set; }

        public string Name { get; set; }

        public event CancelEventHandler BeforePopup;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void ShowPopup(Point point)
        {
            if (Manager != null)
            {
                QueryShowPopupMenuEventArgs query = new QueryShowPopupMenuEventArgs(ControlAt(Manager.Form, point), point);
                Manager.OnQueryShowPopupMenu(query);
                if (query.Cancel)
                {
                    return;
                }
            }
            CancelEventArgs e = new CancelEventArgs();
            if (BeforePopup != null)
            {
                BeforePopup(this, e);
            }
            if (e.Cancel)
            {
                return;
            }
            if (menu == null)
            {
                menu = new ContextMenuStrip();
                linksPersistInfo.Build(menu, menu.Items, false);
            }
            menu.Show(point);
        }

        /// <summary>The innermost stand-in control (else the innermost control) under a screen point.</summary>
        private static Control ControlAt(Control form, Point point)
        {
            Control deepest = null;
            Control standIn = null;
            for (Control c = form; c != null; c = c.GetChildAtPoint(c.PointToClient(point), GetChildAtPointSkip.Invisible))
            {
                if (c != form)
                {
                    deepest = c;
                    if (c.GetType().Assembly == typeof(PopupMenu).Assembly)
                    {
                        standIn = c;
                    }
                }
            }
            return standIn ?? deepest;
        }
    }
}
