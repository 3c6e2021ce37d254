namespace TORRIVEX.Examples.SideDrawerControl.RecipesExample
{
    /// <summary>
    /// One recipe tile: its picture's file name, title, author and the category it belongs to.
    /// </summary>
    public class Recipe
    {
        public string Image { get; set; }

        public string Title { get; set; }

        public string Author { get; set; }

        public string Category { get; set; }
    }
}
