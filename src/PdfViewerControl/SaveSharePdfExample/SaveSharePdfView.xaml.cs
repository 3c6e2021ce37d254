/*
 * Shows a PDF embedded in the assembly by giving the PdfViewer a delegate that opens the resource
 * stream on a background task.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Telerik.XamarinForms.PdfViewer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.PdfViewerControl.SaveSharePdfExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SaveSharePdfView : ContentView
    {
        public SaveSharePdfView()
        {
            // Must run first, because it creates the pdfViewer field that is assigned below.
            this.InitializeComponent();

            Func<CancellationToken, Task<Stream>> stream = (ct) =>
            {
                return Task.Run(() =>
                  {
                      var assembly = typeof(SaveSharePdfView).GetTypeInfo().Assembly;
                      // Matching by substring avoids depending on the namespace prefix in the
                      // resource's full name.
                      var resource = assembly.GetManifestResourceNames().FirstOrDefault(n => n.Contains("pdfviewer-firstlook.pdf"));

                      return assembly.GetManifestResourceStream(resource);
                  });
            };

            this.pdfViewer.Source = stream;
        }
    }
}
