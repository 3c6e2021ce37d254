/*
 * Finds TrueType files in common font folders and serves PDFsharp one face per style, whatever
 * family is asked for. The constructor scans the folders once and fills the faces map.
 * ResolveTypeface turns the bold and italic flags into one of its four keys, and GetFont reads the
 * file stored under the face name it is given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;
using Telerik.Windows.Documents.Extensibility;

namespace TORRIVEX.Examples.WordsProcessingControl.NumberingFieldsExample
{
    /// <summary>
    /// The fonts that a PDF export draws text with: the device's own TrueType fonts, a sans-serif
    /// face in regular, bold, italic and bold italic whatever family the document names.
    /// </summary>
    public class FontsProvider : FontsProviderBase, IFontResolver
    {
        private static readonly string[] FontFolders = { "/usr/share/fonts", "/system/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) };

        private readonly Dictionary<string, string> faces = new Dictionary<string, string>();

        public FontsProvider()
        {
            // Missing folders and an empty special-folder path are skipped; the rest are searched,
            // with all their subfolders, for .ttf files.
            var files = FontFolders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f))
                .SelectMany(f => Directory.EnumerateFiles(f, "*.ttf", SearchOption.AllDirectories))
                .ToList();
            // Names are tried in order, and the first one found in any folder wins; file names are
            // compared without regard to case.
            string Find(params string[] names) =>
                names.Select(n => files.FirstOrDefault(f => string.Equals(Path.GetFileName(f), n, StringComparison.OrdinalIgnoreCase)))
                    .FirstOrDefault(f => f != null);

            // Regular falls back to any font found and is null when none is; Bold and Italic fall
            // back to Regular, and BoldItalic to Bold.
            var regular = Find("DejaVuSans.ttf", "Roboto-Regular.ttf", "arial.ttf", "LiberationSans-Regular.ttf") ?? files.FirstOrDefault();
            this.faces["Regular"] = regular;
            this.faces["Bold"] = Find("DejaVuSans-Bold.ttf", "Roboto-Bold.ttf", "arialbd.ttf", "LiberationSans-Bold.ttf") ?? regular;
            this.faces["Italic"] = Find("DejaVuSans-Oblique.ttf", "Roboto-Italic.ttf", "ariali.ttf", "LiberationSans-Italic.ttf") ?? regular;
            this.faces["BoldItalic"] = Find("DejaVuSans-BoldOblique.ttf", "Roboto-BoldItalic.ttf", "arialbi.ttf", "LiberationSans-BoldItalic.ttf") ?? this.faces["Bold"];
        }

        /// <summary>
        /// Hands PDFsharp this provider, unless it already has a resolver.
        /// </summary>
        public static void Register()
        {
            if (GlobalFontSettings.FontResolver == null)
            {
                // The provider held by FixedExtensibilityManager is used when it also implements
                // IFontResolver; otherwise a new instance scans the folders.
                GlobalFontSettings.FontResolver = FixedExtensibilityManager.FontsProvider as IFontResolver ?? new FontsProvider();
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            // familyName is not read. Bold alone gives "Bold" and both flags give "BoldItalic";
            // when no file was found for that face, the method returns null.
            var face = isBold && isItalic ? "BoldItalic" : isBold ? "Bold" : isItalic ? "Italic" : "Regular";
            return this.faces[face] == null ? null : new FontResolverInfo(face);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(this.faces[faceName]);
        }
    }
}
