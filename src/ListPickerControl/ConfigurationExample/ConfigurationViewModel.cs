using System.Collections.Generic;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ListPickerControl.ConfigurationExample
{
    public class ConfigurationViewModel : ViewModelBase
    {
        public ConfigurationViewModel()
        {
            // The selection starts on the first entry, so this list must never be empty.
            this.Configurations = new List<NumericInputConfiguration>(new NumericInputConfiguration[]
            {
                new NumericInputConfiguration()
                {
                    // No Format is set here, so Format stays null for this setup.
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

            this.SelectedConfiguration = this.Configurations[0];
        }        

        public List<NumericInputConfiguration> Configurations { get; set; }
        public NumericInputConfiguration SelectedConfiguration { get; set; }
    }

    /// <summary>
    /// Plain settings with no change notification; altering a property after binding does not
    /// update the screen.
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
