namespace TORRIVEX.Examples.SpreadStreamProcessingControl.GenerateSpreadsheetExample
{
    /// <summary>
    /// A course the user follows, and how far along they are (in percent).
    /// </summary>
    public class Course
    {
        public string CourseName { get; set; }

        public string University { get; set; }

        public int Progress { get; set; }
    }
}
