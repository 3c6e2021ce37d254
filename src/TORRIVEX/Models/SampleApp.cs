namespace TORRIVEX.Models
{
    /// <summary>
    /// An app built with the controls, and where the phone's store offers it.
    /// </summary>
    public class SampleApp
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string StoreLink { get; set; }

        public override string ToString() => this.Name;
    }
}
