using System;
using System.Linq;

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

        /// <summary>
        /// The full name of the example's settings view, where it is not &lt;Control&gt;ConfigurationView,
        /// &lt;Name&gt;ConfigurationView or ConfigurationView (other than the view) in the example's folder.
        /// </summary>
        public string Configuration { get; set; }

        public string Namespace(Control control) => $"TORRIVEX.Examples.{control.Name}Control.{this.Name}Example";

        public Type ViewType(Control control) => FindType(this.Namespace(control), this.View ?? this.Name + "View");

        public Type ViewModelType(Control control) => FindType(this.Namespace(control), this.ViewModel ?? this.Name + "ViewModel");

        public Type ConfigurationType(Control control)
        {
            if (this.Configuration != null)
            {
                return typeof(Example).Assembly.GetType(this.Configuration);
            }

            var ns = this.Namespace(control);
            return new[] { control.Name + "ConfigurationView", this.Name + "ConfigurationView", "ConfigurationView" }
                .Select(name => FindType(ns, name))
                .FirstOrDefault(type => type != null && type != this.ViewType(control));
        }

        public override string ToString() => this.DisplayName;

        private static Type FindType(string ns, string name) => typeof(Example).Assembly.GetType(ns + "." + name);
    }
}
