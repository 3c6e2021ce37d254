// Stand-in for the controls' library (which cannot be had): the controls' icon font and the
// glyphs the app shows from it; the phone shows each glyph as a like character.
namespace Telerik.XamarinForms.Common
{
    public static class TelerikFont
    {
        public static string FontFamily => "TelerikFont";

        public static string IconCancel2 => "\u2715";
    }
}
