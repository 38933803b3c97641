/*
 * Wraps a native property object as a subtype of ILongSensorProperty, adding only lifetime
 * handling and identity comparison to what the base type offers.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IInstalledMemoryPropertyProxy : ILongSensorProperty {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is given the upcast pointer and this class keeps the original. Dispose deletes
  /// through this pointer and clears swigCMemOwn, so the base's own Dispose does not delete again.
  /// </summary>
  public IInstalledMemoryPropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IInstalledMemoryPropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IInstalledMemoryPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInstalledMemoryPropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IInstalledMemoryPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IInstalledMemoryPropertyProxy) {
      equal = ((IInstalledMemoryPropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

}

}
