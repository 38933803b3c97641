/*
 * Event data for a streamed video frame, holding an IImagePropertyCapture set once by the
 * constructor.
 */
using System;
using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.Interfaces.Vision.Video {
  public class VideoStreamingUpdateEventArgs : EventArgs {
    public VideoStreamingUpdateEventArgs(IImagePropertyCapture imageCapture) {
      Image = imageCapture;
    }
    public IImagePropertyCapture Image { get; private set; }
  }
}
