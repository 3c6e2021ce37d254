/*
 * Produces one document holding a thank-you letter per recipient, filled in from a template of
 * MERGEFIELD fields. The command builds the template once. For each recipient it deep-clones every
 * template paragraph, has Fill swap the fields for that recipient's values, and appends the
 * result, with a page break between letters. The template itself is never changed, so each
 * recipient starts from the same unfilled fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Xamarin.Forms;

namespace TORRIVEX.Examples.WordsProcessingControl.MailMergeExample
{
    public class MailMergeViewModel : ViewModelBase
    {
        /// <summary>
        /// The keys must match the field names used in CreateTemplate; a field whose name is
        /// missing here stays in the letter unfilled.
        /// </summary>
        private static readonly Dictionary<string, string>[] Recipients =
        {
            new Dictionary<string, string> { ["FirstName"] = "Anna", ["LastName"] = "Smith", ["City"] = "Boston", ["Product"] = "Coffee Maker" },
            new Dictionary<string, string> { ["FirstName"] = "Peter", ["LastName"] = "Brown", ["City"] = "Denver", ["Product"] = "Tea Set" }
        };

        private string selectedExportFormat;

        public MailMergeViewModel()
        {
            this.ExportFormats = WordsFiles.ExportFormats;
            this.selectedExportFormat = this.ExportFormats[0];
            this.MailMergeCommand = new Command(async () =>
            {
                var template = CreateTemplate();
                var merged = WordsFiles.CreateDocument(body =>
                {
                    for (var i = 0; i < Recipients.Length; i++)
                    {
                        // A break goes before every letter but the first: two recipients give one
                        // break and two letters.
                        if (i > 0)
                        {
                            body.Append(WordsFiles.PageBreak());
                        }

                        foreach (var element in template)
                        {
                            // The clone gives each recipient fresh elements, since an OpenXml
                            // element already in a tree cannot be appended to another parent.
                            body.Append(Fill(element.CloneNode(true), Recipients[i]));
                        }
                    }
                });
                await WordsFiles.SaveAndOpenAsync(merged, "MailMerge", this.SelectedExportFormat);
            });
        }

        public IList<string> ExportFormats { get; }

        public string SelectedExportFormat
        {
            get { return this.selectedExportFormat; }
            set { this.UpdateValue(ref this.selectedExportFormat, value); }
        }

        public ICommand MailMergeCommand { get; }

        /// <summary>
        /// The e-mail template: paragraphs with MERGEFIELD fields for the recipient's data.
        /// </summary>
        private static List<OpenXmlElement> CreateTemplate()
        {
            // Each part must be a string or a Field. A string becomes a run that keeps its spaces,
            // as in "Dear ". A Field becomes a SimpleField with the code " MERGEFIELD FirstName ",
            // which shows «FirstName».
            Paragraph Line(params object[] parts) => new Paragraph(parts.Select(p => p is string text
                ? (OpenXmlElement)new Run(new Text(text) { Space = SpaceProcessingModeValues.Preserve })
                : new SimpleField(new Run(new Text("«" + p + "»"))) { Instruction = " MERGEFIELD " + ((Field)p).Name + " " }));

            return new List<OpenXmlElement>
            {
                Line("Dear ", new Field("FirstName"), " ", new Field("LastName"), ","),
                Line("Thank you for buying the ", new Field("Product"), " in our store in ", new Field("City"), "."),
                Line("As a regular customer you get 10% off your next order."),
                Line("Kind regards,"),
                Line("The Sales Team")
            };
        }

        /// <summary>
        /// Replaces each MERGEFIELD of the element with the recipient's value.
        /// </summary>
        private static OpenXmlElement Fill(OpenXmlElement element, Dictionary<string, string> recipient)
        {
            // ToList snapshots the fields first, because the loop removes them from the tree.
            foreach (var field in element.Descendants<SimpleField>().ToList())
            {
                // Splitting on spaces with empty entries dropped turns " MERGEFIELD City " into
                // MERGEFIELD and City; a code of any other shape is left as it is.
                var parts = field.Instruction.Value.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2 && parts[0] == "MERGEFIELD" && recipient.TryGetValue(parts[1], out var value))
                {
                    // The value's run is inserted before the field is removed, so it takes the
                    // field's place in the paragraph.
                    field.InsertBeforeSelf(new Run(new Text(value) { Space = SpaceProcessingModeValues.Preserve }));
                    field.Remove();
                }
            }

            return element;
        }

        private class Field
        {
            public Field(string name)
            {
                this.Name = name;
            }

            public string Name { get; }

            /// <summary>
            /// Returns the bare name, which the template shows as the field's placeholder text.
            /// </summary>
            public override string ToString() => this.Name;
        }
    }
}
