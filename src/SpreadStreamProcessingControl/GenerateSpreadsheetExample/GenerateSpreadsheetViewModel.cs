/*
 * Shows a list of courses and, on command, writes them to Courses.xlsx in the app's data folder
 * and opens it. WriteCourses builds the file with the Open XML SDK, streaming the worksheet's rows
 * through an OpenXmlWriter one after another and then adding the workbook part that names the
 * sheet; WriteRow turns one row's values into cells.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Input;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xamarin.Essentials;
using Xamarin.Forms;
using Cell = DocumentFormat.OpenXml.Spreadsheet.Cell;

namespace TORRIVEX.Examples.SpreadStreamProcessingControl.GenerateSpreadsheetExample
{
    public class GenerateSpreadsheetViewModel : ViewModelBase
    {
        public GenerateSpreadsheetViewModel()
        {
            this.Courses = new ObservableCollection<Course>
            {
                new Course { CourseName = "Machine Learning", University = "Stanford University", Progress = 75 },
                new Course { CourseName = "Introduction to Psychology", University = "Yale University", Progress = 40 },
                new Course { CourseName = "Financial Markets", University = "Yale University", Progress = 100 },
                new Course { CourseName = "Learning How to Learn", University = "UC San Diego", Progress = 60 },
                new Course { CourseName = "Algorithms, Part I", University = "Princeton University", Progress = 25 },
                new Course { CourseName = "The Science of Well-Being", University = "Yale University", Progress = 90 },
                new Course { CourseName = "Programming for Everybody", University = "University of Michigan", Progress = 10 }
            };
            this.GenerateSpreadsheetCommand = new Command(async () =>
            {
                var path = Path.Combine(FileSystem.AppDataDirectory, "Courses.xlsx");
                // The file is written again on every tap from the current list, so added or edited
                // courses appear in the next file.
                WriteCourses(this.Courses, path);
                await Launcher.OpenAsync(new OpenFileRequest(Path.GetFileName(path), new ReadOnlyFile(path)));
            });
        }

        public ObservableCollection<Course> Courses { get; }

        public ICommand GenerateSpreadsheetCommand { get; }

        /// <summary>
        /// Streams the courses row by row into the sheet, without building the sheet in memory.
        /// </summary>
        private static void WriteCourses(IEnumerable<Course> courses, string path)
        {
            using (var document = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var workbookPart = document.AddWorkbookPart();
                var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                using (var writer = OpenXmlWriter.Create(worksheetPart))
                {
                    // Start elements must be closed in reverse order: the two WriteEndElement
                    // calls below close SheetData, then Worksheet.
                    writer.WriteStartElement(new Worksheet());
                    writer.WriteStartElement(new SheetData());
                    WriteRow(writer, "Course", "University", "Progress (%)");
                    foreach (var course in courses)
                    {
                        WriteRow(writer, course.CourseName, course.University, course.Progress);
                    }

                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                // SheetId 1 and the part's relationship id tie the sheet name Courses to the
                // streamed rows.
                workbookPart.Workbook = new Workbook(new Sheets(new Sheet
                {
                    Name = "Courses",
                    SheetId = 1,
                    Id = workbookPart.GetIdOfPart(worksheetPart)
                }));
            }
        }

        /// <summary>
        /// Cells are written in the order given, from column A on, one per value.
        /// </summary>
        private static void WriteRow(OpenXmlWriter writer, params object[] values)
        {
            writer.WriteStartElement(new Row());
            foreach (var value in values)
            {
                // An int becomes a numeric cell, so Progress 75 stays a number in the sheet; any
                // other value is cast to string and written as an inline string, which needs no
                // shared string table. A value that is neither int nor string throws
                // InvalidCastException.
                var cell = value is int number
                    ? new Cell { DataType = CellValues.Number, CellValue = new CellValue(number) }
                    : new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text((string)value)) };
                writer.WriteElement(cell);
            }

            writer.WriteEndElement();
        }
    }
}
