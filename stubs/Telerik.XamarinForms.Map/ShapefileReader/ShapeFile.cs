// Stand-in for the controls' library (which cannot be had): reads the shapes of a shapefile
// (.shp: polygons, polylines or points) and, when given, their attributes from its dBASE table
// (.dbf), record by record.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Telerik.XamarinForms.Map;

namespace Telerik.XamarinForms.ShapefileReader
{
    public static class ShapeFile
    {
        private const int FileCode = 9994;

        public static IList<IShape> Read(MapSource source, MapSource dataSource)
        {
            var shapes = new List<IShape>();
            using (var reader = new BinaryReader(source.Open()))
            {
                if (ReadBigEndian(reader) != FileCode)
                {
                    throw new InvalidDataException("Not a shapefile.");
                }

                reader.ReadBytes(96);
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    ReadBigEndian(reader);
                    var contentBytes = ReadBigEndian(reader) * 2;
                    var content = new BinaryReader(new MemoryStream(reader.ReadBytes(contentBytes)));
                    shapes.Add(new Shape(ReadPoints(content)));
                }
            }

            if (dataSource != null)
            {
                var records = ReadRecords(dataSource);
                for (int i = 0; i < shapes.Count && i < records.Count; i++)
                {
                    foreach (var attribute in records[i])
                    {
                        shapes[i].SetAttribute(attribute.Key, attribute.Value);
                    }
                }
            }

            return shapes;
        }

        private static List<Location> ReadPoints(BinaryReader content)
        {
            var points = new List<Location>();
            var shapeType = content.ReadInt32();
            if (shapeType == 0)
            {
                return points;
            }

            if (shapeType == 1)
            {
                var x = content.ReadDouble();
                points.Add(new Location(content.ReadDouble(), x));
                return points;
            }

            // Polyline (3), polygon (5) and multipoint (8): box, counts, part starts, points.
            content.ReadBytes(32);
            var parts = shapeType == 8 ? 0 : content.ReadInt32();
            var count = content.ReadInt32();
            // The part start indices are skipped, so every ring or line of a multi-part shape
            // lands in one list of points, whereas the library keeps the parts apart.
            content.ReadBytes(4 * parts);
            for (int i = 0; i < count; i++)
            {
                var x = content.ReadDouble();
                points.Add(new Location(content.ReadDouble(), x));
            }

            return points;
        }

        private static List<Dictionary<string, object>> ReadRecords(MapSource dataSource)
        {
            var records = new List<Dictionary<string, object>>();
            using (var reader = new BinaryReader(dataSource.Open()))
            {
                reader.ReadBytes(4);
                var count = reader.ReadInt32();
                var headerLength = reader.ReadInt16();
                reader.ReadInt16();
                reader.ReadBytes(20);

                var fields = new List<(string Name, char Type, int Length)>();
                while (reader.PeekChar() != 0x0D)
                {
                    var descriptor = reader.ReadBytes(32);
                    fields.Add((Encoding.ASCII.GetString(descriptor, 0, 11).TrimEnd('\0'), (char)descriptor[11], descriptor[16]));
                }

                reader.BaseStream.Position = headerLength;
                for (int i = 0; i < count; i++)
                {
                    reader.ReadByte();
                    var record = new Dictionary<string, object>();
                    foreach (var field in fields)
                    {
                        var text = Encoding.ASCII.GetString(reader.ReadBytes(field.Length)).Trim();
                        record[field.Name] = field.Type == 'N' && double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var number) ? (object)number : text;
                    }

                    records.Add(record);
                }
            }

            return records;
        }

        private static int ReadBigEndian(BinaryReader reader)
        {
            var bytes = reader.ReadBytes(4);
            return (bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3];
        }

        private class Shape : IShape
        {
            private readonly Dictionary<string, object> attributes = new Dictionary<string, object>();

            public Shape(IList<Location> points)
            {
                this.Points = points;
            }

            public IList<Location> Points { get; }

            public object GetAttribute(string name)
            {
                return this.attributes.TryGetValue(name, out var value) ? value : null;
            }

            public void SetAttribute(string name, object value)
            {
                this.attributes[name] = value;
            }
        }
    }
}
