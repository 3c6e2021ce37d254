namespace TORRIVEX.Examples.RatingControl.RestaurantReviewExample
{
    /// <summary>
    /// A new review of a restaurant: a rating of its food, ambience and service, and the review's
    /// title (Title) and text.
    /// </summary>
    public class RestaurantReviewViewModel : ViewModelBase
    {
        private double foodRating;
        private double ambienceRating;
        private double serviceRating;
        private string review;

        public double FoodRating
        {
            get { return this.foodRating; }
            set { this.UpdateValue(ref this.foodRating, value); }
        }

        public double AmbienceRating
        {
            get { return this.ambienceRating; }
            set { this.UpdateValue(ref this.ambienceRating, value); }
        }

        public double ServiceRating
        {
            get { return this.serviceRating; }
            set { this.UpdateValue(ref this.serviceRating, value); }
        }

        public string Review
        {
            get { return this.review; }
            set { this.UpdateValue(ref this.review, value); }
        }
    }
}
