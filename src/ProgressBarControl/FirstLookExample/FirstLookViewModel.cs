using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace TORRIVEX.Examples.ProgressBarControl.FirstLookExample
{
    /// <summary>
    /// A simulated order: placing it walks the bar through its stages to 100%, with the status and
    /// picture of each stage; the button waits until the order is done, then offers another.
    /// </summary>
    public class FirstLookViewModel : ViewModelBase
    {
        /// <summary>
        /// Stages play in array order with rising Progress. Each stage's status and picture show as
        /// the bar moves to its value, and the last stage must reach 100.
        /// </summary>
        private static readonly (double Progress, string Status, string Image)[] Stages =
        {
            (25, "Your order is placed.", "ProgressBar_OrderPlaced.png"),
            (50, "Your order is being prepared.", "ProgressBar_OrderPrepared.png"),
            (75, "Your order is on its way.", "ProgressBar_OrderOnTheWay.png"),
            (100, "Your order is delivered. Enjoy!", "ProgressBar_OrderDelivered.png"),
        };

        private readonly Command placeOrderCommand;
        private string orderImage = "ProgressBar_Order.png";
        private string statusText = "Your basket is ready.";
        private double orderProgress;
        private string placeOrderButtonText = "Place order";
        private bool isOrdering;

        public FirstLookViewModel()
        {
            // The can-execute check reads isOrdering, so the button's enabled state changes only
            // when ChangeCanExecute is raised after the flag is set.
            this.placeOrderCommand = new Command(async () => await this.PlaceOrderAsync(), () => !this.isOrdering);
        }

        public string OrderImage
        {
            get { return this.orderImage; }
            set { this.UpdateValue(ref this.orderImage, value); }
        }

        public string StatusText
        {
            get { return this.statusText; }
            set { this.UpdateValue(ref this.statusText, value); }
        }

        public double OrderProgress
        {
            get { return this.orderProgress; }
            set { this.UpdateValue(ref this.orderProgress, value); }
        }

        /// <summary>
        /// How long, in milliseconds, the bar takes to reach a stage; the next stage follows then.
        /// </summary>
        public int AnimationDuration => 500;

        public string PlaceOrderButtonText
        {
            get { return this.placeOrderButtonText; }
            set { this.UpdateValue(ref this.placeOrderButtonText, value); }
        }

        public ICommand PlaceOrderCommand => this.placeOrderCommand;

        private async Task PlaceOrderAsync()
        {
            // Setting the flag and raising ChangeCanExecute before the first await disables the
            // button, so a tap during the stages cannot start a second, interleaved run.
            this.isOrdering = true;
            this.placeOrderCommand.ChangeCanExecute();
            // Reset to 0 so an "Order again" run animates from the start rather than staying at
            // 100.
            this.OrderProgress = 0;
            foreach (var stage in Stages)
            {
                this.OrderProgress = stage.Progress;
                this.StatusText = stage.Status;
                this.OrderImage = stage.Image;
                // Each of the four stages waits 500 ms, so a whole run takes about 2 s before the
                // button comes back.
                await Task.Delay(this.AnimationDuration);
            }

            this.PlaceOrderButtonText = "Order again";
            // Clear the flag before raising ChangeCanExecute, because the check reads it.
            this.isOrdering = false;
            this.placeOrderCommand.ChangeCanExecute();
        }
    }
}
