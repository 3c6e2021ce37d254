// Stand-in for the controls' library (which cannot be had): a badge view, content marked with a
// badge (a text, a status or a sign). Its Badge shows the badge's text, or its kind, while the
// badge is visible. It draws nothing.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public enum BadgeType
    {
        Text,
        Available,
        Away,
        Busy,
        Add,
        Dot
    }

    public enum BadgePosition
    {
        Start,
        Center,
        End
    }

    public enum BadgeAlignment
    {
        Start,
        Center,
        End
    }

    public enum BadgeVisibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    public class RadBadgeView : ContentView
    {
        public static readonly BindableProperty BadgeTextProperty =
            BindableProperty.Create(nameof(BadgeText), typeof(string), typeof(RadBadgeView), null, propertyChanged: OnBadgeChanged);

        public static readonly BindableProperty BadgeTypeProperty =
            BindableProperty.Create(nameof(BadgeType), typeof(BadgeType), typeof(RadBadgeView), BadgeType.Text, propertyChanged: OnBadgeChanged);

        public static readonly BindableProperty BadgeVisibilityProperty =
            BindableProperty.Create(nameof(BadgeVisibility), typeof(BadgeVisibility), typeof(RadBadgeView), BadgeVisibility.Visible, propertyChanged: OnBadgeChanged);

        /// <summary>
        /// The colour, font, size, border, offset and position properties are only stored; the stub
        /// places and draws no badge, unlike the real view.
        /// </summary>
        public static readonly BindableProperty BadgeBackgroundColorProperty =
            BindableProperty.Create(nameof(BadgeBackgroundColor), typeof(Color), typeof(RadBadgeView), Color.Default);

        public static readonly BindableProperty BadgeTextColorProperty =
            BindableProperty.Create(nameof(BadgeTextColor), typeof(Color), typeof(RadBadgeView), Color.Default);

        public static readonly BindableProperty BadgeFontFamilyProperty =
            BindableProperty.Create(nameof(BadgeFontFamily), typeof(string), typeof(RadBadgeView));

        public static readonly BindableProperty BadgeFontSizeProperty =
            BindableProperty.Create(nameof(BadgeFontSize), typeof(double), typeof(RadBadgeView), -1d);

        public static readonly BindableProperty BadgeBorderColorProperty =
            BindableProperty.Create(nameof(BadgeBorderColor), typeof(Color), typeof(RadBadgeView), Color.Default);

        public static readonly BindableProperty BadgeBorderThicknessProperty =
            BindableProperty.Create(nameof(BadgeBorderThickness), typeof(double), typeof(RadBadgeView));

        public static readonly BindableProperty BadgeCornerRadiusProperty =
            BindableProperty.Create(nameof(BadgeCornerRadius), typeof(double), typeof(RadBadgeView), -1d);

        public static readonly BindableProperty BadgeMinimumWidthProperty =
            BindableProperty.Create(nameof(BadgeMinimumWidth), typeof(double), typeof(RadBadgeView), -1d);

        public static readonly BindableProperty BadgeMinimumHeightProperty =
            BindableProperty.Create(nameof(BadgeMinimumHeight), typeof(double), typeof(RadBadgeView), -1d);

        public static readonly BindableProperty BadgeOffsetXProperty =
            BindableProperty.Create(nameof(BadgeOffsetX), typeof(double), typeof(RadBadgeView));

        public static readonly BindableProperty BadgeOffsetYProperty =
            BindableProperty.Create(nameof(BadgeOffsetY), typeof(double), typeof(RadBadgeView));

        public static readonly BindableProperty BadgeTextMarginProperty =
            BindableProperty.Create(nameof(BadgeTextMargin), typeof(Thickness), typeof(RadBadgeView));

        public static readonly BindableProperty BadgeHorizontalPositionProperty =
            BindableProperty.Create(nameof(BadgeHorizontalPosition), typeof(BadgePosition), typeof(RadBadgeView), BadgePosition.End);

        public static readonly BindableProperty BadgeVerticalPositionProperty =
            BindableProperty.Create(nameof(BadgeVerticalPosition), typeof(BadgePosition), typeof(RadBadgeView), BadgePosition.Start);

        public static readonly BindableProperty BadgeHorizontalAlignmentProperty =
            BindableProperty.Create(nameof(BadgeHorizontalAlignment), typeof(BadgeAlignment), typeof(RadBadgeView), BadgeAlignment.Center);

        public static readonly BindableProperty BadgeVerticalAlignmentProperty =
            BindableProperty.Create(nameof(BadgeVerticalAlignment), typeof(BadgeAlignment), typeof(RadBadgeView), BadgeAlignment.Center);

        public string BadgeText
        {
            get { return (string)this.GetValue(BadgeTextProperty); }
            set { this.SetValue(BadgeTextProperty, value); }
        }

        public BadgeType BadgeType
        {
            get { return (BadgeType)this.GetValue(BadgeTypeProperty); }
            set { this.SetValue(BadgeTypeProperty, value); }
        }

        public BadgeVisibility BadgeVisibility
        {
            get { return (BadgeVisibility)this.GetValue(BadgeVisibilityProperty); }
            set { this.SetValue(BadgeVisibilityProperty, value); }
        }

        public Color BadgeBackgroundColor
        {
            get { return (Color)this.GetValue(BadgeBackgroundColorProperty); }
            set { this.SetValue(BadgeBackgroundColorProperty, value); }
        }

        public Color BadgeTextColor
        {
            get { return (Color)this.GetValue(BadgeTextColorProperty); }
            set { this.SetValue(BadgeTextColorProperty, value); }
        }

        public string BadgeFontFamily
        {
            get { return (string)this.GetValue(BadgeFontFamilyProperty); }
            set { this.SetValue(BadgeFontFamilyProperty, value); }
        }

        public double BadgeFontSize
        {
            get { return (double)this.GetValue(BadgeFontSizeProperty); }
            set { this.SetValue(BadgeFontSizeProperty, value); }
        }

        public Color BadgeBorderColor
        {
            get { return (Color)this.GetValue(BadgeBorderColorProperty); }
            set { this.SetValue(BadgeBorderColorProperty, value); }
        }

        public double BadgeBorderThickness
        {
            get { return (double)this.GetValue(BadgeBorderThicknessProperty); }
            set { this.SetValue(BadgeBorderThicknessProperty, value); }
        }

        public double BadgeCornerRadius
        {
            get { return (double)this.GetValue(BadgeCornerRadiusProperty); }
            set { this.SetValue(BadgeCornerRadiusProperty, value); }
        }

        public double BadgeMinimumWidth
        {
            get { return (double)this.GetValue(BadgeMinimumWidthProperty); }
            set { this.SetValue(BadgeMinimumWidthProperty, value); }
        }

        public double BadgeMinimumHeight
        {
            get { return (double)this.GetValue(BadgeMinimumHeightProperty); }
            set { this.SetValue(BadgeMinimumHeightProperty, value); }
        }

        public double BadgeOffsetX
        {
            get { return (double)this.GetValue(BadgeOffsetXProperty); }
            set { this.SetValue(BadgeOffsetXProperty, value); }
        }

        public double BadgeOffsetY
        {
            get { return (double)this.GetValue(BadgeOffsetYProperty); }
            set { this.SetValue(BadgeOffsetYProperty, value); }
        }

        public Thickness BadgeTextMargin
        {
            get { return (Thickness)this.GetValue(BadgeTextMarginProperty); }
            set { this.SetValue(BadgeTextMarginProperty, value); }
        }

        public BadgePosition BadgeHorizontalPosition
        {
            get { return (BadgePosition)this.GetValue(BadgeHorizontalPositionProperty); }
            set { this.SetValue(BadgeHorizontalPositionProperty, value); }
        }

        public BadgePosition BadgeVerticalPosition
        {
            get { return (BadgePosition)this.GetValue(BadgeVerticalPositionProperty); }
            set { this.SetValue(BadgeVerticalPositionProperty, value); }
        }

        public BadgeAlignment BadgeHorizontalAlignment
        {
            get { return (BadgeAlignment)this.GetValue(BadgeHorizontalAlignmentProperty); }
            set { this.SetValue(BadgeHorizontalAlignmentProperty, value); }
        }

        public BadgeAlignment BadgeVerticalAlignment
        {
            get { return (BadgeAlignment)this.GetValue(BadgeVerticalAlignmentProperty); }
            set { this.SetValue(BadgeVerticalAlignmentProperty, value); }
        }

        public RadBadgeView()
        {
            this.Badge = new Badge { Parent = this };
            this.ShowBadge();
        }

        public Badge Badge { get; }

        private void ShowBadge()
        {
            // For a type other than Text the stub shows the type's name when BadgeText is null,
            // where the real badge draws a shape for that type.
            this.Badge.Text = this.BadgeType == BadgeType.Text ? this.BadgeText : this.BadgeText ?? this.BadgeType.ToString();
            this.Badge.IsVisible = this.BadgeVisibility == BadgeVisibility.Visible;
        }

        private static void OnBadgeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((RadBadgeView)bindable).ShowBadge();
        }
    }
}
