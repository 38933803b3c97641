/*
 * Event data reporting a new PanoramaState, fixed when the event is raised.
 */
using System;

namespace TorvaDor.Interfaces.Vision.Panorama {
  public class PanoramaStateChangedEventArgs : EventArgs {
    public PanoramaStateChangedEventArgs(PanoramaState state) {
      State = state;
    }
    public PanoramaState State { get; private set; }
  }
}
