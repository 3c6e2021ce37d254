/*
 * Writes a fixed sample document and lets the user replace text in a fresh copy of it, saving the
 * result as a second file. The replace command checks the input, builds one Regex from the search
 * text and the three switches, runs it over every Text element of the body, then saves the edited
 * bytes. It never reads a file the user chose, only the sample that CreateSample rebuilds on each
 * run.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Input;
using DocumentFormat.OpenXml.Wordprocessing;
using Xamarin.Forms;

namespace TORRIVEX.Examples.WordsProcessingControl.FindAndReplaceExample
{
    public class FindAndReplaceViewModel : ViewModelBase
    {
        private static readonly string[] Sample =
        {
            "The fast runner",
            "A fast car and a fast boat raced along the coast. Fast is what they wanted to be.",
            "The runner was steadfast: he ran fast every morning, and his time was 12 minutes for 3 km.",
            "Breakfast came after the run."
        };

        private bool matchCase;
        private bool matchWholeWord;
        private bool useRegex;

        public FindAndReplaceViewModel()
        {
            this.GenerateSampleCommand = new Command(async () =>
                await WordsFiles.SaveAndOpenAsync(CreateSample(), "SampleDocument", "docx"));
            this.ReplaceAndSaveCommand = new Command(async () =>
            {
                if (string.IsNullOrEmpty(this.FindWhat))
                {
                    await Application.Current.MainPage.DisplayAlert("Replace and Save", "Enter the text to be found.", "OK");
                    return;
                }

                Regex regex;
                try
                {
                    // Without UseRegex the search text is escaped, so "3 km." finds exactly those
                    // characters, and its dot matches only a dot.
                    var pattern = this.UseRegex ? this.FindWhat : Regex.Escape(this.FindWhat);
                    // The non-capturing group keeps an alternation such as a|b inside the word
                    // bounds. With "fast", whole word on and case ignored, the sample's "fast" and
                    // "Fast" match, but "steadfast" and "Breakfast" do not.
                    regex = new Regex(this.MatchWholeWord ? $@"\b(?:{pattern})\b" : pattern, this.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
                }
                catch (ArgumentException e)
                {
                    // An invalid pattern makes the Regex constructor throw ArgumentException; the
                    // message is shown and nothing is saved.
                    await Application.Current.MainPage.DisplayAlert("Replace and Save", "The pattern is not valid: " + e.Message, "OK");
                    return;
                }

                // In a .NET replacement string $ starts a substitution, so plain text has it
                // doubled: "$5" becomes "$$5" and is written as "$5". A regex replacement keeps $1
                // and the like as group references.
                var replacement = this.UseRegex ? this.ReplaceWith ?? "" : (this.ReplaceWith ?? "").Replace("$", "$$");
                using (var stream = new MemoryStream())
                {
                    var sample = CreateSample();
                    stream.Write(sample, 0, sample.Length);
                    using (var document = WordsFiles.Edit(stream))
                    {
                        // Each Text element is searched on its own, so a match must lie within one
                        // element's text to be replaced.
                        foreach (var text in document.MainDocumentPart.Document.Body.Descendants<Text>())
                        {
                            text.Text = regex.Replace(text.Text, replacement);
                        }
                    }

                    // The bytes are taken only after the using block has disposed the edited
                    // document.
                    await WordsFiles.SaveAndOpenAsync(stream.ToArray(), "SampleDocument_Replaced", "docx");
                }
            });
        }

        public ICommand GenerateSampleCommand { get; }

        public ICommand ReplaceAndSaveCommand { get; }

        public string FindWhat { get; set; }

        public string ReplaceWith { get; set; }

        public bool MatchCase
        {
            get { return this.matchCase; }
            set { this.UpdateValue(ref this.matchCase, value); }
        }

        public bool MatchWholeWord
        {
            get { return this.matchWholeWord; }
            set { this.UpdateValue(ref this.matchWholeWord, value); }
        }

        public bool UseRegex
        {
            get { return this.useRegex; }
            set { this.UpdateValue(ref this.useRegex, value); }
        }

        private static byte[] CreateSample()
        {
            return WordsFiles.CreateDocument(body =>
            {
                for (var i = 0; i < Sample.Length; i++)
                {
                    body.Append(WordsFiles.Paragraph(Sample[i], i == 0 ? "Heading1" : null));
                }
            });
        }
    }
}
