using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.AutoCompleteViewControl.RemoteSearchExample
{
    /// <summary>
    /// The search box, and below it the details of the movie chosen from its suggestions.
    /// </summary>
    public partial class RemoteSearchView : ContentView
    {
        public RemoteSearchView()
        {
            this.InitializeComponent();
        }

        private void OnSuggestionItemSelected(object sender, SuggestionItemSelectedEventArgs e)
        {
            ((RemoteSearchViewModel)this.BindingContext).SelectedMovie = (Movie)e.DataItem;
        }
    }
}
