/*
 * Wraps a native next-service-date info object as an ILongLongServiceInfo. The constructor hands
 * the base a pointer converted by INextServiceDateInfoProxy_SWIGSmartPtrUpcast and keeps the
 * unconverted pointer for itself. Dispose releases this wrapper's pointer, then calls
 * base.Dispose.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class INextServiceDateInfoProxy : ILongLongServiceInfo {
  private HandleRef swigCPtr;

  /// <summary>
  /// The same ownership flag goes to the base, and the swigCMemOwn read in Dispose is that
  /// inherited field.
  /// </summary>
  internal INextServiceDateInfoProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.INextServiceDateInfoProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef ToHandleRef(INextServiceDateInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~INextServiceDateInfoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before base.Dispose runs, so the base sees this object as no longer owned.
          swigCMemOwn = false;
          NativeBindings.delete_INextServiceDateInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Compares only this class's own pointer, not the upcast pointer held by the base.
    if (obj is INextServiceDateInfoProxy)
      equal = (((INextServiceDateInfoProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

}

}
