// Stand-in for the controls' library (which cannot be had): a part of a control that shows items
// the control picks (suggestions, tokens) through a template, as the control's drop-down or token
// strip would. A tap on an item is handed back to the control. It draws nothing.
using System;
using System.Collections;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class StandInItems : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(StandInItems));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(StandInItems));

        public static readonly BindableProperty DisplayMemberPathProperty =
            BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(StandInItems));

        private readonly Action<object> tapped;

        public StandInItems(Action<object> tapped)
        {
            this.tapped = tapped;
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)this.GetValue(ItemsSourceProperty); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)this.GetValue(ItemTemplateProperty); }
            set { this.SetValue(ItemTemplateProperty, value); }
        }

        public string DisplayMemberPath
        {
            get { return (string)this.GetValue(DisplayMemberPathProperty); }
            set { this.SetValue(DisplayMemberPathProperty, value); }
        }

        /// <summary>
        /// The items select nothing themselves; the control decides what a tap does.
        /// </summary>
        public string SelectionMode => "None";

        public void TapItem(object item)
        {
            this.tapped?.Invoke(item);
        }

        /// <summary>
        /// The text of an item read through a property path, as the control shows it.
        /// </summary>
        public static string TextOf(object item, string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                foreach (var step in path.Split('.'))
                {
                    item = item?.GetType().GetProperty(step)?.GetValue(item);
                }
            }

            return item?.ToString() ?? string.Empty;
        }
    }
}
