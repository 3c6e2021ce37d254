namespace TORRIVEX.Models
{
    /// <summary>
    /// A text and the part of it to highlight (what the user searched for).
    /// </summary>
    public class HighlightedTextInfo
    {
        public string Text { get; set; }

        public string HighlightedText { get; set; }

        public override string ToString() => this.Text;
    }
}
