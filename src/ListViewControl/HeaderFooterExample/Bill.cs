namespace TORRIVEX.Examples.ListViewControl.HeaderFooterExample
{
    /// <summary>
    /// A subscription's bill; ticked (IsSelected) bills are paid together.
    /// </summary>
    public class Bill : ViewModelBase
    {
        private bool isSelected;

        public string Icon { get; set; }

        public string Name { get; set; }

        public string Company { get; set; }

        public double Amount { get; set; }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set { this.UpdateValue(ref this.isSelected, value); }
        }
    }
}
