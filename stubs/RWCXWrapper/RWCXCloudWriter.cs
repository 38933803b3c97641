// Stand-in for the point cloud file writer of the maker's point cloud file library (RWCXWrapper),
// which can't be had here. It writes its own plain format, not the maker's: per point three
// little-endian floats (x, y, z) and four bytes (red, green, blue, luminance), appended batch by
// batch until it is disposed.
using System;
using System.IO;

namespace RWCXWrapper
{
    public class RWCXCloudWriter : IDisposable
    {
        private readonly BinaryWriter writer;

        public RWCXCloudWriter(string path)
        {
            writer = new BinaryWriter(File.Create(path));
        }

        public void AddPointToCloud(PointList points)
        {
            foreach (PointList.Point point in points.Points)
            {
                writer.Write(point.X);
                writer.Write(point.Y);
                writer.Write(point.Z);
                writer.Write(point.Red);
                writer.Write(point.Green);
                writer.Write(point.Blue);
                writer.Write(point.Luminance);
            }
            writer.Flush();
        }

        public void Dispose()
        {
            writer.Dispose();
        }
    }
}
