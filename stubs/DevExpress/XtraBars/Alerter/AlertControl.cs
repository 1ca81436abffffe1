// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    /// <summary>Data of AlertControl.AlertClick.</summary>
    public class AlertClickEventArgs : EventArgs
    {
    }

    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    /// <summary>Data of AlertControl.ButtonClick.</summary>
    public class AlertButtonClickEventArgs : EventArgs
    {
    }

    public delegate void AlertButtonClickEventHandler(object sender, AlertButtonClickEventArgs e);

    /// <summary>
    /// Shows a small non-modal window at the bottom right of the screen with a caption, a text and an image.
    /// A click on the text raises AlertClick, a click on the image raises ButtonClick; the x button closes it.
    /// </summary>
    public class AlertControl : Component
    {
        public AlertControl(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>When set, the text's &lt;br&gt; tags are line breaks and its other tags are dropped.</summary>
        public bool AllowHtmlText { get; set; }

        public bool AutoHeight { get; set; }

        public event AlertClickEventHandler AlertClick;

        public event AlertButtonClickEventHandler ButtonClick;

        public void Show(Form owner, string caption, string text, Image image)
        {
            if (AllowHtmlText)
            {
                text = Regex.Replace(Regex.Replace(text, @"<br\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase), "<[^>]*>", "");
            }
            Form window = new Form();
            window.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            window.ShowInTaskbar = false;
            window.TopMost = true;
            window.StartPosition = FormStartPosition.Manual;
            window.Text = caption;
            window.ClientSize = new Size(360, 140);
            PictureBox picture = new PictureBox();
            picture.Image = image;
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            picture.Cursor = Cursors.Hand;
            picture.SetBounds(8, 8, 64, 64);
            picture.Click += (sender, e) =>
            {
                if (ButtonClick != null)
                {
                    ButtonClick(this, new AlertButtonClickEventArgs());
                }
            };
            Label label = new Label();
            label.Text = text;
            label.Cursor = Cursors.Hand;
            label.SetBounds(80, 8, 272, 124);
            label.Click += (sender, e) =>
            {
                if (AlertClick != null)
                {
                    AlertClick(this, new AlertClickEventArgs());
                }
            };
            window.Controls.Add(picture);
            window.Controls.Add(label);
            if (AutoHeight)
            {
                label.Height = label.GetPreferredSize(new Size(272, 0)).Height;
                window.ClientSize = new Size(360, Math.Max(80, label.Height + 16));
            }
            Rectangle area = Screen.FromControl(owner).WorkingArea;
            window.Location = new Point(area.Right - window.Width - 8, area.Bottom - window.Height - 8);
            window.Show(owner);
        }
    }
}
