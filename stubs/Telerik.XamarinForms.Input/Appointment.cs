// Stand-in for the controls' library (which cannot be had): an appointment of the calendar, with
// the members the app reads, binds and edits.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public interface IAppointment
    {
        string Title { get; set; }

        DateTime StartDate { get; set; }

        DateTime EndDate { get; set; }

        bool IsAllDay { get; set; }
    }

    public class Appointment : IAppointment, INotifyPropertyChanged
    {
        private string title;
        private string detail;
        private DateTime startDate;
        private DateTime endDate;
        private bool isAllDay;
        private Color color = Color.Default;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Title
        {
            get { return this.title; }
            set { this.Update(ref this.title, value); }
        }

        public string Detail
        {
            get { return this.detail; }
            set { this.Update(ref this.detail, value); }
        }

        public DateTime StartDate
        {
            get { return this.startDate; }
            set { this.Update(ref this.startDate, value); }
        }

        public DateTime EndDate
        {
            get { return this.endDate; }
            set { this.Update(ref this.endDate, value); }
        }

        public bool IsAllDay
        {
            get { return this.isAllDay; }
            set { this.Update(ref this.isAllDay, value); }
        }

        public Color Color
        {
            get { return this.color; }
            set { this.Update(ref this.color, value); }
        }

        public override string ToString() => this.Title;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Update<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                this.OnPropertyChanged(propertyName);
            }
        }
    }
}
