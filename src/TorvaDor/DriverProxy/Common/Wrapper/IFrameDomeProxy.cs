/*
 * Wraps a native dome frame as an IFrameProxy subclass with a readable and writable vertical
 * angle. The base receives the upcast pointer while this class keeps its own for the angle calls
 * and its deletion. Dispose deletes the dome object only when owned, clears the flag, then
 * disposes the base. Each angle call rethrows any exception native code left pending.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFrameDomeProxy : IFrameProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast can yield a different address than cPtr, so the two pointers are kept separately.
  /// </summary>
  public IFrameDomeProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IFrameDomeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameDomeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  ~IFrameDomeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFrameDomeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFrameDomeProxy)
      equal = (((IFrameDomeProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getVerticalAngle() {
    double ret = TorvaDorCommonPINVOKE.IFrameDomeProxy_getVerticalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setVerticalAngle(double vertricalAngle) {
    // The value is passed through as given; any range check happens in native code, whose error
    // surfaces through the pending-exception check below.
    TorvaDorCommonPINVOKE.IFrameDomeProxy_setVerticalAngle(swigCPtr, vertricalAngle);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
