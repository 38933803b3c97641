/*
 * Event data carrying a new FocusState, set once through the constructor.
 */
using System;

namespace TorvaDor.Interfaces.Vision.Focus {
  public class FocusStateChangedEventArgs : EventArgs {
    public FocusStateChangedEventArgs(FocusState state) {
      State = state;
    }
    public FocusState State { get; private set; }
  }
}
