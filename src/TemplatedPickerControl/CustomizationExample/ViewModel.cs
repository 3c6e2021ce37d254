namespace TORRIVEX.Examples.TemplatedPickerControl.CustomizationExample
{
    /// <summary>
    /// The same countries, cities and From/Destination choices as the Configuration example; this
    /// example only restyles the pickers.
    /// </summary>
    public class ViewModel : ConfigurationExample.ConfigurationViewModel
    {
    }
}
