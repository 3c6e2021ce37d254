using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using TORRIVEX.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.ViewModels
{
    /// <summary>
    /// An information page: the example's description, or the XAML of its view.
    /// </summary>
    public class InfoViewModel : ViewModelBase
    {
        public InfoViewModel()
        {
            this.LinkTapped = new Command<string>(link => Device.OpenUri(new Uri(link)));
        }

        public InfoType Type { get; set; }

        public string Header { get; set; }

        public string LogoImage { get; set; }

        public string HyperlinkText { get; set; }

        public string Content { get; set; }

        public ICommand LinkTapped { get; }

        public static InfoViewModel ForExample(Example example)
        {
            return new InfoViewModel
            {
                Type = InfoType.ExampleInformation,
                Header = example.DisplayName,
                HyperlinkText = "More about the UI controls",
                Content = example.Description
            };
        }

        public static InfoViewModel ForCode(Type view)
        {
            return new InfoViewModel
            {
                Type = InfoType.ViewCode,
                Header = view.Name + ".xaml",
                Content = ReadXaml(view)
            };
        }

        /// <summary>
        /// The XAML a view is built from, as the app carries it; null for a view without one.
        /// </summary>
        public static string ReadXaml(Type view)
        {
            var resource = XamlResource(view);
            if (resource == null)
            {
                return null;
            }

            using (var reader = new StreamReader(view.Assembly.GetManifestResourceStream(resource)))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Whether the app carries the XAML of the view, without reading it.
        /// </summary>
        public static bool HasXaml(Type view) => XamlResource(view) != null;

        private static string XamlResource(Type view)
        {
            var resource = view?.Assembly.GetCustomAttributes<XamlResourceIdAttribute>().FirstOrDefault(a => a.Type == view)?.ResourceId;
            return resource != null && view.Assembly.GetManifestResourceInfo(resource) != null ? resource : null;
        }
    }
}
