namespace TORRIVEX.Examples.BadgeViewControl.IntegrationExample
{
    /// <summary>
    /// The texts of the Breakfast, Main and Drinks tabs.
    /// </summary>
    public class TabViewIntegrationViewModel : ViewModelBase
    {
        public string BreakfastText => "Pancakes with maple syrup, served until 11 o'clock.";

        public string MainText => "Grilled chicken with roasted vegetables and a green salad.";

        public string DrinksText => "Fresh orange juice, lemonade and iced tea.";
    }
}
