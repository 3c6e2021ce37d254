/*
 * Loads the app's catalogue of controls and their examples once, on first access, by deserializing
 * an embedded JSON resource. The list is then kept for every later read, and FindControl searches
 * it by Name.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace TORRIVEX.Models
{
    /// <summary>
    /// The controls and examples of the app, read from Resources/Catalogue.json.
    /// </summary>
    public static class Catalogue
    {
        private static List<Control> controls;

        /// <summary>
        /// The first read runs Load and stores the result, and later reads reuse the stored list.
        /// </summary>
        public static IReadOnlyList<Control> Controls => controls ?? (controls = Load());

        /// <summary>
        /// Returns null when no control has that exact, case-sensitive Name.
        /// </summary>
        public static Control FindControl(string name) => Controls.FirstOrDefault(c => c.Name == name);

        private static List<Control> Load()
        {
            var assembly = typeof(Catalogue).Assembly;
            // Single throws unless exactly one embedded resource name ends with "Catalogue.json".
            var resource = assembly.GetManifestResourceNames().Single(n => n.EndsWith("Catalogue.json"));
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(resource)))
            {
                return JsonConvert.DeserializeObject<List<Control>>(reader.ReadToEnd());
            }
        }
    }
}
