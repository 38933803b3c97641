/*
 * Event data wrapping an IPanoramaEstimate, which can only be set by the constructor.
 */
using System;

namespace TorvaDor.Interfaces.Vision.Panorama {
  public class PanoramaStatusUpdateEventArgs : EventArgs {
    public PanoramaStatusUpdateEventArgs(IPanoramaEstimate estimate) {
      Estimate = estimate;
    }
    public IPanoramaEstimate Estimate { get; private set; }
  }
}
