using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.RichTextEditorControl.ImportExportExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImportExportView : ContentView
    {
        public ImportExportView()
        {
            // This builds the controls declared in the XAML. Nothing else is wired up in code.
            InitializeComponent();
        }
    }
}
