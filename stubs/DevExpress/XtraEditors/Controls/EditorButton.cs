// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The kind of an editor button.</summary>
    public enum ButtonPredefines
    {
        Glyph,
        Down,
        Up,
        Combo
    }

    /// <summary>A button of an editor; the stand-in editors draw their own buttons, so it only holds its kind.</summary>
    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    /// <summary>The buttons of an editor.</summary>
    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
            {
                Add(button);
            }
        }
    }

    /// <summary>Data of an editor's ButtonClick.</summary>
    public class ButtonPressedEventArgs : System.EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>Data of a hyperlink editor's OpenLink.</summary>
    public class OpenLinkEventArgs : System.EventArgs
    {
    }

    /// <summary>Border of an editor.</summary>
    public enum BorderStyles
    {
        Default,
        NoBorder
    }
}
