using System.Windows.Input;
using Telerik.XamarinForms.DataControls;
using Telerik.XamarinForms.DataControls.ListView;
using Xamarin.Forms;

namespace TORRIVEX.Examples.PopupControl.ModalExample
{
    /// <summary>
    /// Runs its command with the tapped item of the list it is attached to; it binds against the
    /// list's binding context.
    /// </summary>
    public class ListViewItemTappedBehavior : Behavior<RadListView>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(ListViewItemTappedBehavior));

        public ICommand Command
        {
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }

        protected override void OnAttachedTo(RadListView bindable)
        {
            base.OnAttachedTo(bindable);
            this.BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += this.OnListBindingContextChanged;
            bindable.ItemTapped += this.OnItemTapped;
        }

        protected override void OnDetachingFrom(RadListView bindable)
        {
            bindable.BindingContextChanged -= this.OnListBindingContextChanged;
            bindable.ItemTapped -= this.OnItemTapped;
            base.OnDetachingFrom(bindable);
        }

        private void OnListBindingContextChanged(object sender, System.EventArgs e)
        {
            this.BindingContext = ((BindableObject)sender).BindingContext;
        }

        private void OnItemTapped(object sender, ItemTapEventArgs e)
        {
            if (this.Command != null && this.Command.CanExecute(e.Item))
            {
                this.Command.Execute(e.Item);
            }
        }
    }
}
