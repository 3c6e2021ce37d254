// Stand-in for the controls' library (which cannot be had): ready-made path geometries, in
// relative coordinates (0 to 1 across the shape's box).
using System;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Input
{
    public static class Geometries
    {
        /// <summary>
        /// A five-pointed star, point up: outer and inner corners by turns.
        /// </summary>
        public static readonly RadPathGeometry Star = CreateStar();

        /// <summary>
        /// A heart: two half circles on top, straight sides down to the tip.
        /// </summary>
        public static readonly RadPathGeometry Heart = CreateHeart();

        private static RadPathGeometry CreateStar()
        {
            var figure = new RadPathFigure { IsClosed = true };
            for (var corner = 0; corner < 10; corner++)
            {
                var radius = corner % 2 == 0 ? 0.5 : 0.2;
                var angle = -Math.PI / 2 + corner * Math.PI / 5;
                var point = new Point(0.5 + radius * Math.Cos(angle), 0.5 + radius * Math.Sin(angle));
                if (corner == 0)
                {
                    figure.StartPoint = point;
                }
                else
                {
                    figure.Segments.Add(new RadLineSegment { Point = point });
                }
            }

            var geometry = new RadPathGeometry();
            geometry.Figures.Add(figure);
            return geometry;
        }

        private static RadPathGeometry CreateHeart()
        {
            var figure = new RadPathFigure { StartPoint = new Point(0.5, 1), IsClosed = true };
            figure.Segments.Add(new RadLineSegment { Point = new Point(0.0, 0.25) });
            figure.Segments.Add(new RadArcSegment { Center = new Point(0.25, 0.25), Size = new Size(0.5, 0.5), StartAngle = 180, SweepAngle = 180 });
            figure.Segments.Add(new RadArcSegment { Center = new Point(0.75, 0.25), Size = new Size(0.5, 0.5), StartAngle = 180, SweepAngle = 180 });
            figure.Segments.Add(new RadLineSegment { Point = new Point(0.5, 1) });

            var geometry = new RadPathGeometry();
            geometry.Figures.Add(figure);
            return geometry;
        }
    }
}
