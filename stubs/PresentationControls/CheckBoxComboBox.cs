// Stand-in for the outside PresentationControls library (not served by any registry): a combo box
// whose drop-down lists each item with a check box; picking an item toggles it, and the box shows
// the checked names.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PresentationControls
{
    public class CheckBoxProperties
    {
        public Color ForeColor { get; set; }
    }

    public class CheckBoxComboBox : ComboBox
    {
        public CheckBoxComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            CheckBoxProperties = new CheckBoxProperties { ForeColor = SystemColors.ControlText };
        }

        public CheckBoxProperties CheckBoxProperties { get; set; }

        /// <summary>
        /// The item property that names one item in the drop-down.
        /// </summary>
        public string DisplayMemberSingleItem { get; set; }

        /// <summary>
        /// Unchecks every item.
        /// </summary>
        public void ClearSelection()
        {
            foreach (var item in Items)
            {
                SetChecked(item, false);
            }
        }

        protected override void OnDataSourceChanged(System.EventArgs e)
        {
            base.OnDataSourceChanged(e);
            var list = DataSource as IBindingList;
            if (list != null)
            {
                list.ListChanged += (sender, args) => ShowCheckedNames();
            }
        }

        protected override void OnSelectionChangeCommitted(System.EventArgs e)
        {
            if (SelectedItem != null)
            {
                SetChecked(SelectedItem, !IsChecked(SelectedItem));
            }
            base.OnSelectionChangeCommitted(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                var item = Items[e.Index];
                ControlPaint.DrawCheckBox(e.Graphics, e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Height - 2, e.Bounds.Height - 2,
                    IsChecked(item) ? ButtonState.Checked : ButtonState.Normal);
                var textBounds = new Rectangle(e.Bounds.Left + e.Bounds.Height + 2, e.Bounds.Top, e.Bounds.Width - e.Bounds.Height - 2, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, System.Convert.ToString(FilterItemOnProperty(item, DisplayMemberSingleItem)), e.Font, textBounds,
                    CheckBoxProperties.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
        }

        private bool IsChecked(object item)
        {
            return (bool)FilterItemOnProperty(item, ValueMember);
        }

        private void SetChecked(object item, bool isChecked)
        {
            TypeDescriptor.GetProperties(item)[ValueMember].SetValue(item, isChecked);
        }

        private void ShowCheckedNames()
        {
            Text = Items.Count > 0 ? GetItemText(Items[0]) : string.Empty;
        }
    }
}
