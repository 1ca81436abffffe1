// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
namespace DevExpress.XtraEditors.Mask
{
    /// <summary>An editor's input mask; the stand-in editors keep it without applying it.</summary>
    public class MaskProperties
    {
        public string EditMask { get; set; }
    }
}
