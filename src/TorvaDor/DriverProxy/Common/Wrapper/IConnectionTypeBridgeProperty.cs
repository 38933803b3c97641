/*
 * Wraps a native connection-type bridge property. It shares the lifetime handling of the other
 * property wrappers and adds getValue, which reads the native value as an int and converts it to
 * ConnectionTypeProxy.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IConnectionTypeBridgeProperty : IBridgePropertyProxy {
  private HandleRef swigCPtr;

  public IConnectionTypeBridgeProperty(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionTypeBridgeProperty_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionTypeBridgeProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionTypeBridgeProperty() {
    Dispose();
  }

  /// <summary>
  /// The native delete runs through this type's own entry point only when the object is owned. The
  /// inherited flag is cleared first, and then base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionTypeBridgeProperty(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IConnectionTypeBridgeProperty)
      equal = (((IConnectionTypeBridgeProperty)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual ConnectionTypeProxy getValue() {
    int ret = TorvaDorCommonPINVOKE.IConnectionTypeBridgeProperty_getValue(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // The enum cast does no range check, so an int with no named ConnectionTypeProxy member still
    // comes back as that numeric value.
    return (ConnectionTypeProxy)ret;
  }
}
}
