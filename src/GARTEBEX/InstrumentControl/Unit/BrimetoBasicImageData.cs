/*
 * Wraps a captured image by keeping a reference to the capture's stream and its pixel size. Each
 * read of Image hands out a fresh in-memory copy of that stream, so callers can consume or dispose
 * what they get without touching the kept stream. The finalizer disposes the kept stream.
 */
using System;
using GARTEBEX.InstrumentControl.Unit.Image;
using GARTEBEX.Model.Geometry;
using System.IO;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Image;
using Stream = System.IO.Stream;

namespace GARTEBEX.InstrumentControl.Unit
{

    [Serializable]
    public class BrimetoBasicImageData : IBasicImageData
    {
        private Stream _raw;

        public Stream Image
        {
            get
            {
                if (_raw == null)
                {
                    return null;
                }
                // Rewinding first makes every copy start from byte zero even after an earlier copy
                // left the position at the end; this requires a seekable stream.
                _raw.Position = 0;
                var stream = new MemoryStream();
                _raw.CopyTo(stream);
                stream.Position = 0;
                return stream;
            }
        }

        public Size2 Size { get; protected set; }

        protected BrimetoBasicImageData()
        {
            // CodeAnalysis informs us that the xmlserializable needs the reduced constructor, but that the reduced constructor is not used.
        }

        internal BrimetoBasicImageData(ISsiVision vision, IImageCapture imageCapture)
        {
            _raw = imageCapture.Stream;
            Size = new Size2(imageCapture.Width, imageCapture.Height);
        }

        ~BrimetoBasicImageData()
    {
        _raw?.Dispose();
        _raw = null;
    }

    }
}
