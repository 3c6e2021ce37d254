/*
 * Code-behind for a XAML content view whose click handler scrolls the list view to the last alarm
 * held by its bound view model.
 */
using System;
using TORRIVEX.Examples.TimePickerControl.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TimePickerControl.ConfigurationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfigurationView : ContentView
    {
        public ConfigurationView()
        {
            InitializeComponent();
        }

        private void ScrollItemIntoViewClicked(object sender, EventArgs e)
        {
            var viewModel = (ConfigurationViewModel)BindingContext;
            // Needs at least one alarm; with three alarms, Count - 1 picks index 2.
            listView.ScrollItemIntoView(viewModel.Alarms[viewModel.Alarms.Count - 1]);
        }
    }
}
