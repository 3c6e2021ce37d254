using Xamarin.Forms;

namespace TORRIVEX.Examples.GaugeControl.ActivityDashboardExample
{
    public partial class ChartsTabView
    {
        /// <summary>
        /// Loads the MOVE tab's header: the move-coloured header of CreateTabHeaderContent.
        /// </summary>
        private class MoveTabHeaderTemplateLoader
        {
            public object[] parentValues;
            public ChartsTabView root;

            public object LoadDataTemplate()
            {
                return this.root.CreateTabHeaderContent();
            }
        }

        /// <summary>
        /// Loads the EXERCISE tab's header: the exercise-coloured header of CreateTabTemplate.
        /// </summary>
        private class ExerciseTabHeaderTemplateLoader
        {
            public object[] parentValues;
            public ChartsTabView root;

            public object LoadDataTemplate()
            {
                return this.root.CreateTabTemplate().CreateContent();
            }
        }

        /// <summary>
        /// Loads the STAND tab's header, as ChartsTabView.xaml's tabViewHeaderItemControlTemplate
        /// draws it: a stand-coloured title over a bar that shows while the tab is selected.
        /// </summary>
        private class StandTabHeaderTemplateLoader
        {
            public object[] parentValues;
            public ChartsTabView root;

            public object LoadDataTemplate()
            {
                var standColor = (Color)this.root.GetResourceValue("standColor");
                var selectionIndicator = new BoxView
                {
                    BackgroundColor = standColor,
                    VerticalOptions = LayoutOptions.End,
                    HeightRequest = 2,
                    Margin = new Thickness(1, 0, 1, 0)
                };
                selectionIndicator.SetBinding(VisualElement.IsVisibleProperty, new TemplateBinding("IsSelected"));

                var label = new Label
                {
                    BackgroundColor = standColor,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Margin = new Thickness(1, 0, 1, 2)
                };
                label.SetBinding(Label.TextProperty, new TemplateBinding("Text"));
                label.SetAppThemeColor(
                    Label.TextColorProperty,
                    (Color)this.root.GetResourceValue("chartForeground"),
                    (Color)this.root.GetResourceValue("chartForegroundDark"));

                return new Grid { BackgroundColor = Color.Transparent, Children = { selectionIndicator, label } };
            }
        }
    }
}
