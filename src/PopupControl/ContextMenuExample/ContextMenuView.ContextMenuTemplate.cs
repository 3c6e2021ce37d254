/*
 * Builds a context menu in code: a blue vertical stack with five tappable rows, each pairing an
 * icon label with a caption. Each row's tap is bound by property path to a command on the menu's
 * binding context and passes a fixed message string as its parameter. Icon text and label styles
 * are looked up by key, first up the owning view's parent chain and then in the application
 * resources, so those lookups depend on where the owner sits in the tree when the menu is built.
 */
using Xamarin.Forms;

namespace TORRIVEX.Examples.PopupControl.ContextMenuExample
{
	public partial class ContextMenuView : ContentView
	{
        private sealed class ContextMenuTemplate
        {
            private readonly ContextMenuView owner;

            public ContextMenuTemplate(ContextMenuView owner)
            {
                this.owner = owner;
            }

            internal object LoadDataTemplate()
            {
                var menu = new StackLayout
                {
                    BackgroundColor = Color.FromRgb(24, 159, 204),
                    Padding = new Thickness(20, 20, 20, 4),
                    Spacing = 0
                };
                // The menu's own binding context becomes the object at this path of its inherited
                // context, so each row's command path resolves against it; for example "Rename"
                // binds to PopupViewModel.Rename.
                menu.SetBinding(BindableObject.BindingContextProperty, "Item.PopupViewModel");

                menu.Children.Add(this.CreateMenuItem("AddPeople", "Sharing permissions updated", "AddIcon", "Add People"));
                menu.Children.Add(this.CreateMenuItem("LinkShare", "Link shared", "LinkIcon", "Link Sharing"));
                menu.Children.Add(this.CreateMenuItem("CopyLink", "Link copied", "CopyIcon", "Copy Link"));
                menu.Children.Add(this.CreateMenuItem("Rename", "Shared resource renamed", "EditIcon", "Rename"));
                menu.Children.Add(this.CreateMenuItem("Remove", "Sharing permissions removed", "RecycleBinIcon", "Remove"));

                return menu;
            }

            /// <summary>
            /// Row tapping uses a recognizer on the horizontal stack rather than on either label,
            /// so a tap anywhere in the 35-unit-high row triggers the command.
            /// </summary>
            private View CreateMenuItem(string commandPath, string commandParameter, string iconKey, string text)
            {
                var item = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HeightRequest = 35
                };

                var tapRecognizer = new TapGestureRecognizer { CommandParameter = commandParameter };
                tapRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
                item.GestureRecognizers.Add(tapRecognizer);

                // A missing key yields null, which casts to a null text or style; a resource of
                // another type throws InvalidCastException.
                var icon = new Label
                {
                    Text = (string)this.FindResource(iconKey),
                    Style = (Style)this.FindResource("ContextMenuIconLabelStyle")
                };
                item.Children.Add(icon);

                var label = new Label
                {
                    Text = text,
                    Style = (Style)this.FindResource("ContextMenuItemLabelStyle")
                };
                item.Children.Add(label);

                return item;
            }

            private object FindResource(string key)
            {
                // The nearest element defining the key wins, so a parent's resource overrides one
                // at application level.
                for (Element element = this.owner; element != null; element = element.Parent)
                {
                    var visual = element as VisualElement;
                    object value;
                    if (visual != null && visual.Resources != null && visual.Resources.TryGetValue(key, out value))
                    {
                        return value;
                    }
                }

                object applicationValue;
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out applicationValue))
                {
                    return applicationValue;
                }

                // No match anywhere returns null rather than throwing.
                return null;
            }
        }
    }
}
