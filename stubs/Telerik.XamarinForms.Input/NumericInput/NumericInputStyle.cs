// Stand-in for the controls' library (which cannot be had): the separators that numeric inputs
// show and read.
namespace Telerik.XamarinForms.Input.NumericInput
{
    public static class NumericInputStyle
    {
        public static string DecimalSeparator { get; set; } = ".";

        public static string GroupSeparator { get; set; } = ",";
    }
}
