/*
 * Extends the 2D point wrapper with 3D views and holds two pointers to one native object: the
 * derived pointer here and an upcast pointer handed to the base class. Dispose deletes through the
 * derived pointer, then lets the base clear its own handle.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class I3DPointProxy : I2DPointProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to the base type, so base-class native calls get an
  /// address of that type while this class keeps the derived one.
  /// </summary>
  public I3DPointProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.I3DPointProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(I3DPointProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~I3DPointProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the shared ownership flag here makes base.Dispose only zero its handle
          // instead of deleting the same native object a second time.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_I3DPointProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is I3DPointProxy)
      equal = (((I3DPointProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static Cartesian3DPointProxy getCartesian3DPoint(I3DPointProxy i3dPoint) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.I3DPointProxy_getCartesian3DPoint(I3DPointProxy.getCPtr(i3dPoint));
    Cartesian3DPointProxy ret = (cPtr == IntPtr.Zero) ? null : new Cartesian3DPointProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Spherical3DPointProxy getSpherical3DPoint(I3DPointProxy i3dPoint) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.I3DPointProxy_getSpherical3DPoint(I3DPointProxy.getCPtr(i3dPoint));
    Spherical3DPointProxy ret = (cPtr == IntPtr.Zero) ? null : new Spherical3DPointProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public I3DPointProxy() : this(TorvaDorCommonPINVOKE.new_I3DPointProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
