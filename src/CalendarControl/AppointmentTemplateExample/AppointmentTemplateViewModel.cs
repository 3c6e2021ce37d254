/*
 * Supplies two view-mode tiles, Day and MultiDay, the tile currently chosen, and sample
 * appointments for today and tomorrow. Each sample is set up to hit a different branch of the
 * appointment template selector: a picture on the left, a picture on the right, an icon, or text
 * only. SelectedMode changes through UpdateValue, and the view's ViewChanged handler also sets it
 * when the calendar switches mode by itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
    /// <summary>
    /// Appointments with pictures, icons or text only, and the day and multi-day tiles; the
    /// selected tile is the calendar's view mode.
    /// </summary>
    public class AppointmentTemplateViewModel : ViewModelBase
    {
        private CalendarViewModeItem selectedMode;

        public AppointmentTemplateViewModel()
        {
            this.CalendarViewModes = new List<CalendarViewModeItem>
            {
                new CalendarViewModeItem { Text = "\u25A1", CalendarMode = CalendarViewMode.Day },
                new CalendarViewModeItem { Text = "\u25A5", CalendarMode = CalendarViewMode.MultiDay }
            };
            // Nothing is bound during construction, so the field is set directly without a change
            // notification; the first tile, Day, is the starting mode.
            this.selectedMode = this.CalendarViewModes[0];

            var today = DateTime.Today;
            var blue = Color.FromHex("#3F74D3");
            // The string Source values convert implicitly to file image sources. Breakfast has a
            // Source and the default ImageAlignment, Start, so it gets the left-aligned template,
            // while Tennis sets End for the right-aligned one. The two items with IconSource get
            // the icon template, and the remaining one falls through to the plain template.
            this.Appointments = new ObservableCollection<CustomAppointment>
            {
                new CustomAppointment { Title = "Breakfast with Sam", Detail = "Cafe on the corner", StartDate = today.AddHours(8), EndDate = today.AddHours(9), Source = "breakfast.png", TitleTextColor = Color.Black, DetailTextColor = Color.Gray },
                new CustomAppointment { Title = "Tennis", Detail = "Court 3, bring the new racket", StartDate = today.AddHours(10), EndDate = today.AddHours(11.5), Source = "tennis.png", ImageAlignment = LayoutAlignment.End, TitleTextColor = Color.Black, DetailTextColor = Color.Gray },
                new CustomAppointment { Title = "Flight to Oslo", Detail = "Terminal 2, gate B12", StartDate = today.AddHours(13), EndDate = today.AddHours(15), IconSource = "\u2708", TitleTextColor = blue, DetailTextColor = blue },
                new CustomAppointment { Title = "Call Mom", Detail = "Her birthday plans", StartDate = today.AddHours(18), EndDate = today.AddHours(18.5), TitleTextColor = Color.Black, DetailTextColor = Color.Gray },
                new CustomAppointment { Title = "Museum Visit", Detail = "Modern art exhibition", StartDate = today.AddDays(1).AddHours(11), EndDate = today.AddDays(1).AddHours(13), IconSource = "\u265C", TitleTextColor = blue, DetailTextColor = blue }
            };
        }

        public ObservableCollection<CustomAppointment> Appointments { get; }

        public List<CalendarViewModeItem> CalendarViewModes { get; }

        public CalendarViewModeItem SelectedMode
        {
            get { return this.selectedMode; }
            set { this.UpdateValue(ref this.selectedMode, value); }
        }
    }
}
