// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a GridControl's data.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public virtual void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }
    }

    /// <summary>When a scroll bar shows (cosmetic).</summary>
    public enum ScrollVisibility
    {
        Never,
        Always,
        Auto
    }
}
