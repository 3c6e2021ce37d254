/*
 * Code-behind for a Xamarin.Forms content view whose layout is XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.PdfProcessingControl.NotEmbeddingFontsExample
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class NotEmbeddingFontsView : ContentView
	{
		public NotEmbeddingFontsView()
		{
			// Builds the XAML-defined content; named elements stay null until this runs.
			InitializeComponent();
		}
	}
}
