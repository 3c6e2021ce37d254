using System;

namespace TORRIVEX.Examples.ShadowControl.IntegrationExample
{
    /// <summary>
    /// One task card: its badge colour and letters, title, subtitle and date.
    /// </summary>
    public class TaskItem
    {
        public String Color { get; set; }
        public String Abbreviation { get; set; }
        public String Title { get; set; }
        public String Subtitle { get; set; }
        public String Date { get; set; }
    }
}
