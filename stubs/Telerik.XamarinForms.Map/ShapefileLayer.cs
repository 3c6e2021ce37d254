// Stand-in for the controls' library (which cannot be had): a layer of the shapes its reader reads, each styled and labelled, of which a tap selects one. It draws nothing: its shapes are its items, so the phone's stand-in shows each one's label and fill.
using System.Collections;
using System.Linq;
using Telerik.XamarinForms.Common;
using Telerik.XamarinForms.ShapefileReader;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Map
{
    public class ShapefileLayer : MapLayer
    {
        public static readonly BindableProperty ReaderProperty =
            BindableProperty.Create(nameof(Reader), typeof(MapShapeReader), typeof(ShapefileLayer), default(MapShapeReader), propertyChanged: OnReaderChanged);

        public static readonly BindableProperty ShapeStyleProperty =
            BindableProperty.Create(nameof(ShapeStyle), typeof(MapShapeStyle), typeof(ShapefileLayer), default(MapShapeStyle), propertyChanged: OnStyleChanged);

        public static readonly BindableProperty SelectedShapeStyleProperty =
            BindableProperty.Create(nameof(SelectedShapeStyle), typeof(MapShapeStyle), typeof(ShapefileLayer), default(MapShapeStyle), propertyChanged: OnStyleChanged);

        public static readonly BindableProperty ShapeStyleSelectorProperty =
            BindableProperty.Create(nameof(ShapeStyleSelector), typeof(MapShapeStyleSelector), typeof(ShapefileLayer), default(MapShapeStyleSelector), BindingMode.TwoWay, propertyChanged: OnStyleChanged);

        public static readonly BindableProperty ShapeLabelStyleProperty =
            BindableProperty.Create(nameof(ShapeLabelStyle), typeof(MapShapeLabelStyle), typeof(ShapefileLayer));

        public static readonly BindableProperty LabelAttributeNameProperty =
            BindableProperty.Create(nameof(LabelAttributeName), typeof(string), typeof(ShapefileLayer), default(string), propertyChanged: OnStyleChanged);

        public static readonly BindableProperty SelectionModeProperty =
            BindableProperty.Create(nameof(SelectionMode), typeof(MapSelectionMode), typeof(ShapefileLayer));

        public static readonly BindableProperty SelectedShapeProperty =
            BindableProperty.Create(nameof(SelectedShape), typeof(object), typeof(ShapefileLayer), default(object), BindingMode.TwoWay, propertyChanged: OnStyleChanged);

        public MapShapeReader Reader
        {
            get { return (MapShapeReader)this.GetValue(ReaderProperty); }
            set { this.SetValue(ReaderProperty, value); }
        }

        public MapShapeStyle ShapeStyle
        {
            get { return (MapShapeStyle)this.GetValue(ShapeStyleProperty); }
            set { this.SetValue(ShapeStyleProperty, value); }
        }

        public MapShapeStyle SelectedShapeStyle
        {
            get { return (MapShapeStyle)this.GetValue(SelectedShapeStyleProperty); }
            set { this.SetValue(SelectedShapeStyleProperty, value); }
        }

        public MapShapeStyleSelector ShapeStyleSelector
        {
            get { return (MapShapeStyleSelector)this.GetValue(ShapeStyleSelectorProperty); }
            set { this.SetValue(ShapeStyleSelectorProperty, value); }
        }

        /// <summary>
        /// This stub only stores the label style and nothing in it reads that style, whereas the
        /// library writes each shape's label with it.
        /// </summary>
        public MapShapeLabelStyle ShapeLabelStyle
        {
            get { return (MapShapeLabelStyle)this.GetValue(ShapeLabelStyleProperty); }
            set { this.SetValue(ShapeLabelStyleProperty, value); }
        }

        public string LabelAttributeName
        {
            get { return (string)this.GetValue(LabelAttributeNameProperty); }
            set { this.SetValue(LabelAttributeNameProperty, value); }
        }

        public MapSelectionMode SelectionMode
        {
            get { return (MapSelectionMode)this.GetValue(SelectionModeProperty); }
            set { this.SetValue(SelectionModeProperty, value); }
        }

        public object SelectedShape
        {
            get { return this.GetValue(SelectedShapeProperty); }
            set { this.SetValue(SelectedShapeProperty, value); }
        }

        /// <summary>
        /// The shapes, each shown by its label and its fill.
        /// </summary>
        public IEnumerable ItemsSource => this.Reader?.Shapes.Select(shape => new ShapeItem(shape, this)).ToList();

        /// <summary>
        /// The box of all the layer's shapes.
        /// </summary>
        public LocationRect GetBestView()
        {
            var points = this.Reader.Shapes.SelectMany(shape => shape.Points).ToList();
            return new LocationRect(
                new Location(points.Max(p => p.Latitude), points.Min(p => p.Longitude)),
                new Location(points.Min(p => p.Latitude), points.Max(p => p.Longitude)));
        }

        /// <summary>
        /// What a tap on a shape does: selects it, unless selection is off.
        /// </summary>
        public void TapItem(object item)
        {
            // Multiple acts as Single in this stub: each tap replaces SelectedShape, whereas the
            // library lets several shapes stay selected.
            if (this.SelectionMode != MapSelectionMode.None)
            {
                this.SelectedShape = ((ShapeItem)item).Shape;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            StandInContent.Inherit(this, this.Reader);
        }

        private static void OnReaderChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var layer = (ShapefileLayer)bindable;
            if (newValue is MapShapeReader reader)
            {
                StandInContent.Inherit(layer, reader);
            }
        }

        private static void OnStyleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ShapefileLayer)bindable).OnPropertyChanged(nameof(ItemsSource));
        }

        private MapShapeStyle StyleOf(IShape shape)
        {
            if (shape == this.SelectedShape && this.SelectedShapeStyle != null)
            {
                return this.SelectedShapeStyle;
            }

            return this.ShapeStyleSelector?.SelectStyle(shape, this) ?? this.ShapeStyle;
        }

        /// <summary>
        /// A shape as the layer shows it: its label and the fill of its style.
        /// </summary>
        private class ShapeItem
        {
            private readonly ShapefileLayer layer;

            public ShapeItem(IShape shape, ShapefileLayer layer)
            {
                this.Shape = shape;
                this.layer = layer;
            }

            public IShape Shape { get; }

            public override bool Equals(object obj) => obj is ShapeItem other && other.Shape == this.Shape;

            public override int GetHashCode() => this.Shape.GetHashCode();

            public override string ToString()
            {
                var label = this.layer.LabelAttributeName == null ? "shape" : this.Shape.GetAttribute(this.layer.LabelAttributeName)?.ToString();
                var fill = this.layer.StyleOf(this.Shape)?.FillColor ?? Color.Default;
                return label + (fill == Color.Default ? string.Empty : " " + fill.ToHex());
            }
        }
    }
}
