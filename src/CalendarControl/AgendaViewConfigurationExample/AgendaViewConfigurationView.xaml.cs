/*
 * Code-behind for a content view whose XAML markup is compiled at build time and loaded by the
 * constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;
using TORRIVEX.Effects;

namespace TORRIVEX.Examples.CalendarControl.AgendaViewConfigurationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaViewConfigurationView : ContentView
    {
        public AgendaViewConfigurationView()
        {
            // Elements named in the XAML stay null until this runs.
            InitializeComponent();
        }
    }
}
