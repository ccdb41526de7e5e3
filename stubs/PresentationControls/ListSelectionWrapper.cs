// Stand-in for the outside PresentationControls library (not served by any registry): a list
// that gives each item of a source a Selected flag, for binding to a CheckBoxComboBox.
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace PresentationControls
{
    public class ListSelectionWrapper<T> : BindingList<ObjectSelectionWrapper<T>>
    {
        public ListSelectionWrapper(IEnumerable source, string displayName)
        {
            foreach (T item in source)
            {
                Add(new ObjectSelectionWrapper<T>(item, displayName, this));
            }
        }

        /// <summary>
        /// The names of the selected items, joined.
        /// </summary>
        public string SelectedNames
        {
            get { return string.Join(", ", this.Where(p => p.Selected).Select(p => p.Name)); }
        }
    }

    public class ObjectSelectionWrapper<T> : INotifyPropertyChanged
    {
        private readonly string displayName;
        private readonly ListSelectionWrapper<T> container;
        private bool selected;

        public ObjectSelectionWrapper(T item, string displayName, ListSelectionWrapper<T> container)
        {
            Item = item;
            this.displayName = displayName;
            this.container = container;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public T Item { get; private set; }

        /// <summary>
        /// For a DataRow, its column named by the display name.
        /// </summary>
        public string Name
        {
            get
            {
                var row = Item as DataRow;
                return row != null ? row[displayName].ToString() : Item.ToString();
            }
        }

        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Selected"));
                }
            }
        }

        public string NameConcatenated
        {
            get { return container.SelectedNames; }
        }
    }
}
