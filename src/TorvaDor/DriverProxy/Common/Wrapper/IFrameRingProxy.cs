/*
 * Wraps a native ring frame bounded by a start and a stop vertical angle, each read and written
 * through its own native call. The managed side checks neither the range nor the order of the two
 * angles; values go straight to the native object. Any native error is rethrown by the
 * SWIGPendingException check after each call.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFrameRingProxy : IFrameProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base wrapper gets the upcast pointer and this class keeps the ring pointer, so inherited
  /// calls and ring calls reach the same native object.
  /// </summary>
  public IFrameRingProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IFrameRingProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameRingProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameRingProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing swigCMemOwn before the delete stops base.Dispose from deleting the same object
        // again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFrameRingProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFrameRingProxy) {
      equal = ((IFrameRingProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getStartVerticalAngle() {
    double ret = TorvaDorCommonPINVOKE.IFrameRingProxy_getStartVerticalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setStartVerticalAngle(double startVerticalAngle) {
    // The double is passed through unchanged, and only a pending native exception can reject it
    // here.
    TorvaDorCommonPINVOKE.IFrameRingProxy_setStartVerticalAngle(swigCPtr, startVerticalAngle);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double getStopVerticalAngle() {
    double ret = TorvaDorCommonPINVOKE.IFrameRingProxy_getStopVerticalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setStopVerticalAngle(double stopVerticalAngle) {
    TorvaDorCommonPINVOKE.IFrameRingProxy_setStopVerticalAngle(swigCPtr, stopVerticalAngle);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
