using System.Collections.Generic;

namespace TORRIVEX.Models
{
    /// <summary>
    /// One control of the catalogue: its folder is src/&lt;Name&gt;Control.
    /// </summary>
    public class Control
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public List<Example> Examples { get; set; } = new List<Example>();

        public override string ToString() => this.DisplayName;
    }
}
