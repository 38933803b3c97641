/*
 * Event data carrying a focus distance, fixed at construction because its setter is private.
 */
using System;

namespace TorvaDor.Interfaces.Vision.Focus {
  public class FocusChangedEventArgs : EventArgs {
    public FocusChangedEventArgs(double focusDistance) {
      FocusDistance = focusDistance;
    }
    public double FocusDistance { get; private set; }
  }
}
