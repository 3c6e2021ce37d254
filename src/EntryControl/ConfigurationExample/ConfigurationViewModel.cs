/*
 * Turns the names chosen in three pickers into the keyboard, colour and font size an entry uses.
 * Each name property stores the name and, on a real change to a non-null name, works out the
 * matching value into a property with a private setter. Keyboards come from a fixed table, colours
 * from Xamarin's ColorTypeConverter, and sizes from its FontSizeConverter. The constructor assigns
 * the three defaults through the name properties, so the derived values exist before any binding
 * reads them.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace TORRIVEX.Examples.EntryControl.ConfigurationExample
{
    /// <summary>
    /// The keyboards, text colours and font sizes the pickers offer, by name, and the keyboard,
    /// colour and size each chosen name stands for, which the entry above them takes. A picker
    /// that loses its choice leaves the entry as it is.
    /// </summary>
    public class ConfigurationViewModel : ViewModelBase
    {
        /// <summary>
        /// Its keys are also the keyboard picker's list, so every name the picker offers has a
        /// keyboard here.
        /// </summary>
        private static readonly Dictionary<string, Keyboard> KeyboardsByName = new Dictionary<string, Keyboard>
        {
            { "Default", Keyboard.Default },
            { "Chat", Keyboard.Chat },
            { "Email", Keyboard.Email },
            { "Numeric", Keyboard.Numeric },
            { "Telephone", Keyboard.Telephone },
            { "Text", Keyboard.Text },
            { "Url", Keyboard.Url },
        };

        private string selectedKeyboardString;
        private string selectedColorString;
        private string selectedNamedSize;
        private Keyboard selectedKeyboard;
        private Color selectedTextColor;
        private double selectedFontSize;

        public ConfigurationViewModel()
        {
            // Built from the keys, so the picker and the lookup cannot drift apart.
            this.Keyboards = new List<string>(KeyboardsByName.Keys);
            this.TextColors = new List<string> { "Black", "Gray", "Red", "Green", "Blue", "Orange" };
            this.FontSizes = new List<string> { "Default", "Micro", "Small", "Medium", "Large" };
            // Assigning through the properties, not the fields, runs the conversions. With field
            // assignments, SelectedKeyboard would stay null and SelectedFontSize 0.
            this.SelectedKeyboardString = "Default";
            this.SelectedColorString = "Black";
            this.SelectedNamedSize = "Default";
        }

        public List<string> Keyboards { get; }

        public List<string> TextColors { get; }

        public List<string> FontSizes { get; }

        public string SelectedKeyboardString
        {
            get
            {
                return this.selectedKeyboardString;
            }
            set
            {
                // UpdateValue reports no change when the same name is picked again, so the lookup
                // runs only for a new name. A name missing from KeyboardsByName would throw
                // KeyNotFoundException.
                if (this.UpdateValue(ref this.selectedKeyboardString, value) && value != null)
                {
                    this.SelectedKeyboard = KeyboardsByName[value];
                }
            }
        }

        public string SelectedColorString
        {
            get
            {
                return this.selectedColorString;
            }
            set
            {
                if (this.UpdateValue(ref this.selectedColorString, value) && value != null)
                {
                    // ColorTypeConverter accepts named colours such as "Red" as well as hex
                    // strings like "#FF0000". Each TextColors entry is a named colour, and the
                    // boxed Color it returns is unboxed by the cast.
                    this.SelectedTextColor = (Color)new ColorTypeConverter().ConvertFromInvariantString(value);
                }
            }
        }

        public string SelectedNamedSize
        {
            get
            {
                return this.selectedNamedSize;
            }
            set
            {
                if (this.UpdateValue(ref this.selectedNamedSize, value) && value != null)
                {
                    // FontSizeConverter turns a named size such as "Medium" into the platform's
                    // size for that name, and a plain number such as "20" into 20.
                    this.SelectedFontSize = (double)new FontSizeConverter().ConvertFromInvariantString(value);
                }
            }
        }

        public Keyboard SelectedKeyboard
        {
            get { return this.selectedKeyboard; }
            // Set only from SelectedKeyboardString, so the name and keyboard stay paired.
            private set { this.UpdateValue(ref this.selectedKeyboard, value); }
        }

        public Color SelectedTextColor
        {
            get { return this.selectedTextColor; }
            private set { this.UpdateValue(ref this.selectedTextColor, value); }
        }

        public double SelectedFontSize
        {
            get { return this.selectedFontSize; }
            private set { this.UpdateValue(ref this.selectedFontSize, value); }
        }
    }
}
