/*
 * Wraps a native event that carries a panorama state value. The public constructor passes the
 * state to native code as an int, and getState casts the native int back, checking for a pending
 * native exception after each call. Equality and hashing follow the native address, so two
 * wrappers around the same native event compare equal.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using CaptureParameters;

public class PanoramaStateUpdateEventProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public PanoramaStateUpdateEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PanoramaStateUpdateEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PanoramaStateUpdateEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_PanoramaStateUpdateEventProxy(swigCPtr);
        }
        // The handle is zeroed even when it is not owned, which makes a repeated Dispose do
        // nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is PanoramaStateUpdateEventProxy)
          equal = (((PanoramaStateUpdateEventProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
  }

  public override int GetHashCode() {
    // Keeps only the low 32 bits of the address, which stays consistent with Equals comparing
    // whole addresses.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Creates and owns the native event, so Dispose or the finalizer deletes it.
  /// </summary>
  public PanoramaStateUpdateEventProxy(PanoramaStateProxy panoramaState) : this(VisionNativeMethods.CSharp_new_PanoramaStateUpdateEventProxy((int)panoramaState), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public PanoramaStateProxy getState() {
    PanoramaStateProxy ret = (PanoramaStateProxy)VisionNativeMethods.CSharp_PanoramaStateUpdateEventProxy_getState(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
