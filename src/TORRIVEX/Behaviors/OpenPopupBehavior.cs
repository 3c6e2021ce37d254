/*
 * Keeps a two-way bool in step with a Telerik picker's popup: setting IsPickerOpened to true opens
 * the popup, and the picker closing writes false back. OnAttachedTo stores the picker, copies its
 * BindingContext and subscribes to two of its events, and OnDetachingFrom removes both handlers.
 * Update runs on every change of the flag and once on attach, so a value bound before attach still
 * opens the popup.
 */
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace TORRIVEX.Behaviors
{
    /// <summary>
    /// Opens the picker's popup when IsPickerOpened turns true, and turns it false again when the
    /// popup closes. Binds against the picker's BindingContext.
    /// </summary>
    public class OpenPopupBehavior : Behavior<RadPickerBase>
    {
        /// <summary>
        /// TwoWay by default, so the false written on close reaches the bound source without the
        /// binding having to ask for it.
        /// </summary>
        public static readonly BindableProperty IsPickerOpenedProperty =
            BindableProperty.Create(nameof(IsPickerOpened), typeof(bool), typeof(OpenPopupBehavior), false, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((OpenPopupBehavior)b).Update());

        private RadPickerBase picker;

        public bool IsPickerOpened
        {
            get { return (bool)this.GetValue(IsPickerOpenedProperty); }
            set { this.SetValue(IsPickerOpenedProperty, value); }
        }

        protected override void OnAttachedTo(RadPickerBase bindable)
        {
            base.OnAttachedTo(bindable);
            this.picker = bindable;
            // The behavior's own bindings resolve against this copy, which is refreshed on every
            // later change of the picker's context.
            this.BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += this.OnPickerBindingContextChanged;
            bindable.PropertyChanged += this.OnPickerPropertyChanged;
            this.Update();
        }

        protected override void OnDetachingFrom(RadPickerBase bindable)
        {
            bindable.BindingContextChanged -= this.OnPickerBindingContextChanged;
            bindable.PropertyChanged -= this.OnPickerPropertyChanged;
            // Cleared so a later flag change reaches Update with no picker and does nothing.
            this.picker = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnPickerBindingContextChanged(object sender, System.EventArgs e)
        {
            this.BindingContext = this.picker.BindingContext;
        }

        private void OnPickerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a close is mirrored; opening the popup by tapping the picker doesn't set the
            // flag to true.
            if (e.PropertyName == RadPickerBase.IsOpenProperty.PropertyName && !this.picker.IsOpen)
            {
                this.IsPickerOpened = false;
            }
        }

        private void Update()
        {
            // False never closes the popup; only the picker itself does that.
            if (this.picker != null && this.IsPickerOpened)
            {
                this.picker.IsOpen = true;
            }
        }
    }
}
