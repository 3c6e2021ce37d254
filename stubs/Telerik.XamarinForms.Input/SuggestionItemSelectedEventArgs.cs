// Stand-in for the controls' library (which cannot be had): the suggestion a user chose.
using System;

namespace Telerik.XamarinForms.Input
{
    public class SuggestionItemSelectedEventArgs : EventArgs
    {
        public SuggestionItemSelectedEventArgs(object dataItem)
        {
            this.DataItem = dataItem;
        }

        public object DataItem { get; }
    }
}
