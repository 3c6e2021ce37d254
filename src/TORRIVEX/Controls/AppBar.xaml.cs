/*
 * Declares the bindable properties a page sets on its AppBar; the class holds no logic, and each
 * property only stores a value through GetValue and SetValue for the control's XAML content or a
 * binding to read. The defaults leave the title centred, both optional buttons visible, the middle
 * one enabled and the hint closed.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Controls
{
    /// <summary>
    /// The bar on top of the app's pages: a left (back) button, the title, a middle and a right
    /// button, and a hint under them while IsHintOpen.
    /// </summary>
    public partial class AppBar : ContentView
    {
        /// <summary>
        /// Null by default, like each text and command property below, so an unset button has no
        /// text and no command.
        /// </summary>
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(AppBar), null);

        /// <summary>
        /// Centre by default; a page sets Start or End to move the title aside.
        /// </summary>
        public static readonly BindableProperty TitleHorizontalOptionsProperty =
            BindableProperty.Create(nameof(TitleHorizontalOptions), typeof(LayoutOptions), typeof(AppBar), LayoutOptions.Center);

        public static readonly BindableProperty LeftButtonTextProperty =
            BindableProperty.Create(nameof(LeftButtonText), typeof(string), typeof(AppBar), null);

        public static readonly BindableProperty MiddleButtonTextProperty =
            BindableProperty.Create(nameof(MiddleButtonText), typeof(string), typeof(AppBar), null);

        public static readonly BindableProperty RightButtonTextProperty =
            BindableProperty.Create(nameof(RightButtonText), typeof(string), typeof(AppBar), null);

        /// <summary>
        /// Each command is stored as given; whether it can run is left to the command itself.
        /// </summary>
        public static readonly BindableProperty LeftButtonCommandProperty =
            BindableProperty.Create(nameof(LeftButtonCommand), typeof(ICommand), typeof(AppBar), null);

        public static readonly BindableProperty MiddleButtonCommandProperty =
            BindableProperty.Create(nameof(MiddleButtonCommand), typeof(ICommand), typeof(AppBar), null);

        public static readonly BindableProperty RightButtonCommandProperty =
            BindableProperty.Create(nameof(RightButtonCommand), typeof(ICommand), typeof(AppBar), null);

        /// <summary>
        /// Visible by default; a page with no middle action sets this to false. The left button has
        /// no such flag here, so it is always available to be shown.
        /// </summary>
        public static readonly BindableProperty IsMiddleButtonVisibleProperty =
            BindableProperty.Create(nameof(IsMiddleButtonVisible), typeof(bool), typeof(AppBar), true);

        public static readonly BindableProperty IsRightButtonVisibleProperty =
            BindableProperty.Create(nameof(IsRightButtonVisible), typeof(bool), typeof(AppBar), true);

        /// <summary>
        /// Only the middle button has an enabled flag; the left and right ones can be switched off
        /// only through their commands or visibility.
        /// </summary>
        public static readonly BindableProperty IsMiddleButtonEnabledProperty =
            BindableProperty.Create(nameof(IsMiddleButtonEnabled), typeof(bool), typeof(AppBar), true);

        /// <summary>
        /// Closed by default; set to true to show the hint under the bar.
        /// </summary>
        public static readonly BindableProperty IsHintOpenProperty =
            BindableProperty.Create(nameof(IsHintOpen), typeof(bool), typeof(AppBar), false);

        public AppBar()
        {
            // Builds the XAML half of this partial class, so it must run before the content is
            // used.
            InitializeComponent();
        }

        /// <summary>
        /// Bindings set the value through SetValue directly and skip these wrappers, so logic added
        /// to a setter would not run; put it in a propertyChanged callback on the BindableProperty
        /// instead.
        /// </summary>
        public string Title
        {
            get { return (string)this.GetValue(TitleProperty); }
            set { this.SetValue(TitleProperty, value); }
        }

        public LayoutOptions TitleHorizontalOptions
        {
            get { return (LayoutOptions)this.GetValue(TitleHorizontalOptionsProperty); }
            set { this.SetValue(TitleHorizontalOptionsProperty, value); }
        }

        public string LeftButtonText
        {
            get { return (string)this.GetValue(LeftButtonTextProperty); }
            set { this.SetValue(LeftButtonTextProperty, value); }
        }

        public string MiddleButtonText
        {
            get { return (string)this.GetValue(MiddleButtonTextProperty); }
            set { this.SetValue(MiddleButtonTextProperty, value); }
        }

        public string RightButtonText
        {
            get { return (string)this.GetValue(RightButtonTextProperty); }
            set { this.SetValue(RightButtonTextProperty, value); }
        }

        public ICommand LeftButtonCommand
        {
            get { return (ICommand)this.GetValue(LeftButtonCommandProperty); }
            set { this.SetValue(LeftButtonCommandProperty, value); }
        }

        public ICommand MiddleButtonCommand
        {
            get { return (ICommand)this.GetValue(MiddleButtonCommandProperty); }
            set { this.SetValue(MiddleButtonCommandProperty, value); }
        }

        public ICommand RightButtonCommand
        {
            get { return (ICommand)this.GetValue(RightButtonCommandProperty); }
            set { this.SetValue(RightButtonCommandProperty, value); }
        }


        public bool IsMiddleButtonVisible
        {
            get { return (bool)this.GetValue(IsMiddleButtonVisibleProperty); }
            set { this.SetValue(IsMiddleButtonVisibleProperty, value); }
        }

        public bool IsRightButtonVisible
        {
            get { return (bool)this.GetValue(IsRightButtonVisibleProperty); }
            set { this.SetValue(IsRightButtonVisibleProperty, value); }
        }

        public bool IsMiddleButtonEnabled
        {
            get { return (bool)this.GetValue(IsMiddleButtonEnabledProperty); }
            set { this.SetValue(IsMiddleButtonEnabledProperty, value); }
        }

        public bool IsHintOpen
        {
            get { return (bool)this.GetValue(IsHintOpenProperty); }
            set { this.SetValue(IsHintOpenProperty, value); }
        }
    }
}
