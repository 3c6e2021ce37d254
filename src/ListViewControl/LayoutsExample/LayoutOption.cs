namespace TORRIVEX.Examples.ListViewControl.LayoutsExample
{
    /// <summary>
    /// A layout the recipes can be shown in: "Linear" (one column) or "Grid" (two columns).
    /// </summary>
    public class LayoutOption
    {
        public string Image { get; set; }

        public string Type { get; set; }

        public override string ToString() => this.Type;
    }
}
