// Stand-in for the controls' library (which cannot be had): the strip of tab headers of a tab view.
// It lists the tab view's tabs; tapping one selects it. It draws nothing.
using System.Collections;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class TabViewHeader : View
    {
        public bool IsScrollable { get; set; }

        public double ItemSpacing { get; set; }

        public IEnumerable ItemsSource => (this.Parent as RadTabView)?.Items;

        public object SelectedItem
        {
            get { return (this.Parent as RadTabView)?.SelectedItem; }
            set
            {
                if (this.Parent is RadTabView tabView)
                {
                    tabView.SelectedItem = value as TabViewItem;
                }
            }
        }
    }
}
