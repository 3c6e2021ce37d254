/*
 * Builds a FormattedString from a HighlightedTextInfo by cutting its Text at each case-insensitive
 * match of HighlightedText, with plain spans for the gaps and coloured spans for the matches.
 * Convert walks the text with a moving start index, and AddSpan appends each piece, skipping empty
 * ones. HightlitedTextConverterParameter carries the two colours as bindable properties, so they
 * can come from resources or bindings.
 */
using System;
using System.Globalization;
using TORRIVEX.Models;
using Xamarin.Forms;

namespace TORRIVEX.Converters
{
    /// <summary>
    /// Makes a formatted text of a HighlightedTextInfo in which every occurrence of its
    /// highlighted text, in any case, has the parameter's colours.
    /// </summary>
    public class HightllightedTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other value is wrapped with its ToString as Text and no highlight, so it becomes
            // one plain span; null yields an empty FormattedString.
            var info = value as HighlightedTextInfo ?? new HighlightedTextInfo { Text = value?.ToString() };
            // Null when the parameter is missing or of another type; the matches are still split
            // out but keep plain colours.
            var colors = parameter as HightlitedTextConverterParameter;
            var text = info.Text ?? string.Empty;
            var formatted = new FormattedString();
            var start = 0;
            // An empty search text is skipped, because IndexOf of "" matches at start every time
            // and the loop would never advance.
            if (!string.IsNullOrEmpty(info.HighlightedText))
            {
                int index;
                // Example: Text "Banana" with highlight "an" matches at 1 and then at 3, giving
                // the spans "B", "an", "an" and "a"; the empty gap between the two matches is
                // dropped by AddSpan.
                while ((index = text.IndexOf(info.HighlightedText, start, StringComparison.OrdinalIgnoreCase)) >= 0)
                {
                    AddSpan(formatted, text.Substring(start, index - start), null);
                    AddSpan(formatted, text.Substring(index, info.HighlightedText.Length), colors);
                    // Resuming after the whole match means matches never overlap.
                    start = index + info.HighlightedText.Length;
                }
            }

            // The tail after the last match, or the whole text when nothing matched.
            AddSpan(formatted, text.Substring(start), null);
            return formatted;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private static void AddSpan(FormattedString formatted, string text, HightlitedTextConverterParameter colors)
        {
            if (text.Length == 0)
            {
                return;
            }

            var span = new Span { Text = text };
            if (colors != null)
            {
                span.TextColor = colors.HighlightTextColor;
                span.BackgroundColor = colors.HighlightBackgroundColor;
            }

            formatted.Spans.Add(span);
        }
    }

    /// <summary>
    /// The colours of the highlighted parts.
    /// </summary>
    public class HightlitedTextConverterParameter : BindableObject
    {
        /// <summary>
        /// Color.Default leaves the span's own colour in place until a colour is set.
        /// </summary>
        public static readonly BindableProperty HighlightTextColorProperty =
            BindableProperty.Create(nameof(HighlightTextColor), typeof(Color), typeof(HightlitedTextConverterParameter), Color.Default);

        public static readonly BindableProperty HighlightBackgroundColorProperty =
            BindableProperty.Create(nameof(HighlightBackgroundColor), typeof(Color), typeof(HightlitedTextConverterParameter), Color.Default);

        public Color HighlightTextColor
        {
            get { return (Color)this.GetValue(HighlightTextColorProperty); }
            set { this.SetValue(HighlightTextColorProperty, value); }
        }

        public Color HighlightBackgroundColor
        {
            get { return (Color)this.GetValue(HighlightBackgroundColorProperty); }
            set { this.SetValue(HighlightBackgroundColorProperty, value); }
        }
    }
}
