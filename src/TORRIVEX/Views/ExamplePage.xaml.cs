using Xamarin.Forms;

namespace TORRIVEX.Views
{
    /// <summary>
    /// The page an example opens in: App.xaml's MainPageTemplate dresses the example's view with
    /// the app bar and the side drawer. Its BindingContext is the example's view model.
    /// </summary>
    public partial class ExamplePage : ContentPage
    {
        public static readonly BindableProperty DrawerLengthProperty =
            BindableProperty.Create(nameof(DrawerLength), typeof(double), typeof(ExamplePage), 250d);

        public ExamplePage()
        {
            InitializeComponent();
        }

        public double DrawerLength
        {
            get { return (double)this.GetValue(DrawerLengthProperty); }
            set { this.SetValue(DrawerLengthProperty, value); }
        }
    }
}
