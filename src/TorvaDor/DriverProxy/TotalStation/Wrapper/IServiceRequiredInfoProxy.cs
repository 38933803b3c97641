/*
 * Wraps a native service-required record as a subtype of IBoolServiceInfo. It keeps its own native
 * pointer alongside the converted one held by the base.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IServiceRequiredInfoProxy : IBoolServiceInfo {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by IServiceRequiredInfoProxy_SWIGUpcast. This class stores
  /// the unconverted cPtr for its own Equals and cleanup.
  /// </summary>
  internal IServiceRequiredInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::CalibrationBridge.NativeBindings.IServiceRequiredInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IServiceRequiredInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IServiceRequiredInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited from the base. It is cleared here before deleting through this
        // type's own binding, and base.Dispose sees the cleared value.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.delete_IServiceRequiredInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Base cleanup runs last, after this class has deleted the object and zeroed its own handle.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool b= false;
    if (obj is IServiceRequiredInfoProxy) {
       b = (((IServiceRequiredInfoProxy)obj).swigCPtr.Handle.ToInt64()==this.swigCPtr.Handle.ToInt64());
    }
    return b;
  }
  
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

}

}
