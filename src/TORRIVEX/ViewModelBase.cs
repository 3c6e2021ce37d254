using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using static TORRIVEX.Utility;

namespace TORRIVEX
{
    /// <summary>
    /// Base of every view model. An example's view model is also the BindingContext of the
    /// example page, so it carries what the page's app bar and side drawer bind to.
    /// </summary>
    public class ViewModelBase : INotifyPropertyChanged
    {
        private string title;
        private bool isSideDrawerOpen;
        private bool isPopupHintOpen;

        public ViewModelBase()
        {
            this.AppBarLeftButtonCommand = new Command(async () => await Navigation.NavigateBackAsync());
            this.AppBarRightButtonCommand = new Command(() => this.IsSideDrawerOpen = !this.IsSideDrawerOpen);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Title
        {
            get { return this.title; }
            set { this.UpdateValue(ref this.title, value); }
        }

        public bool IsSideDrawerOpen
        {
            get { return this.isSideDrawerOpen; }
            set { this.UpdateValue(ref this.isSideDrawerOpen, value); }
        }

        public bool IsPopupHintOpen
        {
            get { return this.isPopupHintOpen; }
            set { this.UpdateValue(ref this.isPopupHintOpen, value); }
        }

        public ICommand AppBarLeftButtonCommand { get; protected set; }

        public ICommand AppBarRightButtonCommand { get; protected set; }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool UpdateValue<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            this.OnPropertyChanged(propertyName);
            return true;
        }
    }
}
