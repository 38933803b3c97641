/*
 * Event data wrapping an IImageCapture, which can only be set by the constructor.
 */
using System;

namespace TorvaDor.Interfaces.Vision.Image
{
    public class ImageUpdateEventArgs : EventArgs
    {
        public ImageUpdateEventArgs(IImageCapture image)
        {
            Image = image;
        }

        public IImageCapture Image { get; private set; }
    }
}
