using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// A horizontal and a vertical angle, in the native representation.
/// </summary>
public class HaVaAnglesProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HaVaAnglesProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HaVaAnglesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HaVaAnglesProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_HaVaAnglesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public HaVaAnglesProxy(double horizontalAngle, double verticalAngle) : this(TorvaDorCommonPINVOKE.new_HaVaAnglesProxy(horizontalAngle, verticalAngle), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double getHorizontalAngle() {
    double ret = TorvaDorCommonPINVOKE.HaVaAnglesProxy_getHorizontalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getVerticalAngle() {
    double ret = TorvaDorCommonPINVOKE.HaVaAnglesProxy_getVerticalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
