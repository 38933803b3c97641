/*
 * Wraps a native bridge property holding a double. getValue reads it with one native call and
 * rethrows any failure the native side recorded.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IDoubleBridgeProperty : IBridgePropertyProxy {
  private HandleRef swigCPtr;

  public IDoubleBridgeProperty(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IDoubleBridgeProperty_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDoubleBridgeProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDoubleBridgeProperty() {
    Dispose();
  }

  /// <summary>
  /// The native object is deleted only when owned. The handle is then zeroed so a repeat call does
  /// nothing here, and base.Dispose is called under the same lock.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IDoubleBridgeProperty(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDoubleBridgeProperty)
      equal = (((IDoubleBridgeProperty)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getValue() {
    double ret = TorvaDorCommonPINVOKE.IDoubleBridgeProperty_getValue(swigCPtr);
    // The value returned by the native call is discarded when this exception is thrown.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
