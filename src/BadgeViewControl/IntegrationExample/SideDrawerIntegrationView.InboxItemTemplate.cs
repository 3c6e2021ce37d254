/*
 * Builds the inbox list's row template in code. Each row is a list view template cell holding a
 * badge view, which wraps a stack of sender, time, title and message labels bound by property name
 * to the row's item. Theme colors are looked up by key through a helper that searches this view's
 * resources before the application's.
 */
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.BadgeViewControl.IntegrationExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SideDrawerIntegrationView : ContentView
    {
        public SideDrawerIntegrationView()
        {
            // Must run before the template is assigned, because it creates the inboxListView field
            // from the XAML.
            InitializeComponent();

            // The inbox rows are built in code: the XAML's item template is left empty.
            this.inboxListView.ItemTemplate = new DataTemplate(this.CreateItemTemplateCell);
        }

        /// <summary>
        /// The DataTemplate calls this once per cell it creates, so each row gets its own view
        /// tree, bound to that cell's item.
        /// </summary>
        private object CreateItemTemplateCell()
        {
            var senderLabel = new Label
            {
                FontAttributes = FontAttributes.Bold
            };
            senderLabel.SetBinding(Label.TextProperty, "Sender");

            var timeLabel = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            timeLabel.SetBinding(Label.TextProperty, "TimeSended");
            timeLabel.SetAppThemeColor(Label.TextColorProperty, this.GetColorResource("DefaultTextColorLight"), this.GetColorResource("DefaultTextColorDark"));
            // The HighlightedText binding also drives the title and content labels, so one item
            // value sets the weight of three labels; the sender label stays bold.
            timeLabel.SetBinding(Label.FontAttributesProperty, "HighlightedText");

            var headerLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            headerLayout.Children.Add(senderLabel);
            headerLayout.Children.Add(timeLabel);

            var titleLabel = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
            };
            titleLabel.SetBinding(Label.TextProperty, "Title");
            titleLabel.SetBinding(Label.FontAttributesProperty, "HighlightedText");

            var contentLabel = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label))
            };
            contentLabel.SetBinding(Label.TextProperty, "Content");
            contentLabel.SetAppThemeColor(Label.TextColorProperty, this.GetColorResource("DefaultTextColorLight"), this.GetColorResource("DefaultTextColorDark"));
            contentLabel.SetBinding(Label.FontAttributesProperty, "HighlightedText");

            var messageLayout = new StackLayout
            {
                HeightRequest = 104,
                Padding = new Thickness(7, 0, 0, 0)
            };
            messageLayout.Children.Add(headerLayout);
            messageLayout.Children.Add(titleLabel);
            messageLayout.Children.Add(contentLabel);

            var badgeView = new RadBadgeView
            {
                BadgeType = BadgeType.Add,
                BadgeHorizontalPosition = BadgePosition.Start,
                BadgeVerticalPosition = BadgePosition.Center,
                BadgeHorizontalAlignment = BadgeAlignment.End,
                Content = messageLayout
            };
            // Each item's BadgeVisibility decides whether its badge shows; the badge sits at the
            // start edge, vertically centered, beside the message stack.
            badgeView.SetBinding(RadBadgeView.BadgeVisibilityProperty, "BadgeVisibility");
            badgeView.SetAppThemeColor(RadBadgeView.BadgeBackgroundColorProperty, this.GetColorResource("HighlightedColorLight"), this.GetColorResource("HighlightedColorDark"));

            var rootLayout = new StackLayout
            {
                Padding = new Thickness(9, 12, 12, 6)
            };
            rootLayout.Children.Add(badgeView);

            return new ListViewTemplateCell
            {
                View = rootLayout
            };
        }

        /// <summary>
        /// Checks this view's own resources first, so a local entry overrides an application-wide
        /// one. A missing key or a non-Color value falls through to the next source, ending at
        /// Color.Default.
        /// </summary>
        private Color GetColorResource(string key)
        {
            object value;
            if (this.Resources != null && this.Resources.TryGetValue(key, out value) && value is Color)
            {
                return (Color)value;
            }

            // Application.Current can be null, so it is checked before its resources are read.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value) && value is Color)
            {
                return (Color)value;
            }

            return Color.Default;
        }
    }
}
