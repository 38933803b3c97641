/*
 * Wraps a native point object behind a managed handle and releases the native memory on Dispose or
 * finalization only when this wrapper owns it. The static getters pass a point's pointer to native
 * code and wrap each returned pointer in a non-owning proxy, so the source point must outlive
 * those results. Equality and hashing follow the native address, not the managed object.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class I2DPointProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for wrappers that allocated the native object; Dispose clears it before deleting, so
  /// a second Dispose or the finalizer never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  public I2DPointProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(I2DPointProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~I2DPointProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_I2DPointProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is I2DPointProxy)
      equal = (((I2DPointProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // The unchecked cast keeps only the low 32 bits, so a handle of 0x100000005 hashes to 5.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static Cartesian2DPointProxy getCartesian2DPoint(I2DPointProxy i2dPoint) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.I2DPointProxy_getCartesian2DPoint(I2DPointProxy.getCPtr(i2dPoint));
    // A zero pointer yields null; false marks the result as non-owning, so disposing it leaves the
    // native data in place.
    Cartesian2DPointProxy ret = (cPtr == IntPtr.Zero) ? null : new Cartesian2DPointProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ILuminanceProxy getLuminance(I2DPointProxy i2dPoint) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.I2DPointProxy_getLuminance(I2DPointProxy.getCPtr(i2dPoint));
    ILuminanceProxy ret = (cPtr == IntPtr.Zero) ? null : new ILuminanceProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IColorProxy getColor(I2DPointProxy i2dPoint) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.I2DPointProxy_getColor(I2DPointProxy.getCPtr(i2dPoint));
    IColorProxy ret = (cPtr == IntPtr.Zero) ? null : new IColorProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public I2DPointProxy() : this(TorvaDorCommonPINVOKE.new_I2DPointProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
