namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using CaptureParameters;
using TorvaDor.DriverProxy.Common.Wrapper;

/// <summary>
/// Carries a focus mode change. Equality is by native address, so two wrappers of the same
/// event compare equal.
/// </summary>
public class FocusModeChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public FocusModeChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef GetHandle(FocusModeChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FocusModeChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native event. Clearing the flag first keeps the
        // delete to a single call.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_FocusModeChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is FocusModeChangedEventProxy)
          equal = (((FocusModeChangedEventProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
  }

  public override int GetHashCode() {
    // Narrowing the address to int can collide, but equal handles always hash the same.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public FocusModeProxy getMode() {
    // The native value is cast to the enum without validation.
    FocusModeProxy ret = (FocusModeProxy)VisionNativeMethods.CSharp_FocusModeChangedEventProxy_getMode(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
