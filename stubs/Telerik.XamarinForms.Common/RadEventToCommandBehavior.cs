// Stand-in for the controls' library (which cannot be had): runs a command when the attached
// control raises the named event, the event's arguments passed through EventArgsConverter.
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
    public class RadEventToCommandBehavior : Behavior<View>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(RadEventToCommandBehavior));

        private View associatedObject;
        private EventInfo eventInfo;
        private Delegate handler;

        public string EventName { get; set; }

        public ICommand Command
        {
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }

        public IValueConverter EventArgsConverter { get; set; }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            this.associatedObject = bindable;
            this.BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += this.OnAssociatedBindingContextChanged;

            this.eventInfo = bindable.GetType().GetRuntimeEvent(this.EventName);
            if (this.eventInfo == null)
            {
                throw new ArgumentException($"{bindable.GetType().Name} has no event named {this.EventName}.");
            }

            var method = typeof(RadEventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(this.OnEvent));
            this.handler = method.CreateDelegate(this.eventInfo.EventHandlerType, this);
            this.eventInfo.AddEventHandler(bindable, this.handler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            this.eventInfo?.RemoveEventHandler(bindable, this.handler);
            bindable.BindingContextChanged -= this.OnAssociatedBindingContextChanged;
            this.associatedObject = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnAssociatedBindingContextChanged(object sender, EventArgs e)
        {
            this.BindingContext = this.associatedObject.BindingContext;
        }

        private void OnEvent(object sender, object eventArgs)
        {
            var parameter = this.EventArgsConverter != null
                ? this.EventArgsConverter.Convert(eventArgs, typeof(object), null, null)
                : eventArgs;
            if (this.Command != null && this.Command.CanExecute(parameter))
            {
                this.Command.Execute(parameter);
            }
        }
    }
}
