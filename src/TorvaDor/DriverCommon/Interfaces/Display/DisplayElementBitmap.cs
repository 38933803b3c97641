using System;
using System.IO;
using TorvaDor.Interfaces.Display;

namespace TorvaDor.DriverCommon.Interfaces.Display
{
    /// <summary>
    /// Display element holding a BMP stream; the stream is checked for format and size before it is
    /// stored.
    /// </summary>
    public class DisplayElementBitmap : IDisplayElementBitmap
    {
        private Point m_start;
        private Stream m_bitmap;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayElementBitmap"/> class with given bitmap bounds.
        /// </summary>
        /// <param name="bounds"></param>
        public DisplayElementBitmap(Rectangle bounds)
        {
            // The maximum bitmap size is taken from the bounds once and never changes afterwards.
            MaxBitmapWidth = bounds.Width;
            MaxBitmapHeight = bounds.Height;
            Bounds = bounds;
            // Start is set after Bounds because its setter checks against Bounds.
            Start = new Point(bounds.X, bounds.Y);
        }

        #region IDisplayElement members

        /// <summary>
        /// Gets the boundaries of a bitmap field on the display into which the desired bitmap should be displayed.
        /// </summary>
        public Rectangle Bounds { get; private set; }

        /// <summary>
        /// Gets a value indicationg the type of <see cref="IDisplayElement"/>.
        /// </summary>
        public DisplayElementType Type
        {
            get { return DisplayElementType.Bitmap; }
        }

        /// <summary>
        /// Gets a maximum bitmap width this display element supports.
        /// </summary>
        public int MaxBitmapWidth { get; private set; }

        /// <summary>
        /// Gets a maximum bitmap height this display element supports.
        /// </summary>
        public int MaxBitmapHeight { get; private set; }

        /// <summary>
        /// Accepts only uncompressed 24- or 32-bit BMP streams whose pixel data starts right after
        /// the 54-byte header. On success the stream is rewound to position 0.
        /// </summary>
        private void CheckBitmapStream(Stream bitmap)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("Bitmap", "Bitmap is null");
            }

            // Get bitmap header information using Bitmap header for .bmp
            byte[] header = new byte[54];
            {
                // Reading always starts from the beginning, so a stream that has already been read
                // can be checked again. The stream must be seekable.
                bitmap.Position = 0;
                // A stream shorter than 54 bytes is rejected.
                if(bitmap.Read(header, 0, header.Length) != header.Length)
                {
                    throw new ArgumentException("Bitmap format is not supported", "Bitmap");
                }
            }


            // Check Signature for BM type
            if ((header[0] != 0x42) || (header[1] != 0x4D))
            {
                throw new ArgumentException("Bitmap format is not supported", "Bitmap");
            }

            // Pixel data must follow the header directly
            int bitmapSize = BitConverter.ToInt32(header, 10);

            // The value at offset 10 is the pixel data offset. It must equal 54, so files that
            // carry a palette or an extended header are rejected.
            if(bitmapSize != header.Length)
            {
                throw new ArgumentException("Bitmap format is not supported", "Bitmap");
            }

            int bitmapWidth = BitConverter.ToInt32(header, 0x12);
            int bitmapHeight = BitConverter.ToInt32(header, 0x16);

            //2 bytes value all other values in this bitmap header is 4 bytes
            short bitmapBpp = BitConverter.ToInt16(header, 28);

            //Compression format check;
            int bitmapCompression = BitConverter.ToInt32(header, 30); 

            // Any bit depth other than 24 or 32 throws.
            switch (bitmapBpp)
            {
                case 24:
                case 32://ARGB
                    if (!(bitmapCompression == 0))
                    {
                        throw new ArgumentException("Bitmap format is not supported", "Bitmap");
                    }
                    // A negative height marks a top-down bitmap, so only its magnitude is
                    // compared. For example, -120 is checked as 120.
                    if (Math.Abs(bitmapHeight) > MaxBitmapHeight)
                    {
                        throw new ArgumentOutOfRangeException("Bitmap", string.Format("Height value must not be greater than {0}.", MaxBitmapHeight));
                    }
                    // Width is compared as stored, so a negative width passes this check.
                    if (bitmapWidth > MaxBitmapWidth)
                    {
                        throw new ArgumentOutOfRangeException("Bitmap", string.Format("Width value must not be greater than {0}.", MaxBitmapWidth));
                    }
                    // Rewinds the stream so the consumer reads from the first header byte.
                    bitmap.Position = 0;
                    break;
                default:
                    throw new ArgumentException("Bitmap format is not supported", "Bitmap");
            }
        }

        /// <summary>
        /// Gets or sets Stream for a bitmap to be displayed.
        /// </summary>
        public Stream Bitmap 
        {
            get { return m_bitmap; }
            set
            {
                // A failing check throws before the field changes, so the previous bitmap stays in
                // place.
                CheckBitmapStream(value);
                m_bitmap = value;
            }
        }

        /// <summary>
        /// Gets or sets the position at which display of the bitmap element starts.
        /// </summary>
        public Point Start
        {
            get { return m_start; }
            set
            {
                // The upper limits use X + Width and Y + Height, so they hold for bounds at any
                // offset. For example, with X 0 and Width 100, X can be 0 to 99.
                if (value.X < Bounds.X)
                {
                    throw new ArgumentOutOfRangeException("Start", string.Format("X value must be greater than {0}.", Bounds.X));
                }
                if (value.X > Bounds.X + Bounds.Width - 1)
                {
                    throw new ArgumentOutOfRangeException("Start", string.Format("X value must not be greater than {0}.", Bounds.X + Bounds.Width));
                }
                if (value.Y < Bounds.Y)
                {
                    throw new ArgumentOutOfRangeException("Start", string.Format("Y value must be greater than {0}.", Bounds.Y));
                }
                if (value.Y > Bounds.Y + Bounds.Height - 1)
                {
                    throw new ArgumentOutOfRangeException("Start", string.Format("Y value must not be greater than {0}.", Bounds.Y + Bounds.Height));
                }             

                m_start = value;
            }
        }
        #endregion
    }
}
