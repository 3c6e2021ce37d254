// Stand-in for the controls' library (which cannot be had): where a layer reads a shapefile (.shp) or its attributes (.dbf) from.
using System;
using System.IO;
using System.Reflection;

namespace Telerik.XamarinForms.Map
{
    public class MapSource
    {
        private readonly Func<Stream> open;

        private MapSource(Func<Stream> open)
        {
            this.open = open;
        }

        /// <summary>
        /// The file embedded in the assembly under the resource name.
        /// </summary>
        public static MapSource FromResource(string resourceName, Assembly assembly)
        {
            return new MapSource(() => assembly.GetManifestResourceStream(resourceName) ?? throw new FileNotFoundException("No resource " + resourceName, resourceName));
        }

        public Stream Open()
        {
            return this.open();
        }
    }
}
