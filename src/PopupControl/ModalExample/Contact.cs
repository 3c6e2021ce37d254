namespace TORRIVEX.Examples.PopupControl.ModalExample
{
    /// <summary>
    /// One contact of the list: avatar, name and whether it is chosen for the invites.
    /// </summary>
    public class Contact : ViewModelBase
    {
        private bool isSelected;

        public string Image { get; set; }

        public string Name { get; set; }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set { this.UpdateValue(ref this.isSelected, value); }
        }
    }
}
