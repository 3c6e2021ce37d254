using System.Collections.Generic;
using Xamarin.Forms;

namespace TORRIVEX.Examples.NumericInputControl.FirstLookExample
{
    /// <summary>
    /// A calorie calculator: the daily calories a person needs, from the Mifflin-St Jeor resting
    /// rate for their gender, age, height (feet) and weight (pounds), raised by how many times a
    /// week they do sports.
    /// </summary>
    public class FirstLookViewModel : ViewModelBase
    {
        private const double KilogramsPerPound = 0.45359237;
        private const double CentimetersPerFoot = 30.48;

        private Gender gender = Gender.Male;
        private double age = 30;
        private double height = 5.8;
        private double weight = 160;
        private double activity = 3;
        private double calories;

        public FirstLookViewModel()
        {
            this.Genders = new List<string> { "Male", "Female" };
            this.CalculateCommand = new Command(this.Calculate, () => this.Age > 0 && this.Height > 0 && this.Weight > 0);
        }

        public List<string> Genders { get; }

        public Gender Gender
        {
            get { return this.gender; }
            set { this.UpdateValue(ref this.gender, value); }
        }

        public double Age
        {
            get { return this.age; }
            set { this.UpdateInput(ref this.age, value); }
        }

        public double Height
        {
            get { return this.height; }
            set { this.UpdateInput(ref this.height, value); }
        }

        public double Weight
        {
            get { return this.weight; }
            set { this.UpdateInput(ref this.weight, value); }
        }

        /// <summary>
        /// Sports per week, 0 to 10.
        /// </summary>
        public double Activity
        {
            get { return this.activity; }
            set { this.UpdateValue(ref this.activity, value); }
        }

        public double Calories
        {
            get { return this.calories; }
            private set { this.UpdateValue(ref this.calories, value); }
        }

        public Command CalculateCommand { get; }

        private void Calculate()
        {
            var restingRate = 10 * this.Weight * KilogramsPerPound
                + 6.25 * this.Height * CentimetersPerFoot
                - 5 * this.Age
                + (this.Gender == Gender.Male ? 5 : -161);
            this.Calories = restingRate * (1.2 + 0.07 * this.Activity);
        }

        // Age, height and weight must all be above zero to calculate.
        private void UpdateInput(ref double field, double value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (this.UpdateValue(ref field, value, propertyName))
            {
                this.CalculateCommand?.ChangeCanExecute();
            }
        }
    }
}
