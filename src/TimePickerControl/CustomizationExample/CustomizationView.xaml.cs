/*
 * Code-behind for a view whose click handler scrolls the Telerik list view to the last alarm in
 * its bound view model.
 */
using System;
using System.Linq;
using TORRIVEX.Examples.TimePickerControl.Models;
using Telerik.XamarinForms.DataControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace TORRIVEX.Examples.TimePickerControl.CustomizationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomizationView : ContentView
    {
        public CustomizationView()
        {
            InitializeComponent();
        }

        void ScrollItemIntoViewClicked(object sender, EventArgs e)
        {
            var viewModel = this.BindingContext as ViewModel;
            // Needs a ViewModel as BindingContext with at least one alarm, since Last throws on an
            // empty collection.
            this.listView.ScrollItemIntoView(viewModel.Alarms.Last());
        }
    }
}
