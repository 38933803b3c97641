/*
 * Event data for one panorama image: the ICapture and its index, both set once by the constructor.
 */
using System;
using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.Interfaces.Vision.Panorama {
  public class PanoramaUpdateEventArgs : EventArgs {
    /// <summary>
    /// The constructor takes the capture first and the index second, the reverse of the property
    /// order.
    /// </summary>
    public PanoramaUpdateEventArgs(ICapture capture, int index) {
      ImageIndex = index;
      Capture = capture;
    }
    public int ImageIndex { get; private set; }
    public ICapture Capture { get; private set; }
  }
}
