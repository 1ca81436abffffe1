// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    /// <summary>The application's default look and feel; cosmetic, nothing of it is used.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
        }
    }
}
