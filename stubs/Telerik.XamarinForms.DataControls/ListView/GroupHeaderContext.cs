// Stand-in for the controls' library (which cannot be had): a group of the list's items, as its
// group header template binds it: its key, and whether it is expanded.
using System.Collections.Generic;
using System.ComponentModel;

namespace Telerik.XamarinForms.DataControls.ListView
{
    public class GroupHeaderContext : INotifyPropertyChanged
    {
        private bool isExpanded = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public object Key { get; set; }

        public int Level { get; set; }

        public List<object> Items { get; } = new List<object>();

        public bool IsExpanded
        {
            get { return this.isExpanded; }
            set
            {
                this.isExpanded = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.IsExpanded)));
            }
        }
    }
}
