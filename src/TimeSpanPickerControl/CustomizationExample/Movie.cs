using System;

namespace TORRIVEX.Examples.TimeSpanPickerControl.CustomizationExample
{
    /// <summary>
    /// A screening of today's cinema program.
    /// </summary>
    public class Movie
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public TimeSpan StartTime { get; set; }

        public bool IsLastItem { get; set; }
    }
}
