/*
 * The two genders the calorie calculator's resting rate tells apart.
 */
namespace TORRIVEX.Examples.NumericInputControl.FirstLookExample
{
    public enum Gender
    {
        /// <summary>
        /// Male is 0 and Female 1, the same order as the Genders list.
        /// </summary>
        Male,
        Female
    }
}
