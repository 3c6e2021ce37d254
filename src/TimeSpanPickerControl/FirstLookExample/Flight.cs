using System;

namespace TORRIVEX.Examples.TimeSpanPickerControl.FirstLookExample
{
    /// <summary>
    /// A flight from Sofia to Kathmandu and how long it takes.
    /// </summary>
    public class Flight
    {
        public TimeSpan Duration { get; set; }
    }
}
