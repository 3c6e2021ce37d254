// Stand-in for the controls' library (which cannot be had): the app's command that the tree runs for
// one of its actions, with the node's context as parameter.
using System.Windows.Input;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataControls.TreeView.Commands
{
    public class TreeViewUserCommand : BindableObject
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TreeViewUserCommand));

        public TreeViewCommandId Id { get; set; }

        public ICommand Command
        {
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }
    }
}
