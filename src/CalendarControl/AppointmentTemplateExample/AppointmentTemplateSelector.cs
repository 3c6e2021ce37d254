using Xamarin.Forms;

namespace TORRIVEX.Examples.CalendarControl.AppointmentTemplateExample
{
    /// <summary>
    /// Picks an appointment's template by what it carries: a picture (on the side its
    /// ImageAlignment names, where the selector has both), else an icon, else title and detail.
    /// </summary>
    public class AppointmentTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LeftAlingImageTemplate { get; set; }

        public DataTemplate RightAlignImageTemplate { get; set; }

        public DataTemplate ImageTemplate { get; set; }

        public DataTemplate IconTemplate { get; set; }

        public DataTemplate AppointmentTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var appointment = item as CustomAppointment;
            DataTemplate template = null;
            if (appointment?.Source != null)
            {
                template = (appointment.ImageAlignment == LayoutAlignment.End ? this.RightAlignImageTemplate : this.LeftAlingImageTemplate) ?? this.ImageTemplate;
            }
            else if (!string.IsNullOrEmpty(appointment?.IconSource))
            {
                template = this.IconTemplate;
            }

            return template ?? this.AppointmentTemplate;
        }
    }
}
