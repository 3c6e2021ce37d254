// Stand-in for the controls' library (which cannot be had): how a picker's popup looks (its header,
// its accept and cancel buttons) and what it runs when the user accepts or cancels.
using System.Windows.Input;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public class PickerPopupSelectorSettings : BindableObject
    {
        public static readonly BindableProperty HeaderLabelTextProperty =
            BindableProperty.Create(nameof(HeaderLabelText), typeof(string), typeof(PickerPopupSelectorSettings));

        public static readonly BindableProperty IsHeaderVisibleProperty =
            BindableProperty.Create(nameof(IsHeaderVisible), typeof(bool), typeof(PickerPopupSelectorSettings), true);

        public static readonly BindableProperty AcceptButtonTextProperty =
            BindableProperty.Create(nameof(AcceptButtonText), typeof(string), typeof(PickerPopupSelectorSettings), "OK");

        public static readonly BindableProperty CancelButtonTextProperty =
            BindableProperty.Create(nameof(CancelButtonText), typeof(string), typeof(PickerPopupSelectorSettings), "Cancel");

        public static readonly BindableProperty HeaderLabelStyleProperty =
            BindableProperty.Create(nameof(HeaderLabelStyle), typeof(Style), typeof(PickerPopupSelectorSettings));

        public static readonly BindableProperty HeaderStyleProperty =
            BindableProperty.Create(nameof(HeaderStyle), typeof(Style), typeof(PickerPopupSelectorSettings));

        public static readonly BindableProperty AcceptButtonStyleProperty =
            BindableProperty.Create(nameof(AcceptButtonStyle), typeof(Style), typeof(PickerPopupSelectorSettings));

        public static readonly BindableProperty CancelButtonStyleProperty =
            BindableProperty.Create(nameof(CancelButtonStyle), typeof(Style), typeof(PickerPopupSelectorSettings));

        public static readonly BindableProperty PopupViewStyleProperty =
            BindableProperty.Create(nameof(PopupViewStyle), typeof(Style), typeof(PickerPopupSelectorSettings));

        public static readonly BindableProperty HeaderTemplateProperty =
            BindableProperty.Create(nameof(HeaderTemplate), typeof(DataTemplate), typeof(PickerPopupSelectorSettings));

        public static readonly BindableProperty FooterTemplateProperty =
            BindableProperty.Create(nameof(FooterTemplate), typeof(ControlTemplate), typeof(PickerPopupSelectorSettings));

        public static readonly BindableProperty AcceptCommandProperty =
            BindableProperty.Create(nameof(AcceptCommand), typeof(ICommand), typeof(PickerPopupSelectorSettings));

        public static readonly BindableProperty CancelCommandProperty =
            BindableProperty.Create(nameof(CancelCommand), typeof(ICommand), typeof(PickerPopupSelectorSettings));

        public string HeaderLabelText
        {
            get { return (string)this.GetValue(HeaderLabelTextProperty); }
            set { this.SetValue(HeaderLabelTextProperty, value); }
        }

        public bool IsHeaderVisible
        {
            get { return (bool)this.GetValue(IsHeaderVisibleProperty); }
            set { this.SetValue(IsHeaderVisibleProperty, value); }
        }

        public string AcceptButtonText
        {
            get { return (string)this.GetValue(AcceptButtonTextProperty); }
            set { this.SetValue(AcceptButtonTextProperty, value); }
        }

        public string CancelButtonText
        {
            get { return (string)this.GetValue(CancelButtonTextProperty); }
            set { this.SetValue(CancelButtonTextProperty, value); }
        }

        public Style HeaderLabelStyle
        {
            get { return (Style)this.GetValue(HeaderLabelStyleProperty); }
            set { this.SetValue(HeaderLabelStyleProperty, value); }
        }

        public Style HeaderStyle
        {
            get { return (Style)this.GetValue(HeaderStyleProperty); }
            set { this.SetValue(HeaderStyleProperty, value); }
        }

        public Style AcceptButtonStyle
        {
            get { return (Style)this.GetValue(AcceptButtonStyleProperty); }
            set { this.SetValue(AcceptButtonStyleProperty, value); }
        }

        public Style CancelButtonStyle
        {
            get { return (Style)this.GetValue(CancelButtonStyleProperty); }
            set { this.SetValue(CancelButtonStyleProperty, value); }
        }

        public Style PopupViewStyle
        {
            get { return (Style)this.GetValue(PopupViewStyleProperty); }
            set { this.SetValue(PopupViewStyleProperty, value); }
        }

        public DataTemplate HeaderTemplate
        {
            get { return (DataTemplate)this.GetValue(HeaderTemplateProperty); }
            set { this.SetValue(HeaderTemplateProperty, value); }
        }

        public ControlTemplate FooterTemplate
        {
            get { return (ControlTemplate)this.GetValue(FooterTemplateProperty); }
            set { this.SetValue(FooterTemplateProperty, value); }
        }

        public ICommand AcceptCommand
        {
            get { return (ICommand)this.GetValue(AcceptCommandProperty); }
            set { this.SetValue(AcceptCommandProperty, value); }
        }

        public ICommand CancelCommand
        {
            get { return (ICommand)this.GetValue(CancelCommandProperty); }
            set { this.SetValue(CancelCommandProperty, value); }
        }
    }
}
