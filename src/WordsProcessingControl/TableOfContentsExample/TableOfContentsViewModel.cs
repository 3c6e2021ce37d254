/*
 * Keeps a sample legal document as bytes and lets the user add a table of contents at its start or
 * a table of authorities at its end, then export it. The document field is the shared state:
 * LoadSample replaces it, and each insert command rebuilds it through Update. ExportCommand saves
 * whatever it holds. The inserts write TOC and TOA fields whose results are computed here from the
 * body's headings, captions, TC and TA fields. Page numbers come from WordsFiles.Pages run on the
 * rebuilt bytes.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Xamarin.Forms;

namespace TORRIVEX.Examples.WordsProcessingControl.TableOfContentsExample
{
    public class TableOfContentsViewModel : ViewModelBase
    {
        private static readonly string[] Categories = { "Cases", "Statutes", "Other Authorities", "Rules", "Treatises", "Regulations", "Constitutional Provisions" };

        /// <summary>
        /// Holds the current .docx bytes; every change replaces the whole array.
        /// </summary>
        private byte[] document;
        private string fileName;
        private bool includeHeadings = true;
        private bool includeTcFields = true;
        private bool includeCaptions;
        private bool includeCategoryHeader = true;
        /// <summary>
        /// Levels are kept as text and parsed by the commands. "2" lists Heading1 and Heading2, and
        /// TC level "1" lists only TC fields marked \l 1.
        /// </summary>
        private string headingLevel = "2";
        private string tcLevel = "1";
        /// <summary>
        /// LoadSample writes this label into the captions, and the TOC matches caption text against
        /// it. A label changed after loading finds none of the loaded captions until the sample is
        /// reloaded.
        /// </summary>
        private string caption = "Figure";
        private string categoryLevel = "1";

        public TableOfContentsViewModel()
        {
            this.ExportFormats = WordsFiles.ExportFormats;
            this.LoadSampleCommand = new Command(() => this.LoadSample());
            this.InsertAndUpdateTocFieldsCommand = new Command(async () =>
            {
                // Both levels must parse and be at least 1; there is no upper bound.
                if (!int.TryParse(this.HeadingLevel, out var headings) || !int.TryParse(this.TcLevel, out var tc) || headings < 1 || tc < 1)
                {
                    await Application.Current.MainPage.DisplayAlert("Insert TOC", "The heading and TC field levels are whole numbers from 1.", "OK");
                    return;
                }

                this.InsertTableOfContents(headings, tc);
                await Application.Current.MainPage.DisplayAlert("Insert TOC", "The table of contents is inserted at the start of the document.", "OK");
            });
            this.InsertAndUpdateToaFieldsCommand = new Command(async () =>
            {
                // The category indexes Categories from 1, so only 1 to 7 names a category.
                if (!int.TryParse(this.CategoryLevel, out var category) || category < 1 || category > Categories.Length)
                {
                    await Application.Current.MainPage.DisplayAlert("Insert TOA", $"The TA field level is a category from 1 to {Categories.Length}.", "OK");
                    return;
                }

                this.InsertTableOfAuthorities(category);
                await Application.Current.MainPage.DisplayAlert("Insert TOA", "The table of authorities is inserted at the end of the document.", "OK");
            });
            this.ExportCommand = new Command(async () =>
                await WordsFiles.SaveAndOpenAsync(this.document, Path.GetFileNameWithoutExtension(this.FileName), this.SelectedExportFormat));
            // Loading here gives the commands a document before the user does anything.
            this.LoadSample();
        }

        public string FileName
        {
            get { return this.fileName; }
            set { this.UpdateValue(ref this.fileName, value); }
        }

        public bool IncludeHeadings
        {
            get { return this.includeHeadings; }
            set { this.UpdateValue(ref this.includeHeadings, value); }
        }

        public bool IncludeTcFields
        {
            get { return this.includeTcFields; }
            set { this.UpdateValue(ref this.includeTcFields, value); }
        }

        public bool IncludeCaptions
        {
            get { return this.includeCaptions; }
            set { this.UpdateValue(ref this.includeCaptions, value); }
        }

        public bool IncludeCategoryHeader
        {
            get { return this.includeCategoryHeader; }
            set { this.UpdateValue(ref this.includeCategoryHeader, value); }
        }

        public string HeadingLevel
        {
            get { return this.headingLevel; }
            set { this.UpdateValue(ref this.headingLevel, value); }
        }

        public string TcLevel
        {
            get { return this.tcLevel; }
            set { this.UpdateValue(ref this.tcLevel, value); }
        }

        public string Caption
        {
            get { return this.caption; }
            set { this.UpdateValue(ref this.caption, value); }
        }

        public string CategoryLevel
        {
            get { return this.categoryLevel; }
            set { this.UpdateValue(ref this.categoryLevel, value); }
        }

        public IList<string> ExportFormats { get; }

        public string SelectedExportFormat { get; set; }

        public ICommand LoadSampleCommand { get; }

        public ICommand InsertAndUpdateTocFieldsCommand { get; }

        public ICommand InsertAndUpdateToaFieldsCommand { get; }

        public ICommand ExportCommand { get; }

        /// <summary>
        /// Only fields directly in the paragraph count, and the type must be followed by a space,
        /// so "TC" matches a TC field but not a TOC one.
        /// </summary>
        private static SimpleField FieldOf(Paragraph paragraph, string type) =>
            paragraph.Elements<SimpleField>().FirstOrDefault(f => f.Instruction.Value.TrimStart().StartsWith(type + " "));

        private static string Switch(SimpleField field, char name)
        {
            // The value is either a quoted string or the next run of non-space characters. For a
            // TA code ending in \c 1, Switch(field, 'c') gives "1"; a missing switch gives null.
            var match = Regex.Match(field.Instruction.Value, @"\\" + name + @"\s+(""(?<v>[^""]*)""|(?<v>\S+))");
            return match.Success ? match.Groups["v"].Value : null;
        }

        /// <summary>
        /// This paragraph holds the field's begin marker, its code and the separator. The result
        /// paragraphs follow it, and FieldEnd's paragraph closes the field.
        /// </summary>
        private static Paragraph FieldStart(string instruction) => new Paragraph(
            new ParagraphProperties(new ParagraphStyleId { Val = "TOCHeading" }),
            new Run(new FieldChar { FieldCharType = FieldCharValues.Begin }),
            new Run(new FieldCode(" " + instruction + " ") { Space = SpaceProcessingModeValues.Preserve }),
            new Run(new FieldChar { FieldCharType = FieldCharValues.Separate }));

        /// <summary>
        /// Removes the paragraphs of an inserted field whose code starts so, from its start to its end.
        /// </summary>
        private static void RemoveField(Body body, string code)
        {
            var paragraphs = body.Elements<Paragraph>().ToList();
            // A space is added after the trimmed code before comparing, so "TOA \c 1 " matches
            // "TOA \c 1" and "TOA \c 1 \h" but not "TOA \c 12".
            var start = paragraphs.FindIndex(p => p.Descendants<FieldCode>().Any(f => (f.Text.Trim() + " ").StartsWith(code)));
            if (start < 0)
            {
                return;
            }

            // The end is the first paragraph from the start that holds an end marker. If there is
            // none, the count taken is zero or less and nothing is removed.
            var end = paragraphs.FindIndex(start, p => p.Descendants<FieldChar>().Any(c => c.FieldCharType.Value == FieldCharValues.End));
            // The range, from the begin paragraph through the end paragraph, is copied with ToList
            // before anything is removed.
            paragraphs.Skip(start).Take(end - start + 1).ToList().ForEach(p => p.Remove());
        }

        private static Paragraph FieldEnd() => new Paragraph(new Run(new FieldChar { FieldCharType = FieldCharValues.End }));

        private void LoadSample()
        {
            this.FileName = "TableOfContentsSample.docx";
            this.document = WordsFiles.CreateDocument(body =>
            {
                var chapters = new[] { "Introduction", "The Case", "The Ruling" };
                // Each chapter adds a Heading1, two Heading2 sections that each hold a Heading3
                // and six body paragraphs, and one caption. That is 18 paragraphs per chapter and
                // 54 in all, followed by three paragraphs carrying the TA and TC fields.
                for (var c = 0; c < chapters.Length; c++)
                {
                    body.Append(WordsFiles.Paragraph($"{c + 1}. {chapters[c]}", "Heading1"));
                    for (var s = 1; s <= 2; s++)
                    {
                        body.Append(WordsFiles.Paragraph($"{c + 1}.{s} Section {s} of {chapters[c]}", "Heading2"));
                        body.Append(WordsFiles.Paragraph($"{c + 1}.{s}.1 Details", "Heading3"));
                        for (var p = 0; p < 6; p++)
                        {
                            body.Append(WordsFiles.Paragraph("The parties met before the court to settle the matter of the contract. Each side set out its reading of the terms, and the court heard the witnesses of both."));
                        }
                    }

                    var figure = WordsFiles.Paragraph($"{this.Caption} ", "Caption");
                    // The SEQ field's shown result is the chapter number, so with the default
                    // label the captions read Figure 1 to Figure 3.
                    figure.Append(new SimpleField(new Run(new Text((c + 1).ToString(CultureInfo.InvariantCulture)))) { Instruction = $" SEQ {this.Caption} " });
                    figure.Append(new Run(new Text($": Timeline of {chapters[c]}") { Space = SpaceProcessingModeValues.Preserve }));
                    body.Append(figure);
                }

                var cited = WordsFiles.Paragraph("The court followed Smith v. Jones and the Contracts Act.");
                // The TA and TC fields have no child runs, so they add no visible text. Two
                // citations fall in category 1 and one in category 2.
                cited.Append(new SimpleField { Instruction = " TA \\l \"Smith v. Jones, 123 U.S. 456 (1990)\" \\s \"Smith v. Jones\" \\c 1 " });
                cited.Append(new SimpleField { Instruction = " TA \\l \"Contracts Act of 1950, 12 U.S.C. 34\" \\s \"Contracts Act\" \\c 2 " });
                body.Append(cited);
                var appendix = WordsFiles.Paragraph("The appendix lists the exhibits.");
                appendix.Append(new SimpleField { Instruction = " TC \"Appendix A: Exhibits\" \\l 1 " });
                body.Append(appendix);
                var note = WordsFiles.Paragraph("A note on the hearing of Brown v. Green.");
                // This entry is at level 2, so it is listed only when the TC level is 2 or more.
                note.Append(new SimpleField { Instruction = " TC \"Note on the hearing\" \\l 2 " });
                note.Append(new SimpleField { Instruction = " TA \\l \"Brown v. Green, 78 F.3d 90 (2001)\" \\s \"Brown v. Green\" \\c 1 " });
                body.Append(note);
            });
        }

        /// <summary>
        /// Puts a TOC field at the start, its result filled with the headings, TC fields and captions
        /// chosen, each with the page it is on.
        /// </summary>
        private void InsertTableOfContents(int headings, int tc)
        {
            // An earlier TOC is dropped first, so repeated inserts replace the table instead of
            // stacking.
            this.Update((body, pages) =>
            {
                RemoveField(body, "TOC ");
                var entries = new List<(int Level, string Text, Paragraph Source)>();
                foreach (var paragraph in body.Elements<Paragraph>())
                {
                    var style = paragraph.ParagraphProperties?.ParagraphStyleId?.Val?.Value ?? "";
                    var text = string.Concat(paragraph.Descendants<Text>().Select(t => t.Text));
                    var tcField = FieldOf(paragraph, "TC");
                    // "Heading2" yields level 2 from the text after "Heading". TOC1 and similar
                    // entry styles, TOCHeading and TOAHeading don't start with Heading and are
                    // skipped.
                    if (this.IncludeHeadings && style.StartsWith("Heading") && int.TryParse(style.Substring(7), out var level) && level <= headings)
                    {
                        entries.Add((level, text, paragraph));
                    }
                    else if (this.IncludeCaptions && style == "Caption" && text.StartsWith(this.Caption ?? ""))
                    {
                        // Captions are listed at level 1. A paragraph gives either a heading or a
                        // caption entry, but may add a TC entry as well.
                        entries.Add((1, text, paragraph));
                    }

                    if (this.IncludeTcFields && tcField != null)
                    {
                        var tcEntry = Regex.Match(tcField.Instruction.Value, "\"([^\"]*)\"").Groups[1].Value;
                        if ((int.TryParse(Switch(tcField, 'l'), out var tcEntryLevel) ? tcEntryLevel : 1) <= tc)
                        {
                            entries.Add((tcEntryLevel, tcEntry, paragraph));
                        }
                    }
                }

                // The field code states what the result holds: headings 2, TC level 1 and captions
                // off give TOC \o "1-2" \f \l 1-1.
                var instruction = $"TOC \\o \"1-{headings}\" \\f \\l 1-{tc}" + (this.IncludeCaptions ? $" \\c \"{this.Caption}\"" : "");
                var toc = new List<OpenXmlElement> { FieldStart(instruction), WordsFiles.Paragraph("Table of Contents", "TOCHeading") };
                // Each entry is indented two spaces per level below 1 and styled TOC plus its
                // level. pages returns a token that Update turns into the source paragraph's page.
                toc.AddRange(entries.Select(e => (OpenXmlElement)WordsFiles.Paragraph(new string(' ', 2 * (e.Level - 1)) + e.Text + " ...... " + pages(e.Source), "TOC" + e.Level)));
                toc.Add(FieldEnd());
                for (var i = 0; i < toc.Count; i++)
                {
                    // Inserting element i at index i keeps the list's order at the very start of
                    // the body.
                    body.InsertAt(toc[i], i);
                }
            });
        }

        /// <summary>
        /// Puts a TOA field at the end, its result filled with the citations of the category, each with
        /// the pages it is cited on.
        /// </summary>
        private void InsertTableOfAuthorities(int category)
        {
            this.Update((body, pages) =>
            {
                // Only TA fields directly in top-level paragraphs are read. They are grouped by
                // their \l long citation and sorted by it, so category 1 lists its two citations
                // in alphabetical order.
                var citations = body.Elements<Paragraph>()
                    .SelectMany(p => p.Elements<SimpleField>().Where(f => f.Instruction.Value.TrimStart().StartsWith("TA ")).Select(f => (Field: f, Paragraph: p)))
                    .Where(c => Switch(c.Field, 'c') == category.ToString(CultureInfo.InvariantCulture))
                    .GroupBy(c => Switch(c.Field, 'l'))
                    .OrderBy(g => g.Key)
                    .ToList();
                RemoveField(body, $"TOA \\c {category} ");
                // With IncludeCategoryHeader the code gets \h, and a heading with the category's
                // name follows, such as Statutes for category 2.
                var toa = new List<OpenXmlElement> { FieldStart($"TOA \\c {category}" + (this.IncludeCategoryHeader ? " \\h" : "")) };
                if (this.IncludeCategoryHeader)
                {
                    toa.Add(WordsFiles.Paragraph(Categories[category - 1], "TOAHeading"));
                }

                // Each line is the long citation, a leader, and the pages of the paragraphs that
                // cite it, joined by commas.
                toa.AddRange(citations.Select(g => (OpenXmlElement)WordsFiles.Paragraph(g.Key + " ...... " + string.Join(", ", g.Select(c => pages(c.Paragraph)).Distinct()), "TableofAuthorities")));
                toa.Add(FieldEnd());
                var section = body.GetFirstChild<SectionProperties>();
                // Every element goes just before the section properties, which must stay the
                // body's last child, so the table keeps its order at the end of the text.
                toa.ForEach(e => body.InsertBefore(e, section));
            });
        }

        /// <summary>
        /// Changes the body, then fills in the page numbers that change asked for (of the paragraphs it
        /// handed to pages): the change runs twice, first to lay out the document with the inserted
        /// entries, then with their pages.
        /// </summary>
        private void Update(System.Action<Body, System.Func<Paragraph, string>> change)
        {
            // Both passes start from the bytes as they were before the change, so the second pass
            // doesn't add a table on top of the first.
            var original = this.document;
            List<int> pages = null;
            for (var pass = 0; pass < 2; pass++)
            {
                using (var stream = new MemoryStream())
                {
                    stream.Write(original, 0, original.Length);
                    using (var editable = WordsFiles.Edit(stream))
                    {
                        var body = editable.MainDocumentPart.Document.Body;
                        var asked = new List<Paragraph>();
                        change(body, paragraph =>
                        {
                            asked.Add(paragraph);
                            return "\u0001" + (asked.Count - 1) + "\u0002";
                        });
                        var paragraphs = body.Elements<Paragraph>().ToList();
                        foreach (var text in body.Descendants<Text>().Where(t => t.Text.Contains("\u0001")))
                        {
                            // On the first pass pages is null and every token becomes 0. On the
                            // second, the token's paragraph is looked up among the top-level
                            // paragraphs, and its page is read from the list at that same
                            // position.
                            text.Text = Regex.Replace(text.Text, "\u0001(\\d+)\u0002", m =>
                                pages == null ? "0" : pages[paragraphs.IndexOf(asked[int.Parse(m.Groups[1].Value)])].ToString(CultureInfo.InvariantCulture));
                        }
                    }

                    this.document = stream.ToArray();
                }

                // These pages index the paragraphs of this pass's document, and the next pass
                // matches them by position. change must therefore build the same paragraphs on
                // both passes for the numbers to line up, and the first pass lets the count
                // include the inserted table itself.
                pages = WordsFiles.Pages(this.document);
            }
        }
    }
}
