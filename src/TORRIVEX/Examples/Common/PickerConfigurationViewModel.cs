/*
 * Holds the choices and current values for a picker popup's settings. Fixed option lists (colours,
 * button texts, font sizes, font attributes) feed the settings controls. Each chosen value is a
 * property whose setter goes through ViewModelBase.UpdateValue, so a bound picker hears about a
 * change only when the value really differs. The constructor builds the option lists first and
 * then seeds the text and size fields from them, while every colour field starts at the first
 * shared colour entry. When this is an example's view model, ViewModelBase gives the same instance
 * to the settings page, so an edit there reaches the example's picker.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace TORRIVEX.Examples.Common
{
    /// <summary>
    /// The settings of a picker's popup that TORRIVEX.Views.Common.PickerConfigurationMenuView edits
    /// and the configuration examples' pickers bind to.
    /// </summary>
    public class PickerConfigurationViewModel : ViewModelBase
    {
        /// <summary>
        /// One static list is shared by every instance and by all eight colour-list properties. Its
        /// first entry, "Default", carries Color.Default, which the colour fields start at.
        /// </summary>
        private static readonly List<PickerColor> Colors = new List<PickerColor>
        {
            new PickerColor("Default", Color.Default),
            new PickerColor("White", Color.White),
            new PickerColor("Black", Color.Black),
            new PickerColor("Gray", Color.FromHex("#919191")),
            new PickerColor("Blue", Color.FromHex("#007AFF")),
            new PickerColor("Green", Color.FromHex("#3CB735")),
            new PickerColor("Orange", Color.FromHex("#FFAC3E")),
            new PickerColor("Red", Color.FromHex("#B73562"))
        };

        /// <summary>
        /// The header starts visible; looping and the looping picker start off.
        /// </summary>
        private bool isHeaderVisible = true;
        private bool isLooping;
        /// <summary>
        /// Only a derived class can switch this on, through the protected setter.
        /// </summary>
        private bool isLoopingPickerVisible;
        /// <summary>
        /// Each colour field starts at the same PickerColor instance as the list's first entry.
        /// PickerColor does not override Equals, so UpdateValue compares by reference. Picking
        /// "Default" again from the list therefore counts as no change.
        /// </summary>
        private PickerColor popupHeaderBackgroundColor = Colors[0];
        private PickerColor popupHeaderFontColor = Colors[0];
        /// <summary>
        /// Left null here and filled by the constructor from the option lists.
        /// </summary>
        private string confirmationButtonText;
        private string cancellationButtonText;
        private PickerColor selectedItemFontColor = Colors[0];
        private double selectedItemFontSize;
        /// <summary>
        /// Both attribute fields start at the enum's zero value, FontAttributes.None, which is the
        /// first entry of ItemFontAttributes.
        /// </summary>
        private FontAttributes selectedItemFontAttribute;
        private PickerColor selectedItemBackgroundColor = Colors[0];
        private PickerColor spinnerItemFontColor = Colors[0];
        private double spinnerItemFontSize;
        private FontAttributes spinnerItemFontAttribute;
        private PickerColor spinnerItemBackgroundColor = Colors[0];
        private PickerColor confirmationButtonBackgroundColor = Colors[0];
        private PickerColor cancellationButtonBackgroundColor = Colors[0];

        public PickerConfigurationViewModel()
        {
            this.ConfirmationButtonTexts = new List<string> { "OK", "Done", "Accept", "Set" };
            this.CancellationButtonTexts = new List<string> { "Cancel", "Close", "Back" };
            this.SelectedItemFontSizes = new List<double> { 14, 16, 18, 20, 24 };
            // Both properties point at one list instance, so changing one list also changes the
            // other.
            this.SpinnerItemFontSizes = this.SelectedItemFontSizes;
            this.ItemFontAttributes = new List<FontAttributes> { FontAttributes.None, FontAttributes.Bold, FontAttributes.Italic };
            this.confirmationButtonText = this.ConfirmationButtonTexts[0];
            this.cancellationButtonText = this.CancellationButtonTexts[0];
            // Index 2 of { 14, 16, 18, 20, 24 } gives a selected-item size of 18.
            this.selectedItemFontSize = this.SelectedItemFontSizes[2];
            // Index 1 of the shared list gives a spinner-item size of 16.
            this.spinnerItemFontSize = this.SpinnerItemFontSizes[1];
        }

        /// <summary>
        /// These eight properties return the same static list, so each settings control offers
        /// identical colours.
        /// </summary>
        public List<PickerColor> PopupHeaderBackgroundColors => Colors;

        public List<PickerColor> PopupHeaderFontColors => Colors;

        public List<PickerColor> SelectedItemFontColors => Colors;

        public List<PickerColor> SelectedItemBackgroundColors => Colors;

        public List<PickerColor> SpinnerItemFontColors => Colors;

        public List<PickerColor> SpinnerItemBackgroundColors => Colors;

        public List<PickerColor> ConfirmationButtonBackgroundColors => Colors;

        public List<PickerColor> CancellationButtonBackgroundColors => Colors;

        public List<string> ConfirmationButtonTexts { get; }

        public List<string> CancellationButtonTexts { get; }

        public List<double> SelectedItemFontSizes { get; }

        public List<double> SpinnerItemFontSizes { get; }

        public List<FontAttributes> ItemFontAttributes { get; }

        /// <summary>
        /// Each setter stores the value and raises PropertyChanged with the property's name only
        /// when it differs from the stored one.
        /// </summary>
        public bool IsHeaderVisible
        {
            get { return this.isHeaderVisible; }
            set { this.UpdateValue(ref this.isHeaderVisible, value); }
        }

        public bool IsLooping
        {
            get { return this.isLooping; }
            set { this.UpdateValue(ref this.isLooping, value); }
        }

        public bool IsLoopingPickerVisible
        {
            get { return this.isLoopingPickerVisible; }
            // The setter is protected, so settings views can read this but cannot set it.
            protected set { this.UpdateValue(ref this.isLoopingPickerVisible, value); }
        }

        /// <summary>
        /// A bound PickerColor converts implicitly to Color, and a null one becomes Color.Default.
        /// </summary>
        public PickerColor PopupHeaderBackgroundColor
        {
            get { return this.popupHeaderBackgroundColor; }
            set { this.UpdateValue(ref this.popupHeaderBackgroundColor, value); }
        }

        public PickerColor PopupHeaderFontColor
        {
            get { return this.popupHeaderFontColor; }
            set { this.UpdateValue(ref this.popupHeaderFontColor, value); }
        }

        public string ConfirmationButtonText
        {
            get { return this.confirmationButtonText; }
            set { this.UpdateValue(ref this.confirmationButtonText, value); }
        }

        public string CancellationButtonText
        {
            get { return this.cancellationButtonText; }
            set { this.UpdateValue(ref this.cancellationButtonText, value); }
        }

        public PickerColor SelectedItemFontColor
        {
            get { return this.selectedItemFontColor; }
            set { this.UpdateValue(ref this.selectedItemFontColor, value); }
        }

        public double SelectedItemFontSize
        {
            get { return this.selectedItemFontSize; }
            set { this.UpdateValue(ref this.selectedItemFontSize, value); }
        }

        public FontAttributes SelectedItemFontAttribute
        {
            get { return this.selectedItemFontAttribute; }
            set { this.UpdateValue(ref this.selectedItemFontAttribute, value); }
        }

        public PickerColor SelectedItemBackgroundColor
        {
            get { return this.selectedItemBackgroundColor; }
            set { this.UpdateValue(ref this.selectedItemBackgroundColor, value); }
        }

        public PickerColor SpinnerItemFontColor
        {
            get { return this.spinnerItemFontColor; }
            set { this.UpdateValue(ref this.spinnerItemFontColor, value); }
        }

        public double SpinnerItemFontSize
        {
            get { return this.spinnerItemFontSize; }
            set { this.UpdateValue(ref this.spinnerItemFontSize, value); }
        }

        public FontAttributes SpinnerItemFontAttribute
        {
            get { return this.spinnerItemFontAttribute; }
            set { this.UpdateValue(ref this.spinnerItemFontAttribute, value); }
        }

        public PickerColor SpinnerItemBackgroundColor
        {
            get { return this.spinnerItemBackgroundColor; }
            set { this.UpdateValue(ref this.spinnerItemBackgroundColor, value); }
        }

        public PickerColor ConfirmationButtonBackgroundColor
        {
            get { return this.confirmationButtonBackgroundColor; }
            set { this.UpdateValue(ref this.confirmationButtonBackgroundColor, value); }
        }

        public PickerColor CancellationButtonBackgroundColor
        {
            get { return this.cancellationButtonBackgroundColor; }
            set { this.UpdateValue(ref this.cancellationButtonBackgroundColor, value); }
        }
    }
}
