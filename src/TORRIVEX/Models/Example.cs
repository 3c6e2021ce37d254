using System;

namespace TORRIVEX.Models
{
    /// <summary>
    /// One example of a control: its folder is src/&lt;Control&gt;Control/&lt;Name&gt;Example, its view
    /// &lt;Name&gt;View and its view model &lt;Name&gt;ViewModel, unless View or ViewModel names another
    /// class of that folder's namespace.
    /// </summary>
    public class Example
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string View { get; set; }
        public string ViewModel { get; set; }

        public string Namespace(Control control) => $"TORRIVEX.Examples.{control.Name}Control.{this.Name}Example";

        public Type ViewType(Control control) => FindType(this.Namespace(control), this.View ?? this.Name + "View");

        public Type ViewModelType(Control control) => FindType(this.Namespace(control), this.ViewModel ?? this.Name + "ViewModel");

        public override string ToString() => this.DisplayName;

        private static Type FindType(string ns, string name) => typeof(Example).Assembly.GetType(ns + "." + name);
    }
}
