/*
 * Wraps a native boolean sensor property through an opaque pointer. The upcast pointer goes to
 * IBoolSensorProperty, and the original is kept for this class's own delete call, equality and
 * hash.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class ISensorLicensedPropertyProxy : IBoolSensorProperty {
  private HandleRef swigCPtr;

  ~ISensorLicensedPropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISensorLicensedPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// cMemoryOwn is handed to the base constructor. The getters in ISensorPropertyProxy always pass
  /// false here.
  /// </summary>
  public ISensorLicensedPropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISensorLicensedPropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISensorLicensedPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISensorLicensedPropertyProxy) {
      equal = ((ISensorLicensedPropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    // The cast keeps only the low 32 bits of the address, so 0x100000010 hashes to 16. Equal
    // handles still give equal hashes.
    return (int) this.swigCPtr.Handle.ToInt64();
  }
}

}
