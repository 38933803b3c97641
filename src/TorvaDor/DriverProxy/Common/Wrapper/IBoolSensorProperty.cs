/*
 * Exposes a native boolean sensor property through the sensor-property base type, reading its
 * value with one native call followed by a pending-error check. Disposal frees the native object
 * only when this proxy owns it, then hands off to the base.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IBoolSensorProperty : ISensorPropertyProxy {
  private HandleRef swigCPtr;

  public IBoolSensorProperty(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IBoolSensorProperty_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBoolSensorProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBoolSensorProperty() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBoolSensorProperty(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBoolSensorProperty)
      equal = ((IBoolSensorProperty)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual bool getValue() {
    bool ret = TorvaDorCommonPINVOKE.IBoolSensorProperty_getValue(swigCPtr);
    // If the native call recorded an error, the returned value is dropped and that error is thrown
    // instead.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
