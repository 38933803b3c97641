using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/**
 * \class IInternalBatteryProxy
 * \ingroup ssi
 *
 * \par Overview:
 *     This class provides battery management access for the
 *     internal battery of the device.
 */

public class IInternalBatteryProxy : IBatteryProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the address upcast to the battery base type; this class keeps the
  /// original address for its own calls.
  /// </summary>
  public IInternalBatteryProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IInternalBatteryProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IInternalBatteryProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IInternalBatteryProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes through the most derived type; the base Dispose then finds its flag already
          // cleared and only zeroes its handle.
          TorvaDorCommonPINVOKE.delete_IInternalBatteryProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs inside the lock after this level's handle is cleared, so the base never deletes the
      // object a second time.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IInternalBatteryProxy) {
      equal = (((IInternalBatteryProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }
}
}
