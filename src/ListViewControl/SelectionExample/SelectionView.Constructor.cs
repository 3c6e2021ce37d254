/*
 * Loads the view's compiled XAML, then gives its list a swipe template whose content
 * CreateSwipeContent builds.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.DataControls;

namespace TORRIVEX.Examples.ListViewControl.SelectionExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectionView : ContentView
    {
        public SelectionView()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which assigns the list field from the XAML.
            this.list.ItemSwipeContentTemplate = new DataTemplate(this.CreateSwipeContent);
        }
    }
}
