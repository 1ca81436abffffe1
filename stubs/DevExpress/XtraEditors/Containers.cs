// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A captioned group of controls.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A push button.</summary>
    public class SimpleButton : Button
    {
    }

    /// <summary>A list of lines with multiple selection.</summary>
    public class ImageListBoxControl : ListBox, ISupportInitialize
    {
        /// <summary>Setting it selects that item alone, also when many items may be selected.</summary>
        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                ClearSelected();
                base.SelectedIndex = value;
            }
        }

        public void SelectAll()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                SetSelected(i, true);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Two panels and a splitter. Horizontal = false stacks them; SplitterPosition is the size of the fixed panel
    /// (Panel2 when FixedPanel is Panel2, else Panel1).
    /// </summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        private int splitterPosition = -1;
        private bool dragging;

        public SplitContainerControl()
        {
            SplitterMoved += (sender, e) =>
            {
                if (dragging)
                {
                    splitterPosition = FixedSize;
                }
            };
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.Panel1;
            }
        }

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        }

        public int SplitterPosition
        {
            get { return splitterPosition; }
            set
            {
                splitterPosition = value;
                ApplySplitterPosition();
            }
        }

        private int Length
        {
            get { return Orientation == Orientation.Vertical ? Width : Height; }
        }

        private int FixedSize
        {
            get { return fixedPanel == SplitFixedPanel.Panel2 ? Length - SplitterDistance - SplitterWidth : SplitterDistance; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            ApplySplitterPosition();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        // A resize or a layout moves the splitter too: only the user's drags change SplitterPosition.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            dragging = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        private void ApplySplitterPosition()
        {
            if (splitterPosition < 0 || Length <= Panel1MinSize + Panel2MinSize + SplitterWidth)
            {
                return;
            }
            int distance = fixedPanel == SplitFixedPanel.Panel2 ? Length - splitterPosition - SplitterWidth : splitterPosition;
            distance = Math.Max(Panel1MinSize, Math.Min(Length - Panel2MinSize - SplitterWidth, distance));
            if (distance != SplitterDistance)
            {
                SplitterDistance = distance;
            }
        }
    }
}
