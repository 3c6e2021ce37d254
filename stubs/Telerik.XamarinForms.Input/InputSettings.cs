// Stand-in for the controls' library (which cannot be had): settings shared by the input controls.
namespace Telerik.XamarinForms.Input
{
    public static class InputSettings
    {
        public static string AutomationId { get; set; }
    }
}
