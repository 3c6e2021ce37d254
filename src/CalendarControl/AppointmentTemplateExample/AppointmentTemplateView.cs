/*
 * Builds the view in code: it registers styles and two appointment template selectors as
 * resources, then lays out a calendar over a view-mode list, with colors following the light or
 * dark theme.
 */
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Primitives;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Internals;

namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
    public partial class AppointmentTemplateView : ContentView
    {
        /// <summary>
        /// Both selectors must be added to resources before the calendar reads them back by key.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            this.Resources = resources;

            resources.Add("IconsBorder", new Style(typeof(RadBorder))
            {
                Setters =
                {
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = new Color(0.9215686321258545, 0.9490196108818054, 0.9921568632125854, 1.0) },
                    new Setter { Property = RadBorder.CornerRadiusProperty, Value = new Thickness(90.0) },
                    new Setter { Property = VisualElement.WidthRequestProperty, Value = 40.0 },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 40.0 },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 15, 0) }
                }
            });

            // The app's keys sit in its merged dictionaries, which only a lookup (not the indexer) reaches.
            Application.Current.Resources.TryGetValue("IconsFont", out var iconsFont);
            var iconLabelTextColorSetter = new Setter { Property = Label.TextColorProperty };
            iconLabelTextColorSetter.Value = CreateAppThemeBinding(iconLabelTextColorSetter, Label.TextColorProperty, Color.Default, Color.Black);
            resources.Add("IconLabel", new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontFamilyProperty, Value = iconsFont },
                    new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Title, typeof(Label)) },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center },
                    iconLabelTextColorSetter,
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Center }
                }
            });

            var titleLabelTextColorSetter = new Setter { Property = Label.TextColorProperty };
            titleLabelTextColorSetter.Value = CreateAppThemeBinding(titleLabelTextColorSetter, Label.TextColorProperty, Color.Black, Color.White);
            var titleLabelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    titleLabelTextColorSetter,
                    new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold }
                }
            };
            resources.Add("TitleLabel", titleLabelStyle);

            resources.Add("MultiDayTitleLabel", new Style(typeof(Label))
            {
                BasedOn = titleLabelStyle,
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = 10.0 },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Start }
                }
            });

            resources.Add("AppointmentStacklayoutMargin", new Style(typeof(StackLayout))
            {
                Setters =
                {
                    new Setter { Property = View.MarginProperty, Value = new Thickness(10, 10, 20, 10) }
                }
            });

            var detailLabelStyle = new Style(typeof(Label))
            {
                Setters =
                {
                    new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Micro, typeof(Label)) },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = 25.0 },
                    new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.WordWrap }
                }
            };
            resources.Add("DetailLabel", detailLabelStyle);

            resources.Add("MultiDayDetailLabel", new Style(typeof(Label))
            {
                BasedOn = detailLabelStyle,
                Setters =
                {
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start },
                    new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation }
                }
            });

            resources.Add("CalendarModeToStringConverter", new SchedulingExample.CalendarModeToStringConverter());

            var dayViewTemplateSelector = new AppointmentTemplateSelector();

            var leftAlignImageTemplateLoader = new LeftAlignImageTemplateLoader { root = this };
            var leftAlignImageTemplate = new DataTemplate(leftAlignImageTemplateLoader.LoadDataTemplate);
            leftAlignImageTemplateLoader.parentValues = new object[] { leftAlignImageTemplate, dayViewTemplateSelector, resources, this };
            dayViewTemplateSelector.LeftAlingImageTemplate = leftAlignImageTemplate;

            var rightAlignImageTemplateLoader = new RightAlignImageTemplateLoader { root = this };
            var rightAlignImageTemplate = new DataTemplate(rightAlignImageTemplateLoader.LoadDataTemplate);
            rightAlignImageTemplateLoader.parentValues = new object[] { rightAlignImageTemplate, dayViewTemplateSelector, resources, this };
            dayViewTemplateSelector.RightAlignImageTemplate = rightAlignImageTemplate;

            var dayAppointmentTemplateLoader = new DayAppointmentTemplateLoader { root = this };
            var dayAppointmentTemplate = new DataTemplate(dayAppointmentTemplateLoader.LoadDataTemplate);
            dayAppointmentTemplateLoader.parentValues = new object[] { dayAppointmentTemplate, dayViewTemplateSelector, resources, this };
            dayViewTemplateSelector.AppointmentTemplate = dayAppointmentTemplate;

            var dayIconTemplateLoader = new DayIconTemplateLoader { root = this };
            var dayIconTemplate = new DataTemplate(dayIconTemplateLoader.LoadDataTemplate);
            dayIconTemplateLoader.parentValues = new object[] { dayIconTemplate, dayViewTemplateSelector, resources, this };
            dayViewTemplateSelector.IconTemplate = dayIconTemplate;

            resources.Add("DayViewAppointmentTemplateSelector", dayViewTemplateSelector);

            var multiDayViewTemplateSelector = new AppointmentTemplateSelector();

            var multiDayImageTemplateLoader = new MultiDayImageTemplateLoader { root = this };
            var multiDayImageTemplate = new DataTemplate(multiDayImageTemplateLoader.LoadDataTemplate);
            multiDayImageTemplateLoader.parentValues = new object[] { multiDayImageTemplate, multiDayViewTemplateSelector, resources, this };
            multiDayViewTemplateSelector.ImageTemplate = multiDayImageTemplate;

            var multiDayIconTemplateLoader = new MultiDayIconTemplateLoader { root = this };
            var multiDayIconTemplate = new DataTemplate(multiDayIconTemplateLoader.LoadDataTemplate);
            multiDayIconTemplateLoader.parentValues = new object[] { multiDayIconTemplate, multiDayViewTemplateSelector, resources, this };
            multiDayViewTemplateSelector.IconTemplate = multiDayIconTemplate;

            var multiDayAppointmentTemplateLoader = new MultiDayAppointmentTemplateLoader { root = this };
            var multiDayAppointmentTemplate = new DataTemplate(multiDayAppointmentTemplateLoader.LoadDataTemplate);
            multiDayAppointmentTemplateLoader.parentValues = new object[] { multiDayAppointmentTemplate, multiDayViewTemplateSelector, resources, this };
            multiDayViewTemplateSelector.AppointmentTemplate = multiDayAppointmentTemplate;

            resources.Add("MultiDayViewAppointmentTemplateSelector", multiDayViewTemplateSelector);

            var grid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition(),
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            calendar = new RadCalendar { StyleId = "calendar" };
            calendar.SetBinding(RadCalendar.ViewModeProperty, new Binding("SelectedMode.CalendarMode"));
            calendar.SetValue(RadCalendar.SchedulingUiEnabledProperty, true);
            calendar.SetBinding(RadCalendar.AppointmentsSourceProperty, new Binding("Appointments"));
            calendar.ViewChanged += Calendar_ViewChanged;
            calendar.SetValue(RadCalendar.DayViewSettingsProperty, new DayViewSettings
            {
                AppointmentContentTemplate = (DataTemplate)this.Resources["DayViewAppointmentTemplateSelector"]
            });
            calendar.SetValue(RadCalendar.MultiDayViewSettingsProperty, new MultiDayViewSettings
            {
                AppointmentContentTemplate = (DataTemplate)this.Resources["MultiDayViewAppointmentTemplateSelector"]
            });
            grid.Children.Add(calendar);

            var border = new RadBorder();
            border.SetValue(Grid.RowProperty, 1);
            border.SetValue(RadBorder.BorderThicknessProperty, new Thickness(0, 1, 0, 1));
            border.SetBinding(RadBorder.BorderColorProperty, CreateAppThemeBinding(border, RadBorder.BorderColorProperty, Color.FromHex("#B9C0C4"), Color.FromHex("#121212")));
            border.SetBinding(VisualElement.BackgroundColorProperty, CreateAppThemeBinding(border, VisualElement.BackgroundColorProperty, Color.FromHex("#F7F7F7"), Color.FromHex("#373737")));

            var listView = new RadListView();
            listView.SetBinding(RadListView.ItemsSourceProperty, new Binding("CalendarViewModes"));
            listView.SetBinding(RadListView.SelectedItemProperty, new Binding("SelectedMode", BindingMode.TwoWay));
            listView.HorizontalOptions = LayoutOptions.CenterAndExpand;
            listView.HeightRequest = 50;
            listView.IsVisible = Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android;

            var selectedItemStyle = new ListViewItemStyle();
            selectedItemStyle.SetValue(ItemStyle.BorderWidthProperty, 0.0);
            var selectedLightColor = Device.RuntimePlatform == Device.Android
                ? Color.FromHex("#EDF0F5")
                : Device.RuntimePlatform == Device.iOS ? Color.FromHex("#EBF1F7") : Color.Default;
            var selectedDarkColor = Device.RuntimePlatform == Device.Android || Device.RuntimePlatform == Device.iOS
                ? Color.FromHex("#1E1E1E")
                : Color.Default;
            selectedItemStyle.SetBinding(ItemStyle.BackgroundColorProperty, CreateAppThemeBinding(selectedItemStyle, ItemStyle.BackgroundColorProperty, selectedLightColor, selectedDarkColor));
            listView.SetValue(RadListView.SelectedItemStyleProperty, selectedItemStyle);

            var itemStyle = new ListViewItemStyle();
            itemStyle.SetBinding(ItemStyle.BackgroundColorProperty, CreateAppThemeBinding(itemStyle, ItemStyle.BackgroundColorProperty, Color.Default, Color.Transparent));
            listView.SetValue(RadListView.ItemStyleProperty, itemStyle);

            var layoutDefinition = new ListViewGridLayout();
            layoutDefinition.SetValue(ListViewLayoutBase.OrientationProperty, Telerik.XamarinForms.Common.Orientation.Horizontal);
            layoutDefinition.SetValue(ListViewGridLayout.SpanCountProperty, 2);
            layoutDefinition.SetValue(ListViewLayoutBase.ItemLengthProperty, 50.0);
            listView.SetValue(RadListView.LayoutDefinitionProperty, layoutDefinition);

            var viewModeItemTemplateLoader = new ViewModeItemTemplateLoader { root = this };
            var viewModeItemTemplate = new DataTemplate(viewModeItemTemplateLoader.LoadDataTemplate);
            viewModeItemTemplateLoader.parentValues = new object[] { viewModeItemTemplate, listView, border, grid, this };
            listView.SetValue(RadListView.ItemTemplateProperty, viewModeItemTemplate);

            border.Content = listView;
            grid.Children.Add(border);

            this.Content = grid;
        }

        private static BindingBase CreateAppThemeBinding(object target, BindableProperty property, object light, object dark)
        {
            var serviceProvider = new XamlServiceProvider();
            // The extension reads the target object and property from this provider.
            serviceProvider.Add(typeof(IProvideValueTarget), new SimpleValueTargetProvider(new[] { target }, property, new Xamarin.Forms.Internals.NameScope()));
            var extension = new AppThemeBindingExtension { Light = light, Dark = dark };
            return ((IMarkupExtension<BindingBase>)extension).ProvideValue(serviceProvider);
        }
    }
}
