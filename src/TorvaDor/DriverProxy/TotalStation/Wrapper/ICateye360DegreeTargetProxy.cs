using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

/// <summary>
/// Wraps a native cateye 360 degree target.
/// </summary>
public class ICateye360DegreeTargetProxy : IPrismAdvancedTargetProxy {
  private HandleRef swigCPtr;

  internal ICateye360DegreeTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ICateye360DegreeTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICateye360DegreeTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICateye360DegreeTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ICateye360DegreeTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
