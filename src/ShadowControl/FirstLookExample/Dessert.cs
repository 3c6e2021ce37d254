namespace TORRIVEX.Examples.ShadowControl.FirstLookExample
{
    /// <summary>
    /// One dessert card: its title, its picture's file name and a short description.
    /// </summary>
    public class Dessert
    {
        public string Title { get; set; }

        public string ImageName { get; set; }

        public string Description { get; set; }
    }
}
