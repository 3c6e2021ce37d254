// Stand-in for the controls' library (which cannot be had): a collection that, when the grid asks
// for more, runs its loader away from the main thread and appends what it returns.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Telerik.XamarinForms.DataGrid
{
    public class LoadOnDemandCollection<T> : ObservableCollection<T>, ILoadOnDemandCollection
    {
        private readonly Func<CancellationToken, IEnumerable<T>> loader;
        private bool isLoading;

        public LoadOnDemandCollection(Func<CancellationToken, IEnumerable<T>> loader)
        {
            this.loader = loader;
        }

        public bool IsLoading
        {
            get { return this.isLoading; }
            private set
            {
                this.isLoading = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.IsLoading)));
            }
        }

        public void LoadMore()
        {
            if (this.IsLoading)
            {
                return;
            }

            this.IsLoading = true;
            Task.Run(() => this.loader(CancellationToken.None)).ContinueWith(task => Device.BeginInvokeOnMainThread(() =>
            {
                if (task.Status == TaskStatus.RanToCompletion && task.Result != null)
                {
                    foreach (var item in task.Result)
                    {
                        this.Add(item);
                    }
                }

                this.IsLoading = false;
            }));
        }
    }

    public interface ILoadOnDemandCollection
    {
        bool IsLoading { get; }

        void LoadMore();
    }
}
