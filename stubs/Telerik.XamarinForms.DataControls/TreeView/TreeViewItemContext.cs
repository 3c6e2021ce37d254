// Stand-in for the controls' library (which cannot be had): a node of the tree as its template binds
// it: the item, its header and level, and whether it is expanded, a leaf, or loading its children.
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Telerik.XamarinForms.DataControls.TreeView
{
    public class TreeViewItemContext : INotifyPropertyChanged
    {
        private bool isExpanded;
        private bool isLoading;
        private bool isLeaf;
        private bool isLoadOnDemandEnabled;

        public event PropertyChangedEventHandler PropertyChanged;

        public object Item { get; set; }

        public string Header { get; set; }

        public int Level { get; set; }

        public bool IsExpanded
        {
            get { return this.isExpanded; }
            set { this.Update(ref this.isExpanded, value); }
        }

        public bool IsLoading
        {
            get { return this.isLoading; }
            set { this.Update(ref this.isLoading, value); }
        }

        public bool IsLeaf
        {
            get { return this.isLeaf; }
            set { this.Update(ref this.isLeaf, value); }
        }

        public bool IsLoadOnDemandEnabled
        {
            get { return this.isLoadOnDemandEnabled; }
            set { this.Update(ref this.isLoadOnDemandEnabled, value); }
        }

        public override string ToString() => this.Header;

        private void Update(ref bool field, bool value, [CallerMemberName] string name = null)
        {
            if (field != value)
            {
                field = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
