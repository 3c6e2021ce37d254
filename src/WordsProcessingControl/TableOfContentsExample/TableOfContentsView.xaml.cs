/*
 * Installs static document-processing providers, then builds the XAML-defined view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Input;

namespace TORRIVEX.Examples.WordsProcessingControl.TableOfContentsExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TableOfContentsView : ContentView
    {
        public TableOfContentsView()
        {
            // These are static assignments, so each new view replaces these providers for the
            // whole process.
            Telerik.Windows.Documents.Flow.Extensibility.FlowExtensibilityManager.NumberingFieldsProvider = new Telerik.Windows.Documents.Flow.FormatProviders.Pdf.NumberingFieldsProvider();

			// Fonts and JPEG conversion come from the app's own types.
			Telerik.Windows.Documents.Extensibility.FixedExtensibilityManager.FontsProvider = new TORRIVEX.Examples.WordsProcessingControl.NumberingFieldsExample.FontsProvider();
			Telerik.Windows.Documents.Extensibility.FixedExtensibilityManager.JpegImageConverter = new TORRIVEX.Examples.WordsProcessingControl.Converters.SkiaImageConverter();

            // Runs last, so the providers are already set when the XAML content is created.
            InitializeComponent();
        }
    }
}
