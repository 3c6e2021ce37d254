// Stand-in for the controls' library (which cannot be had): the cell, layouts, styles, group
// descriptors and tap arguments of the list. They hold their values and draw nothing.
using System;
using Telerik.XamarinForms.Common.Data;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls.ListView
{
    public class ListViewTemplateCell : ViewCell
    {
    }

    public class ItemTapEventArgs : EventArgs
    {
        public ItemTapEventArgs(object item)
        {
            this.Item = item;
        }

        public object Item { get; }
    }

    public abstract class ListViewLayoutBase : BindableObject
    {
        public double VerticalItemSpacing { get; set; }

        public double HorizontalItemSpacing { get; set; }

        public double ItemLength { get; set; } = -1;

        public double GroupHeaderLength { get; set; }

        public StackOrientation Orientation { get; set; }

        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create(nameof(Orientation), typeof(Telerik.XamarinForms.Common.Orientation), typeof(ListViewLayoutBase), Telerik.XamarinForms.Common.Orientation.Vertical,
                propertyChanged: (b, o, n) => ((ListViewLayoutBase)b).Orientation = (Telerik.XamarinForms.Common.Orientation)n == Telerik.XamarinForms.Common.Orientation.Horizontal ? StackOrientation.Horizontal : StackOrientation.Vertical);

        public static readonly BindableProperty ItemLengthProperty =
            BindableProperty.Create(nameof(ItemLength), typeof(double), typeof(ListViewLayoutBase), -1d,
                propertyChanged: (b, o, n) => ((ListViewLayoutBase)b).ItemLength = (double)n);
    }

    public class ListViewLinearLayout : ListViewLayoutBase
    {
    }

    public class ListViewGridLayout : ListViewLayoutBase
    {
        public int SpanCount { get; set; } = 2;

        public StackOrientation Orientation { get; set; }

        public static readonly BindableProperty SpanCountProperty =
            BindableProperty.Create(nameof(SpanCount), typeof(int), typeof(ListViewGridLayout), 2,
                propertyChanged: (b, o, n) => ((ListViewGridLayout)b).SpanCount = (int)n);
    }

    public class ListViewItemStyle : BindableObject
    {
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(ListViewItemStyle), Color.Default);

        public Color BackgroundColor
        {
            get { return (Color)this.GetValue(BackgroundColorProperty); }
            set { this.SetValue(BackgroundColorProperty, value); }
        }

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(ListViewItemStyle), Color.Default);

        public double BorderWidth { get; set; }

        public Color BorderColor
        {
            get { return (Color)this.GetValue(BorderColorProperty); }
            set { this.SetValue(BorderColorProperty, value); }
        }

        public Location BorderLocation { get; set; }
    }

    public class ListViewGroupStyle : BindableObject
    {
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(ListViewGroupStyle), Color.Default);

        public Color BackgroundColor
        {
            get { return (Color)this.GetValue(BackgroundColorProperty); }
            set { this.SetValue(BackgroundColorProperty, value); }
        }
    }

    public abstract class GroupDescriptorBase : BindableObject
    {
        public SortOrder SortOrder { get; set; }
    }

    public class PropertyGroupDescriptor : GroupDescriptorBase
    {
        public string PropertyName { get; set; }
    }
}
