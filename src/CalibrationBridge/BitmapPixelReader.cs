using System;
using System.IO;

namespace CalibrationBridge
{
    /// <summary>
    /// Reads the pixel part of a bitmap stream: the bytes from an offset on, at most a given length,
    /// in order.
    /// </summary>
    internal class BitmapPixelReader
    {
        private readonly Stream stream;
        private long position;
        private readonly long end;

        public BitmapPixelReader(Stream stream, int offset, int length)
        {
            this.stream = stream;
            position = offset;
            end = (long)offset + length;
        }

        public int Read(byte[] buffer, int index, int count)
        {
            stream.Position = position;
            int wanted = (int)Math.Min(count, end - position);
            int total = 0;
            while (total < wanted)
            {
                int read = stream.Read(buffer, index + total, wanted - total);
                if (read <= 0)
                {
                    break;
                }
                total += read;
            }
            position += total;
            return total;
        }
    }
}
