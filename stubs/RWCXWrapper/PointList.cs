// Stand-in for the point list of the maker's point cloud file library (RWCXWrapper), which can't
// be had here: the points of one batch (coordinates in millimetres, colour and luminance) that a
// cloud writer appends to its file.
using System.Collections.Generic;

namespace RWCXWrapper
{
    public class PointList
    {
        internal readonly List<Point> Points = new List<Point>();

        public void Add(float x, float y, float z, byte red, byte green, byte blue, byte luminance)
        {
            Points.Add(new Point { X = x, Y = y, Z = z, Red = red, Green = green, Blue = blue, Luminance = luminance });
        }

        internal struct Point
        {
            public float X;
            public float Y;
            public float Z;
            public byte Red;
            public byte Green;
            public byte Blue;
            public byte Luminance;
        }
    }
}
