// Stand-in for the controls' library (which cannot be had): reads a layer's shapes from its source and their attributes from its data source.
using System;
using System.Collections.Generic;
using Telerik.XamarinForms.ShapefileReader;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Map
{
    public class MapShapeReader : BindableObject
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(MapSource), typeof(MapShapeReader), default(MapSource), propertyChanged: OnSourceChanged);

        public static readonly BindableProperty DataSourceProperty =
            BindableProperty.Create(nameof(DataSource), typeof(MapSource), typeof(MapShapeReader), default(MapSource), propertyChanged: OnSourceChanged);

        public MapSource Source
        {
            get { return (MapSource)this.GetValue(SourceProperty); }
            set { this.SetValue(SourceProperty, value); }
        }

        public MapSource DataSource
        {
            get { return (MapSource)this.GetValue(DataSourceProperty); }
            set { this.SetValue(DataSourceProperty, value); }
        }

        public event EventHandler ShapesChanged;

        public IList<IShape> Shapes { get; private set; } = new List<IShape>();

        private static void OnSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var reader = (MapShapeReader)bindable;
            reader.Shapes = reader.Source == null ? new List<IShape>() : ShapeFile.Read(reader.Source, reader.DataSource);
            reader.ShapesChanged?.Invoke(reader, EventArgs.Empty);
        }
    }
}
