using System;
using System.Collections.Generic;

namespace TORRIVEX.Examples.CalendarControl.SchedulingUICustomizationExample
{
    /// <summary>
    /// What the customised dialog's combo boxes offer: locations, alerts and priorities.
    /// </summary>
    public class SourceProvider
    {
        /// <summary>
        /// The one provider that the appointments and the dialog's lists both take their items
        /// from, so an appointment's location is one of the listed rows.
        /// </summary>
        public static SourceProvider Shared { get; } = new SourceProvider();

        public List<Location> Locations { get; } = new List<Location>
        {
            new Location { FullName = "Conference Room 1" },
            new Location { FullName = "Conference Room 2" },
            new Location { FullName = "Main Hall" },
            new Location { FullName = "Online Meeting" }
        };

        public List<TimeSpan> Alerts { get; } = new List<TimeSpan>
        {
            TimeSpan.Zero,
            TimeSpan.FromMinutes(15),
            TimeSpan.FromHours(1),
            TimeSpan.FromDays(1)
        };

        public List<Priority> Priorities { get; } = new List<Priority> { Priority.Low, Priority.Normal, Priority.High };
    }
}
