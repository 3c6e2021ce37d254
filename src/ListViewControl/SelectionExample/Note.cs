/*
 * Holds a note's text and a favourite flag; IsFavorite goes through UpdateValue, while Content is
 * a plain auto-property.
 */
namespace TORRIVEX.Examples.ListViewControl.SelectionExample
{
    public class Note : ViewModelBase
    {
        private bool isFavorite;

        public string Content { get; set; }

        public bool IsFavorite
        {
            get { return this.isFavorite; }
            set { this.UpdateValue(ref this.isFavorite, value); }
        }
    }
}
