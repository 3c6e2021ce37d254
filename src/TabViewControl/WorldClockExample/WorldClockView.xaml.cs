using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.TabViewControl.WorldClockExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorldClockView : ContentView
    {
        public WorldClockView()
        {
            // Creates the named tabs, so it must run before the BindingContext assignments below.
            InitializeComponent();

            // Each city's tab shows the time there: the universal time plus the city's offset.
            var now = DateTime.UtcNow;
            this.sofia.BindingContext = now.AddHours(2);
            // AddHours rolls the date, so 22:00 UTC shows as 11:00 the next day.
            this.auckland.BindingContext = now.AddHours(13);
            this.newYork.BindingContext = now.AddHours(-5);
            this.brussels.BindingContext = now.AddHours(1);
            this.moscow.BindingContext = now.AddHours(3);
        }
    }
}
