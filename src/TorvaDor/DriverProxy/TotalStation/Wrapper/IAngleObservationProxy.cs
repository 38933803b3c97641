using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

/// <summary>
/// Observation carrying the horizontal and vertical angles.
/// </summary>
public class IAngleObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  internal IAngleObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IAngleObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAngleObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAngleObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IAngleObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy getAngles() {
    TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy(NativeBindings.IAngleObservationProxy_getAngles(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}

}
