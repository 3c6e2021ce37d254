// Stand-in for the controls' library (which cannot be had): a map of layers. It draws nothing: its layers are its children, so the phone's stand-in shows their shapes.
using System.Collections.ObjectModel;
using Telerik.XamarinForms.ShapefileReader;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Map
{
    public class RadMap : Layout<View>
    {
        public static readonly BindableProperty MinZoomLevelProperty =
            BindableProperty.Create(nameof(MinZoomLevel), typeof(double), typeof(RadMap));

        public double MinZoomLevel
        {
            get { return (double)this.GetValue(MinZoomLevelProperty); }
            set { this.SetValue(MinZoomLevelProperty, value); }
        }

        public RadMap()
        {
            this.Layers = new ObservableCollection<MapLayer>();
            this.Layers.CollectionChanged += (sender, e) =>
            {
                this.Children.Clear();
                foreach (var layer in this.Layers)
                {
                    this.Children.Add(layer);
                }
            };
        }

        public ObservableCollection<MapLayer> Layers { get; }

        /// <summary>
        /// Shows the given box of the map; nothing is drawn, so nothing moves.
        /// </summary>
        public void SetView(LocationRect view)
        {
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
        }
    }
}
