/*
 * Holds the data the configuration example binds to: six size names, five named colours and two
 * numeric input configurations, the first of which starts selected. Size and Color store their
 * values through the inherited UpdateValue. Configurations and SelectedConfiguration are plain
 * auto-properties whose setters do not go through it.
 */
using System.Collections.Generic;
using TORRIVEX.Examples.Common;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ListPickerControl.ConfigurationExample
{
    public class ConfigurationViewModel : PickerConfigurationViewModel
    {
        private string size;
        private PickerColor color;

        public ConfigurationViewModel()
        {
            this.IsLoopingPickerVisible = true;
            this.Sizes = new List<string> { "XS", "S", "M", "L", "XL", "XXL" };
            this.Colors = new List<PickerColor>
            {
                new PickerColor("Blue", Xamarin.Forms.Color.FromHex("#007AFF")),
                new PickerColor("Yellow", Xamarin.Forms.Color.FromHex("#FFD000")),
                new PickerColor("Purple", Xamarin.Forms.Color.FromHex("#8660C5")),
                new PickerColor("Orange", Xamarin.Forms.Color.FromHex("#FFAC3E")),
                new PickerColor("Gray", Xamarin.Forms.Color.FromHex("#919191"))
            };

            // The second entry formats with "C2", the .NET currency format with two decimals. It
            // starts at 80 with step 2, so the next values are 82, 84 and so on up to 100.
            this.Configurations = new List<NumericInputConfiguration>(new NumericInputConfiguration[]
            {
                new NumericInputConfiguration()
                {
                    MinValue = 0,
                    MaxValue = 100,
                    Step = 1,
                    Value = 50
                },
                new NumericInputConfiguration()
                {
                    MinValue = 1,
                    MaxValue = 100,
                    Step = 2,
                    Format = "C2",
                    Value = 80
                }
            });

            // The initial selection is the 0 to 100 range, starting at 50 with step 1 and no
            // Format.
            this.SelectedConfiguration = this.Configurations[0];
        }        

        public List<NumericInputConfiguration> Configurations { get; set; }
        public NumericInputConfiguration SelectedConfiguration { get; set; }

        public List<string> Sizes { get; }

        public List<PickerColor> Colors { get; }

        public string Size
        {
            get { return this.size; }
            // The field is passed by ref so that the base class method can assign it.
            set { this.UpdateValue(ref this.size, value); }
        }

        public PickerColor Color
        {
            get { return this.color; }
            set { this.UpdateValue(ref this.color, value); }
        }
    }

    /// <summary>
    /// A plain data holder without change notification. Value is a double while the bounds and step
    /// are ints, and Format stays null unless it is set.
    /// </summary>
    public class NumericInputConfiguration
    {
        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public double Value { get; set; }
        public int Step { get; set; }
        public string Format { get; set; }
    }
}
