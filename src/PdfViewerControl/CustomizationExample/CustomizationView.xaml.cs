/*
 * Shows a Telerik PDF viewer whose source is a delegate that reads a PDF embedded in this assembly
 * on a background task.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Telerik.XamarinForms.PdfViewer;

namespace TORRIVEX.Examples.PdfViewerControl.CustomizationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomizationView : ContentView
    {

        public CustomizationView()
        {
            InitializeComponent();

            Func<CancellationToken, Task<Stream>> source = ct =>
            {
                return Task.Run(() =>
                {
                    var executingAssembly = typeof(CustomizationView).GetTypeInfo().Assembly;
                    // Resource names carry a namespace prefix, so a substring match is used; the
                    // first match wins, or null if none.
                    var resourceId = executingAssembly.GetManifestResourceNames().FirstOrDefault(n => n.Contains("pdfviewer-Customization.pdf"));
                    return executingAssembly.GetManifestResourceStream(resourceId);
                });
            };

            // The viewer gets a function, not an open stream, so the resource is read only when
            // that function is called.
            this.pdfViewer.Source = source;
        }
    }
}
