// Stand-in for the controls' library (which cannot be had): a label that shows its text with the
// parts matching HighlightText marked; the phone shows the text, the marked parts in [brackets].
using System;
using System.Text;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Primitives
{
    public class RadHighlightLabel : Label
    {
        public static readonly BindableProperty UnformattedTextProperty =
            BindableProperty.Create(nameof(UnformattedText), typeof(string), typeof(RadHighlightLabel), propertyChanged: OnHighlightChanged);

        public static readonly BindableProperty HighlightTextProperty =
            BindableProperty.Create(nameof(HighlightText), typeof(string), typeof(RadHighlightLabel), propertyChanged: OnHighlightChanged);

        /// <summary>
        /// HighlightTextColor is never read in this stub; the library paints the matched parts in
        /// this colour.
        /// </summary>
        public static readonly BindableProperty HighlightTextColorProperty =
            BindableProperty.Create(nameof(HighlightTextColor), typeof(Color), typeof(RadHighlightLabel), Color.Default);

        public string UnformattedText
        {
            get { return (string)this.GetValue(UnformattedTextProperty); }
            set { this.SetValue(UnformattedTextProperty, value); }
        }

        public string HighlightText
        {
            get { return (string)this.GetValue(HighlightTextProperty); }
            set { this.SetValue(HighlightTextProperty, value); }
        }

        public Color HighlightTextColor
        {
            get { return (Color)this.GetValue(HighlightTextColorProperty); }
            set { this.SetValue(HighlightTextColorProperty, value); }
        }

        private static void OnHighlightChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var label = (RadHighlightLabel)bindable;
            var text = label.UnformattedText ?? string.Empty;
            var highlight = label.HighlightText;
            if (string.IsNullOrEmpty(highlight))
            {
                label.Text = text;
                return;
            }

            var shown = new StringBuilder();
            var start = 0;
            for (var index = text.IndexOf(highlight, StringComparison.OrdinalIgnoreCase); index >= 0; index = text.IndexOf(highlight, start, StringComparison.OrdinalIgnoreCase))
            {
                shown.Append(text, start, index - start).Append('[').Append(text, index, highlight.Length).Append(']');
                start = index + highlight.Length;
            }

            label.Text = shown.Append(text, start, text.Length - start).ToString();
        }
    }
}
