/*
 * Builds a calorie calculator form in code: theme colors, per-platform sizes and two class-based
 * styles go into Resources first, and labels, inputs, the button and the layouts read them
 * afterwards. The inputs bind two-way to Gender, Age, Height, Weight and Activity, the button runs
 * CalculateCommand, and a label shows Calories. Each numeric input is drawn by
 * CreateNumericInputTemplate.
 */
using System.Collections.Generic;
using Telerik.XamarinForms.Input;
using Telerik.XamarinForms.Input.NumericInput;
using Xamarin.Forms;

namespace TORRIVEX.Examples.NumericInputControl.FirstLookExample
{
    public partial class FirstLookView : ContentView
    {
        private void InitializeComponent()
        {
            this.Resources = new ResourceDictionary();

            this.Resources.Add ("HeaderBackgroundColorLight", Color.FromRgb(239, 239, 237));
            this.Resources.Add ("HeaderBackgroundColorDark", Color.FromRgb(18, 18, 18));
            this.Resources.Add ("HeaderTitleTextColorLight", Color.FromRgb(0, 0, 0));
            this.Resources.Add ("HeaderTitleTextColorDark", Color.FromRgb(255, 255, 255));
            this.Resources.Add("HeaderDetailTextColorLight", Color.FromRgb(102, 104, 104)); 
            this.Resources.Add("HeaderDetailTextColorDark", new Color(1, 1, 1, 0.6));
            this.Resources.Add("MainBackgroundColorLight", Color.White);
            this.Resources.Add("MainBackgroundColorDark", Color.Black);
            this.Resources.Add("SubTitleTextColorLight", Color.FromRgb(90, 91, 91));
            this.Resources.Add("SubTitleTextColorDark", new Color(1, 1, 1, 0.6));

            this.Resources.Add ("Height", new OnPlatform<double> {
                Platforms = {
                    new On { Platform = new List<string> { Device.Android }, Value = "45" },
                    new On { Platform = new List<string> { Device.iOS }, Value = "36" },
                    new On { Platform = new List<string> { Device.UWP }, Value = "32" },
                },
            });

            this.Resources.Add ("Spacing", new OnPlatform<double>
            {
                Platforms = {
                new On { Platform = new List<string> { Device.Android }, Value = "10" },
                new On { Platform = new List<string> { Device.iOS }, Value = "10" },
                new On { Platform = new List<string> { Device.UWP }, Value = "10" }
            },
            });

            this.Resources.Add ("ButtonWidth", (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("70"));

            this.Resources.Add ("GenderConverter", new GenderConverter());

            var buttonStyle = new Style(typeof(NumericInputButton))
            {
                Class = "CustomNumericInputButtonStyle",
                Setters = {
                    new Setter { Property = Button.BorderRadiusProperty, Value = 0, TargetName = null },
                    new Setter { Property = Button.BorderColorProperty, Value = Color.Silver, TargetName = null },
                    new Setter { Property = Button.TextColorProperty, Value = Color.White, TargetName = null },
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#298EA5"), TargetName = null },
                    new Setter { Property = RadButton.BorderThicknessProperty, Value = new Thickness(1), TargetName = null },
                    new Setter { Property = RadButton.VerticalContentAlignmentProperty, Value = TextAlignment.Center, TargetName = null },
                    new Setter { Property = RadButton.HorizontalContentAlignmentProperty, Value = TextAlignment.Center, TargetName = null },
                    new Setter { Property = Button.PaddingProperty, Value = new Thickness(0, 0, 0, 0), TargetName = null }
                }
            };

            var entryStyle = new Style(typeof(NumericInputEntry))
            {
                Class = "CustomNumericInputEntryStyle",
                Setters = {
                    new Setter { Property = RadEntry.HorizontalTextAlignmentProperty, Value = TextAlignment.Center, TargetName = null },
                    new Setter { Property = RadEntry.VerticalTextAlignmentProperty, Value = TextAlignment.Center, TargetName = null },
                    new Setter { Property = RadEntry.PaddingProperty, Value = new Thickness(0, 0, 0, 0), TargetName = null },
                    new Setter { Property = RadEntry.KeyboardProperty, Value = Keyboard.Numeric, TargetName = null },
                    new Setter { Property = RadEntry.BorderStyleProperty, Value = new BorderStyle
                        {
                            BorderColor = global::Xamarin.Forms.Color.FromRgb(102, 104, 104),
                            BorderThickness = new Thickness(0,0,0,1),
                        }, TargetName = null }
                }
            };

            this.Resources.Add(buttonStyle);
            this.Resources.Add(entryStyle);

            var titleLabel = new Label() { Margin = new Thickness(0, 30, 0, 0),
                Text = "Calorie Calculator:",
                FontSize = 25
            };
            this.SetAppThemeResource(titleLabel, Label.TextColorProperty, "HeaderTitleTextColorLight", "HeaderTitleTextColorDark");

            var detailLabel = new Label() { Margin = new Thickness(0, 0, 0, 30),
                Text = "Use the calculator to estimate the number of calories you need to consume each day.",
                FontSize = 15
            };
            this.SetAppThemeResource(detailLabel, Label.TextColorProperty, "HeaderDetailTextColorLight", "HeaderDetailTextColorDark");

            var headerLayout = new StackLayout() { Margin = new Thickness(20, 0, 20, 0), Children = { titleLabel, detailLabel } };

            var genderControl = new RadSegmentedControl { Margin = new Thickness(10, 0, 0, 0), WidthRequest = 240,
                SelectedSegmentBackgroundColor = Color.FromRgb(41, 142, 165),
            };
            genderControl.SetBinding(RadSegmentedControl.ItemsSourceProperty, new Binding("Genders"));
            genderControl.SetBinding(RadSegmentedControl.SelectedIndexProperty, new Binding("Gender", BindingMode.TwoWay, (IValueConverter)this.Resources["GenderConverter"]));

            var genderLayout = new StackLayout { Margin = new Thickness(10, 20, 10, 0), 
                Orientation = StackOrientation.Horizontal,
                Children = {
                    new Label() { VerticalOptions = LayoutOptions.Center, Text = "Gender" },
                    genderControl
                }
            };

            var ageLabel = new Label() { Text = "Age:" };
            this.SetAppThemeResource(ageLabel, Label.TextColorProperty, "SubTitleTextColorLight", "SubTitleTextColorDark");
            var ageInput = new RadNumericInput { AutomationId = "AgeNumeric",
                Margin = new Thickness(0, 10, 0, 0),
                Minimum = 0,
                ControlTemplate = new ControlTemplate(this.CreateNumericInputTemplate)
            };
            ageInput.SetBinding(RadNumericInput.ValueProperty, new Binding("Age", BindingMode.TwoWay));
            var ageLayout = new StackLayout { Margin = new Thickness(10, 20, 10, 0), Children = { ageLabel, ageInput } };

            var heightLabel = new Label() { Text = "Height (feet):" };
            this.SetAppThemeResource(heightLabel, Label.TextColorProperty, "SubTitleTextColorLight", "SubTitleTextColorDark");
            var heightInput = new RadNumericInput { AutomationId = "HeightNumeric",
                Margin = new Thickness(0, 10, 0, 0),
                Minimum = 0,
                ControlTemplate = new ControlTemplate(this.CreateNumericInputTemplate)
            };
            heightInput.SetBinding(RadNumericInput.ValueProperty, new Binding("Height", BindingMode.TwoWay));
            var heightLayout = new StackLayout { Margin = new Thickness(10, 20, 10, 0), Children = { heightLabel, heightInput } };

            var weightLabel = new Label() { Text = "Weight (pounds):" };
            this.SetAppThemeResource(weightLabel, Label.TextColorProperty, "SubTitleTextColorLight", "SubTitleTextColorDark");
            var weightInput = new RadNumericInput { AutomationId = "WeightNumeric",
                Margin = new Thickness(0, 10, 0, 0),
                Minimum = 0,
                ControlTemplate = new ControlTemplate(this.CreateNumericInputTemplate)
            };
            weightInput.SetBinding(RadNumericInput.ValueProperty, new Binding("Weight", BindingMode.TwoWay));
            var weightLayout = new StackLayout { Margin = new Thickness(10, 20, 10, 0), Children = { weightLabel, weightInput } };

            var activityLabel = new Label() { Text = "Activity (sports per week):" };
            this.SetAppThemeResource(activityLabel, Label.TextColorProperty, "SubTitleTextColorLight", "SubTitleTextColorDark");
            var activityInput = new RadNumericInput { AutomationId = "ActivityNumeric",
                Margin = new Thickness(0, 10, 0, 0),
                Minimum = 0,
                Maximum = 10,
                IsReadOnly = true,
                ControlTemplate = new ControlTemplate(this.CreateNumericInputTemplate)
            };
            activityInput.SetBinding(RadNumericInput.ValueProperty, new Binding("Activity", BindingMode.TwoWay));
            var activityLayout = new StackLayout { Margin = new Thickness(10, 20, 10, 0), Children = { activityLabel, activityInput } };

            var caloriesLabel = new Label() { AutomationId = "Calories" };
            caloriesLabel.SetBinding(Label.TextProperty, new Binding("Calories", stringFormat: "Calories: {0:0}"));
            this.SetAppThemeResource(caloriesLabel, Label.TextColorProperty, "SubTitleTextColorLight", "SubTitleTextColorDark");

            var calculateButton = new RadButton() { Margin = new Thickness(0, 10, 0, 0), Text = "CALCULATE",
                BackgroundColor = Color.FromRgb(251, 128, 6),
                TextColor = Color.White,
                FontSize = 20,
                FontAttributes = FontAttributes.Bold,
                BorderColor = Color.FromRgb(251, 128, 6),
                BorderThickness = 1,
            };
            calculateButton.SetBinding(Button.CommandProperty, new Binding("CalculateCommand"));

            VisualStateManager.SetVisualStateGroups(calculateButton, new VisualStateGroupList
                {
                    new VisualStateGroup
                    {
                        Name = "CommonStates",
                        States = {
                            new VisualState() { Name = "Normal" }, 
                            new VisualState() { Name = "Focused" },
                            new VisualState() { Name = "Disabled", Setters = { new Setter { Property = Button.TextColorProperty, Value = Color.FromHex("#61FFFFFF") } } }
                        }
                    }
                }
            );

            var caloriesLayout = new StackLayout { Margin = new Thickness(10, 20), Children = { caloriesLabel, calculateButton } };

            var mainLayout = new StackLayout
            {
                Children = { genderLayout, ageLayout, heightLayout, weightLayout, activityLayout, caloriesLayout }
            };
            this.SetAppThemeResource(mainLayout, VisualElement.BackgroundColorProperty, "MainBackgroundColorLight", "MainBackgroundColorDark");

            var rootGrid = new Grid()
            {
                RowDefinitions = {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                },
            };
            this.SetAppThemeResource(rootGrid, VisualElement.BackgroundColorProperty, "HeaderBackgroundColorLight", "HeaderBackgroundColorDark");
            rootGrid.Children.Add(headerLayout, 0, 0);
            rootGrid.Children.Add(mainLayout, 0, 1);

            this.Content = new ScrollView() { Orientation = ScrollOrientation.Vertical, Content = rootGrid };
        }

        /// <summary>
        /// Each key must name a Color already added to Resources, or the lookup or cast fails.
        /// </summary>
        private void SetAppThemeResource(BindableObject target, BindableProperty property, string lightKey, string darkKey)
        {
            target.SetAppThemeColor(property, (Color)this.Resources[lightKey], (Color)this.Resources[darkKey]);
        }

        private View CreateNumericInputTemplate()
        {
            // The "ButtonWidth" value of 70 becomes the width, and "Spacing" (10 on each platform)
            // becomes the left margin.
            var decrementButton = new NumericInputButton() {
                StyleClass = new List<string> { "CustomNumericInputButtonStyle" },
                WidthRequest = ((GridLength)this.Resources["ButtonWidth"]).Value,
                HeightRequest = (OnPlatform<double>)this.Resources["Height"],
                Margin = new Thickness((OnPlatform<double>)this.Resources["Spacing"], 0, 0, 0),
                Text = "—",
            };
            // TemplateBinding hooks the button to the DecreaseCommand of the RadNumericInput that
            // uses this template.
            decrementButton.SetBinding(Button.CommandProperty, new TemplateBinding("DecreaseCommand"));

            var entry = new NumericInputEntry()
            {
                StyleClass = new List<string> { "CustomNumericInputEntryStyle" },
            };
            entry.SetAppThemeColor(RadEntry.TextColorProperty, Color.Black, Color.White);

            var incrementButton = new NumericInputButton() {
                StyleClass = new List<string> { "CustomNumericInputButtonStyle" },
                WidthRequest = ((GridLength)this.Resources["ButtonWidth"]).Value,
                HeightRequest = (OnPlatform<double>)this.Resources["Height"],
                Text = "+",
            };
            incrementButton.SetBinding(Button.CommandProperty, new TemplateBinding("IncreaseCommand"));

            // The children are stacked from top to bottom: minus, entry, plus.
            return new StackLayout()
            {
                Children = { decrementButton, entry, incrementButton }
            };
        }
    }
}
