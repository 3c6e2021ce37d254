/*
 * Keeps the calendar reference, the handler that keeps the view model's selected tile in step with
 * the calendar's own view mode, and small loader classes. Each loader holds the owning view. When
 * asked, it builds a template through one of that view's Create... methods or properties and calls
 * CreateContent on it, so every call yields a new content object rather than a shared one.
 */
using System.Linq;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
    /// <summary>
    /// The calendar InitializeComponent builds, the view's reaction to the calendar changing its
    /// own view, and the loaders that make each template's content from the view's Create...
    /// methods.
    /// </summary>
    public partial class AppointmentTemplateView : ContentView
    {
        private RadCalendar calendar;

        /// <summary>
        /// The calendar can change its view by itself; the view-mode tiles follow it.
        /// </summary>
        private void Calendar_ViewChanged(object sender, CalendarViewChangedEventArgs e)
        {
            // Acts only when the binding context is this example's view model; with any other
            // context the event is ignored.
            if (this.BindingContext is AppointmentTemplateViewModel viewModel)
            {
                // Picks the tile whose mode equals the new mode. When no tile has it, for example
                // a mode other than Day or MultiDay, FirstOrDefault gives null and the current
                // tile is kept, so a missing match does not set SelectedMode to null.
                viewModel.SelectedMode = viewModel.CalendarViewModes.FirstOrDefault(m => m.CalendarMode == e.NewViewMode) ?? viewModel.SelectedMode;
            }
        }

        private sealed class LeftAlignImageTemplateLoader
        {
            internal object[] parentValues;
            internal AppointmentTemplateView root;

            /// <summary>
            /// The template is built anew on each call and its content returned, so two items do
            /// not share one view tree.
            /// </summary>
            internal object LoadDataTemplate() => this.root.CreateLeftAlignImageTemplate().CreateContent();
        }

        private sealed class RightAlignImageTemplateLoader
        {
            internal object[] parentValues;
            internal AppointmentTemplateView root;

            internal object LoadDataTemplate() => this.root.CreateRightAlignImageTemplate().CreateContent();
        }

        private sealed class DayAppointmentTemplateLoader
        {
            internal object[] parentValues;
            internal AppointmentTemplateView root;

            internal object LoadDataTemplate() => CreateDayAppointmentTemplate().CreateContent();
        }

        private sealed class DayIconTemplateLoader
        {
            internal object[] parentValues;
            internal AppointmentTemplateView root;

            internal object LoadDataTemplate() => this.root.CreateDayIconTemplate().CreateContent();
        }

        private sealed class MultiDayIconTemplateLoader
        {
            internal object[] parentValues;
            internal AppointmentTemplateView root;

            internal object LoadDataTemplate() => this.root.CreateMultiDayIconTemplate().CreateContent();
        }

        private sealed class MultiDayAppointmentTemplateLoader
        {
            internal object[] parentValues;
            internal AppointmentTemplateView root;

            internal object LoadDataTemplate() => this.root.MultiDayAppointmentTemplate.CreateContent();
        }

        private sealed class ViewModeItemTemplateLoader
        {
            internal object[] parentValues;
            internal AppointmentTemplateView root;

            internal object LoadDataTemplate() => this.root.LoadDataTemplate();
        }
    }
}
