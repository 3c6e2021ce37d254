// Stand-in for the controls' library (which cannot be had): the styles of the grid's parts. They
// hold their values; the stand-in draws nothing.
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataGrid
{
    public class DataGridStyle : BindableObject
    {
        public Color BackgroundColor { get; set; }

        public Color BorderColor { get; set; }

        public Thickness BorderThickness { get; set; }
    }

    public class DataGridBorderStyle : DataGridStyle
    {
    }

    public class DataGridGroupFooterStyle : DataGridStyle
    {
    }

    public class DataGridColumnFooterStyle : DataGridStyle
    {
    }

    public class DataGridGroupHeaderStyle : DataGridStyle
    {
        public FontAttributes TextFontAttributes { get; set; }

        public Thickness TextMargin { get; set; }

        public Thickness ButtonMargin { get; set; }

        public Color ButtonTextColor { get; set; }

        public Color TextColor { get; set; }
    }

    public class DataGridColumnHeaderStyle : DataGridStyle
    {
        public double OptionsButtonFontSize { get; set; }

        public Color TextColor { get; set; }

        public FontAttributes TextFontAttributes { get; set; }

        public Thickness TextMargin { get; set; }

        public Color IndicatorColor { get; set; }

        public double IndicatorFontSize { get; set; }

        public Thickness IndicatorMargin { get; set; }

        public Thickness OptionsButtonMargin { get; set; }

        public Color OptionsButtonTextColor { get; set; }

        public bool IsOptionsButtonVisible { get; set; } = true;
    }

    public class DataGridTextCellStyle : BindableObject
    {
        public string FontFamily { get; set; }

        public double FontSize { get; set; }

        public FontAttributes FontAttributes { get; set; }

        public Color TextColor { get; set; }

        public Color SelectedTextColor { get; set; }

        public Thickness TextMargin { get; set; }
    }

    public class DataGridLoadOnDemandRowStyle : DataGridStyle
    {
        public Color TextColor { get; set; }

        public Color IndicatorAnimationColor { get; set; }

        public AnimationType IndicatorAnimationType { get; set; }

        public double OverlayOpacity { get; set; }
    }
}
