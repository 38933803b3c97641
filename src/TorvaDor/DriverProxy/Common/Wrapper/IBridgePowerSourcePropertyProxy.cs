/*
 * Managed wrapper that holds a native IBridgePowerSourcePropertyProxy pointer on top of
 * IPowerSourceBridgeProperty. The base receives the upcast pointer, and this class keeps the
 * original one. Dispose deletes the native object only when this wrapper owns it. Equality and
 * hashing use the pointer value.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IBridgePowerSourcePropertyProxy : IPowerSourceBridgeProperty {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is built first from the upcast pointer and the ownership flag, so the swigCMemOwn
  /// that Dispose reads is inherited; false means the native object outlives this wrapper.
  /// </summary>
  public IBridgePowerSourcePropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IBridgePowerSourcePropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBridgePowerSourcePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBridgePowerSourcePropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBridgePowerSourcePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBridgePowerSourcePropertyProxy)
        equal = (((IBridgePowerSourcePropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
