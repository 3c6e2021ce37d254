namespace TORRIVEX.Examples.TabViewControl.RestaurantMenuExample
{
    /// <summary>
    /// A dish of the menu: its picture, its name and whether the user saved it.
    /// </summary>
    public class RestaurantMenuItem : ViewModelBase
    {
        private bool isSaved;

        public string Image { get; set; }

        public string Name { get; set; }

        public bool IsSaved
        {
            get { return this.isSaved; }
            set { this.UpdateValue(ref this.isSaved, value); }
        }
    }
}
