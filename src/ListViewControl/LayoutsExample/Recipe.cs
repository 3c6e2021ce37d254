/*
 * Holds one recipe's picture file, title, author and meal group, all freely settable.
 */
namespace TORRIVEX.Examples.ListViewControl.LayoutsExample
{
    public class Recipe
    {
        public string Image { get; set; }

        public string Title { get; set; }

        public string Author { get; set; }

        public string Group { get; set; }
    }
}
