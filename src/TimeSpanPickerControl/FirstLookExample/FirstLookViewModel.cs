/*
 * Filters four sample flights by the longest flight time chosen in the picker. ShowFlightsCommand
 * refills the bound Flights collection in place. It then switches the page between three mutually
 * exclusive states: the intro info, the list and the empty notice.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.TimeSpanPickerControl.FirstLookExample
{
    public class FirstLookViewModel : ViewModelBase
    {
        private readonly List<Flight> allFlights;
        private TimeSpan? flightDuration;
        private bool isFlightInfoVisible = true;
        private bool isFlightListVisible;
        private bool isFlightEmptyVisible;

        public FirstLookViewModel()
        {
            this.allFlights = new List<Flight>
            {
                new Flight { Duration = new TimeSpan(0, 14, 35, 0) },
                new Flight { Duration = new TimeSpan(0, 19, 10, 0) },
                new Flight { Duration = new TimeSpan(1, 2, 40, 0) },
                new Flight { Duration = new TimeSpan(1, 11, 5, 0) }
            };
            // Three days; this is also the bound used when no duration has been chosen.
            this.MaximumFlightTime = new TimeSpan(3, 0, 0, 0);
            this.Flights = new ObservableCollection<Flight>();
            this.ShowFlightsCommand = new Command(this.ShowFlights);
        }

        public TimeSpan? FlightDuration
        {
            get { return this.flightDuration; }
            set { this.UpdateValue(ref this.flightDuration, value); }
        }

        public TimeSpan MaximumFlightTime { get; }

        public bool IsFlightInfoVisible
        {
            get { return this.isFlightInfoVisible; }
            private set { this.UpdateValue(ref this.isFlightInfoVisible, value); }
        }

        public bool IsFlightListVisible
        {
            get { return this.isFlightListVisible; }
            private set { this.UpdateValue(ref this.isFlightListVisible, value); }
        }

        public bool IsFlightEmptyVisible
        {
            get { return this.isFlightEmptyVisible; }
            private set { this.UpdateValue(ref this.isFlightEmptyVisible, value); }
        }

        public ObservableCollection<Flight> Flights { get; }

        public ICommand ShowFlightsCommand { get; }

        private void ShowFlights()
        {
            // With nothing chosen, every flight passes. Choosing one day keeps the 14:35 and 19:10
            // flights, since 1 day 2:40 is longer, and the bound itself is inclusive.
            var longest = this.FlightDuration ?? this.MaximumFlightTime;
            // The same collection is cleared and refilled, because Flights has no setter and the
            // view stays bound to this one instance.
            this.Flights.Clear();
            foreach (var flight in this.allFlights.Where(f => f.Duration <= longest))
            {
                this.Flights.Add(flight);
            }

            // Nothing here sets the info back to visible, so it stays hidden after the first
            // search.
            this.IsFlightInfoVisible = false;
            this.IsFlightListVisible = this.Flights.Count > 0;
            this.IsFlightEmptyVisible = this.Flights.Count == 0;
        }
    }
}
