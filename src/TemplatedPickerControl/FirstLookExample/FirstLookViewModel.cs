/*
 * Backs a picker whose popup offers six fixed sizes and six fixed colours. Tapping an option runs
 * SelectSizeCommand or SelectColorCommand, which mark that option selected, clear the others of
 * its kind and remember it in a private field, while the picker's shown value stays as it was.
 * AcceptCommand then turns the remembered pair into the SelectedOptions text, so popup choices
 * reach the bound value only once they are accepted.
 */
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TemplatedPickerControl.FirstLookExample
{
    public class FirstLookViewModel : ViewModelBase
    {
        private SizeOption selectedSize;
        private ColorOption selectedColor;
        private string selectedOptions;

        public FirstLookViewModel()
        {
            this.SelectSizeCommand = new Command<SizeOption>(this.SelectSize);
            this.SelectColorCommand = new Command<ColorOption>(this.SelectColor);
            this.AcceptCommand = new Command(this.Accept);
        }

        /// <summary>
        /// The options are created once with the view model, so every read returns the same
        /// instance, and the selection code compares them by reference.
        /// </summary>
        public SizeOption XS { get; } = new SizeOption("XS");

        public SizeOption S { get; } = new SizeOption("S");

        public SizeOption M { get; } = new SizeOption("M");

        public SizeOption L { get; } = new SizeOption("L");

        public SizeOption XL { get; } = new SizeOption("XL");

        public SizeOption XXL { get; } = new SizeOption("XXL");

        public ColorOption Blue { get; } = new ColorOption("Blue", Color.FromHex("#007AFF"));

        public ColorOption Yellow { get; } = new ColorOption("Yellow", Color.FromHex("#FFD000"));

        public ColorOption Purple { get; } = new ColorOption("Purple", Color.FromHex("#8660C5"));

        public ColorOption Orange { get; } = new ColorOption("Orange", Color.FromHex("#FFAC3E"));

        public ColorOption LightGray { get; } = new ColorOption("Light Gray", Color.LightGray);

        public ColorOption DarkGray { get; } = new ColorOption("Dark Gray", Color.DarkGray);

        public ICommand SelectSizeCommand { get; }

        public ICommand SelectColorCommand { get; }

        /// <summary>
        /// Takes the size and colour chosen in the popup as the picker's value.
        /// </summary>
        public ICommand AcceptCommand { get; }

        public string SelectedOptions
        {
            get { return this.selectedOptions; }
            set { this.UpdateValue(ref this.selectedOptions, value); }
        }

        private void SelectSize(SizeOption size)
        {
            foreach (var option in new[] { this.XS, this.S, this.M, this.L, this.XL, this.XXL })
            {
                // This is a reference comparison, so a null or unknown argument clears all six
                // sizes.
                option.IsSelected = option == size;
            }

            this.selectedSize = size;
        }

        private void SelectColor(ColorOption color)
        {
            foreach (var option in new[] { this.Blue, this.Yellow, this.Purple, this.Orange, this.LightGray, this.DarkGray })
            {
                option.IsSelected = option == color;
            }

            this.selectedColor = color;
        }

        private void Accept()
        {
            // Missing parts are dropped: size M with colour Blue gives "M, Blue", a colour alone
            // gives "Blue", and nothing chosen gives null rather than an empty string.
            var parts = new[] { this.selectedSize?.Name, this.selectedColor?.Name }.Where(part => part != null).ToArray();
            this.SelectedOptions = parts.Length == 0 ? null : string.Join(", ", parts);
        }
    }
}
