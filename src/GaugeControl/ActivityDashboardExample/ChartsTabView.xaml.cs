/*
 * Builds a three-tab activity view in code, where each tab pairs a header control template with a
 * grid that holds a line chart and a title label. InitializeComponent registers the header
 * templates in a resource dictionary and assigns it to Resources. It then assembles the tabs
 * through CreateTab, CreateChart and CreateTitle. Those helpers read their colors through
 * GetColor, so the dictionary must be in place first.
 */
using Telerik.XamarinForms.Chart;
using Telerik.XamarinForms.Primitives;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace TORRIVEX.Examples.GaugeControl.ActivityDashboardExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChartsTabView : ContentView
    {
        public ChartsTabView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each header template loads its content lazily from its loader, which receives the
        /// template, the dictionary and this view. The MOVE grid has two star rows, so its chart
        /// and title span both. The other two grids have one cell, so their chart and title
        /// overlap, with the title pinned to the top.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            resources.MergedWith = typeof(Resources);
            Resources = resources;

            var moveTemplate = new ControlTemplate();
            ((IDataTemplate)moveTemplate).LoadTemplate = new MoveTabHeaderTemplateLoader
            {
                parentValues = new object[] { moveTemplate, resources, this },
                root = this
            }.LoadDataTemplate;
            resources.Add("moveTabViewHeaderItemControlTemplate", moveTemplate);

            var exerciseTemplate = new ControlTemplate();
            ((IDataTemplate)exerciseTemplate).LoadTemplate = new ExerciseTabHeaderTemplateLoader
            {
                parentValues = new object[] { exerciseTemplate, resources, this },
                root = this
            }.LoadDataTemplate;
            resources.Add("exerciseTabViewHeaderItemControlTemplate", exerciseTemplate);

            var standTemplate = new ControlTemplate();
            ((IDataTemplate)standTemplate).LoadTemplate = new StandTabHeaderTemplateLoader
            {
                parentValues = new object[] { standTemplate, resources, this },
                root = this
            }.LoadDataTemplate;
            resources.Add("standTabViewHeaderItemControlTemplate", standTemplate);

            var tabView = new RadTabView();

            var moveChart = CreateChart("moveColor", "MoveData");
            Grid.SetRowSpan(moveChart, 2);
            var moveTitle = CreateTitle();
            Grid.SetRowSpan(moveTitle, 2);
            var moveContent = new Grid
            {
                BackgroundColor = GetColor("moveColor"),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Star }
                },
                Children = { moveChart, moveTitle }
            };
            tabView.Items.Add(CreateTab("MOVE", moveTemplate, moveContent));

            var exerciseContent = new Grid
            {
                BackgroundColor = GetColor("exerciseColor"),
                Children = { CreateChart("exerciseColor", "ExerciseData"), CreateTitle() }
            };
            tabView.Items.Add(CreateTab("EXERCISE", exerciseTemplate, exerciseContent));

            var standContent = new Grid
            {
                BackgroundColor = GetColor("standColor"),
                Children = { CreateChart("standColor", "StandData"), CreateTitle() }
            };
            tabView.Items.Add(CreateTab("STAND", standTemplate, standContent));

            Content = tabView;
        }

        private static TabViewItem CreateTab(string title, ControlTemplate headerTemplate, Grid content)
        {
            return new TabViewItem
            {
                Header = new TabViewHeaderItem { Text = title, ControlTemplate = headerTemplate },
                Content = content
            };
        }

        /// <summary>
        /// Plots ActivityIndex against Day on a vertical axis fixed from 0 to 1, with no labels.
        /// </summary>
        private RadCartesianChart CreateChart(string colorKey, string itemsSourcePath)
        {
            var horizontalAxis = new CategoricalAxis { MajorTickThickness = 0 };
            horizontalAxis.SetAppThemeColor(Axis.LineColorProperty, GetColor("chartForegroundSemiTransparent"), GetColor("chartForegroundSemiTransparentDark"));
            horizontalAxis.SetAppThemeColor(Axis.LabelTextColorProperty, GetColor("chartForeground"), GetColor("chartForegroundDark"));

            var verticalAxis = new NumericalAxis
            {
                Minimum = 0,
                Maximum = 1,
                ShowLabels = false,
                MajorTickThickness = 0
            };

            var chartGrid = new CartesianChartGrid
            {
                MajorLinesVisibility = GridLineVisibility.Y,
                MajorLineThickness = 1
            };
            chartGrid.SetAppThemeColor(CartesianChartGrid.MajorLineColorProperty, GetColor("chartForegroundSemiTransparent"), GetColor("chartForegroundSemiTransparentDark"));

            var series = new LineSeries
            {
                CategoryBinding = new PropertyNameDataPointBinding { PropertyName = "Day" },
                ValueBinding = new PropertyNameDataPointBinding { PropertyName = "ActivityIndex" }
            };
            // The path resolves against the BindingContext this chart inherits.
            series.SetBinding(ChartSeries.ItemsSourceProperty, itemsSourcePath);
            series.SetAppThemeColor(CategoricalStrokedSeries.StrokeProperty, GetColor("chartForeground"), GetColor("chartForegroundDark"));

            // The top margin of 35 leaves room for the overlaid title.
            var chart = new RadCartesianChart
            {
                Margin = new Thickness(-7, 35, 0, 0),
                BackgroundColor = GetColor(colorKey),
                HorizontalAxis = horizontalAxis,
                VerticalAxis = verticalAxis,
                Grid = chartGrid
            };
            chart.Series.Add(series);

            return chart;
        }

        private Label CreateTitle()
        {
            var label = new Label
            {
                Text = "Daily Measurements",
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 4, 0, 0),
                FontSize = 14,
                FontAttributes = FontAttributes.Bold
            };
            label.SetAppThemeColor(Label.TextColorProperty, GetColor("chartForeground"), GetColor("chartForegroundDark"));

            return label;
        }

        /// <summary>
        /// Colors in this view's dictionary win over application colors with the same key. A
        /// non-Color value fails the cast.
        /// </summary>
        private Color GetColor(string key)
        {
            if (Resources.TryGetValue(key, out var value))
            {
                return (Color)value;
            }

            return (Color)Application.Current.Resources[key];
        }
    }
}
