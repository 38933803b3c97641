namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using CaptureParameters;

/// <summary>
/// Carries a focus distance change. Equality is by native address, so two wrappers of the same
/// event compare equal.
/// </summary>
public class FocusChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public FocusChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef GetHandle(FocusChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FocusChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native event. Clearing the flag first keeps the
        // delete to a single call.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_FocusChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is FocusChangedEventProxy)
          equal = (((FocusChangedEventProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
  }

  public override int GetHashCode() {
    // Narrowing the address to int can collide, but equal handles always hash the same.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public double getFocusDistance() {
    double ret = VisionNativeMethods.CSharp_FocusChangedEventProxy_getFocusDistance(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
