/*
 * Backs the page that lists one control's examples. Choosing an item sets SelectedExample, which
 * starts navigation to that example and then clears the selection so the same item can be chosen
 * again. Message reports when the example could not be opened.
 */
using System.Collections.Generic;
using TORRIVEX.Models;
using static TORRIVEX.Utility;

namespace TORRIVEX.ViewModels
{
    /// <summary>
    /// The examples of one control.
    /// </summary>
    public class ExamplesViewModel : ViewModelBase
    {
        private Example selectedExample;
        private string message;

        public ExamplesViewModel(Control control)
        {
            this.Control = control;
            // Uses the control's DisplayName as the list page's title.
            this.Title = control.DisplayName;
        }

        public Control Control { get; }

        public IReadOnlyList<Example> Examples => this.Control.Examples;

        /// <summary>
        /// Set when the chosen example's folder is not in the build yet.
        /// </summary>
        public string Message
        {
            get { return this.message; }
            private set { this.UpdateValue(ref this.message, value); }
        }

        public Example SelectedExample
        {
            get { return this.selectedExample; }
            set
            {
                // The setter opens an example only on a real change to a non-null value, so the
                // reset to null inside Open does not start it again.
                if (this.UpdateValue(ref this.selectedExample, value) && value != null)
                {
                    this.Open(value);
                }
            }
        }

        private async void Open(Example example)
        {
            // The selection is cleared before awaiting, so the list shows nothing selected while
            // the example opens.
            this.SelectedExample = null;
            var opened = await Navigation.NavigateToExampleAsync(this.Control, example);
            // A success clears any earlier message. A failure names the example, for example
            // "Gauge is not in this build yet." for DisplayName "Gauge".
            this.Message = opened ? null : $"{example.DisplayName} is not in this build yet.";
        }
    }
}
