using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Primitives;

namespace TORRIVEX.Examples.PopupControl.ModalExample
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ModalView : ContentView
    {
		Xamarin.Forms.View popupContent;
        RadPopup popup;

        public ModalView ()
		{
			InitializeComponent ();
            
            // The handlers take the sending ModalViewModel; subscriptions are keyed to this view
            // and are never removed here; each view answers only its own view model, so an
            // earlier visit's view keeps out of the next visit's popup.
            MessagingCenter.Subscribe<ModalViewModel>(this, "ShowModal", viewModel => { if (viewModel == BindingContext) ShowModal(viewModel); });
            MessagingCenter.Subscribe<ModalViewModel>(this, "CloseModal", viewModel => { if (viewModel == BindingContext) CloseModal(viewModel); });
        }

		void ShowModal(ModalViewModel viewModel)
		{
            Page modalPageContainer = null;

			Element parent = this;
			// Walks up the visual tree to the nearest Page, which hosts the popup; a view not yet
			// attached to a page has no container, so nothing is shown.
			while (modalPageContainer == null && parent != null)
			{
				parent = parent.Parent;
				modalPageContainer = parent as Page;
			}

			if (modalPageContainer is null)
			{
				return;
			}

			// Content and popup are built once and reused, so repeated shows reopen the same
			// instance.
			if (popupContent is null)
            {
				popupContent = (Resources["PopupTemplate"] as ControlTemplate).CreateContent() as View;
				popupContent.BindingContextChanged += PopupContent_BindingContextChanged;
			}

			if (popup is null)
            {
				popup = new RadPopup();
                popup.Content = popupContent;
                popup.IsModal = true;
                // ARGB hex: 6F alpha over black dims the page behind the modal.
                popup.OutsideBackgroundColor = Color.FromHex("6F000000");
                popup.Placement = PlacementMode.Center;
                popup.AnimationType = PopupAnimationType.Zoom;
                RadPopup.SetPopup(modalPageContainer, popup);
			}

			// The popup's content binds to the view model that asked for it.
			popup.BindingContext = viewModel;
			popup.IsOpen = true;
		}

		void PopupContent_BindingContextChanged(object sender, EventArgs e)
		{
		}

		void CloseModal(ModalViewModel viewModel)
		{
            // Assumes ShowModal already created the popup; otherwise this throws.
            popup.IsOpen = false;
        }
	}
}
