// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An item of an ImageComboBoxEdit; the combo box shows its Description.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description)
            : this(description, description, -1)
        {
        }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; }

        public object Value { get; set; }

        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>An option of a RadioGroup.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }
    }

    /// <summary>The items of a ComboBoxEdit, kept in its combo box.</summary>
    public class ComboBoxItemCollection
    {
        /// <summary>
        /// This stub offers only Count, AddRange and Clear and writes straight into the combo box's
        /// items, unlike the DevExpress ComboBoxItemCollection, which also has Add, Remove and an
        /// indexer.
        /// </summary>
        private readonly ComboBox.ObjectCollection items;

        internal ComboBoxItemCollection(ComboBox.ObjectCollection items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public void AddRange(ICollection values)
        {
            foreach (object value in values)
            {
                items.Add(value);
            }
        }

        public void Clear()
        {
            items.Clear();
        }
    }

    /// <summary>The items of an ImageComboBoxEdit, kept in its combo box.</summary>
    public class ImageComboBoxItemCollection : IEnumerable
    {
        private readonly ComboBox.ObjectCollection items;

        internal ImageComboBoxItemCollection(ComboBox.ObjectCollection items)
        {
            this.items = items;
        }

        public void Add(ImageComboBoxItem item)
        {
            items.Add(item);
        }

        public void AddRange(ImageComboBoxItem[] values)
        {
            items.AddRange(values);
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    /// <summary>The options of a RadioGroup; Changed tells the group to rebuild its buttons.</summary>
    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal event EventHandler Changed;

        public void AddRange(RadioGroupItem[] values)
        {
            foreach (RadioGroupItem value in values)
            {
                Items.Add(value);
            }
            OnChanged();
        }

        protected override void InsertItem(int index, RadioGroupItem item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }
}
