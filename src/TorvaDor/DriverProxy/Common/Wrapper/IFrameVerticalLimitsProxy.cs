/*
 * Wraps a native object that reports a minimum and a maximum vertical limit as read-only doubles.
 * Unlike the frame kinds, it is its own root type and not an IFrameProxy. Instances from
 * IFrameProxy.getFrameVerticalLimits never own the native object.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFrameVerticalLimitsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IFrameVerticalLimitsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFrameVerticalLimitsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameVerticalLimitsProxy() {
    Dispose();
  }

  /// <summary>
  /// With no base wrapper to call, this is the only place the native object is deleted, and only
  /// while swigCMemOwn is still set.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFrameVerticalLimitsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Wrappers are equal when they share a native address. A frame wrapper always compares unequal,
  /// because no IFrameProxy is an IFrameVerticalLimitsProxy.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFrameVerticalLimitsProxy) {
      equal = ((IFrameVerticalLimitsProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getVerticalLimitMin() {
    double ret = TorvaDorCommonPINVOKE.IFrameVerticalLimitsProxy_getVerticalLimitMin(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getVerticalLimitMax() {
    double ret = TorvaDorCommonPINVOKE.IFrameVerticalLimitsProxy_getVerticalLimitMax(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
