// Stand-in for the controls' library (which cannot be had): a shape made of figures, in coordinates relative to its box.
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    [ContentProperty(nameof(Figures))]
    public class RadPathGeometry
    {
        public ObservableCollection<RadPathFigure> Figures { get; } = new ObservableCollection<RadPathFigure>();
    }
}
