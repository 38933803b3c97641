/*
 * Wraps a native 2D point with x and y doubles that are read and written on the native object. The
 * base wrapper gets the pointer after it passes through the upcast call. This class keeps its own
 * pointer, which all of its getters and setters use. Dispose deletes through this class's native
 * delete and then hands off to base.Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class Cartesian2DPointProxy : I2DPointProxy {
  /// <summary>
  /// This class's own pointer, separate from the upcast pointer the base holds.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The upcast call converts the pointer to the base type's view before the base constructor
  /// stores it.
  /// </summary>
  public Cartesian2DPointProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.Cartesian2DPointProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Cartesian2DPointProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Cartesian2DPointProxy() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is the inherited field, so clearing it here happens before base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_Cartesian2DPointProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs even when this handle was already zero, so the base cleans up its own state too.
      base.Dispose();
    }
  }
  public override bool Equals(object obj) {
    bool equal = false;
    // A Cartesian3DPointProxy also passes this test, and then its 2D-level handle is compared.
    if (obj is Cartesian2DPointProxy)
      equal = (((Cartesian2DPointProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public Cartesian2DPointProxy(double x, double y) : this(TorvaDorCommonPINVOKE.new_Cartesian2DPointProxy__SWIG_0(x, y), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null source gives a zero handle through getCPtr, and that zero is passed to the native copy.
  /// </summary>
  public Cartesian2DPointProxy(Cartesian2DPointProxy coordinates) : this(TorvaDorCommonPINVOKE.new_Cartesian2DPointProxy__SWIG_1(Cartesian2DPointProxy.getCPtr(coordinates)), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getX() {
    double ret = TorvaDorCommonPINVOKE.Cartesian2DPointProxy_getX(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setX(double xV) {
    // Writes to the native object, so every wrapper that holds the same address sees the new x.
    TorvaDorCommonPINVOKE.Cartesian2DPointProxy_setX(swigCPtr, xV);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getY() {
    double ret = TorvaDorCommonPINVOKE.Cartesian2DPointProxy_getY(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setY(double yV) {
    TorvaDorCommonPINVOKE.Cartesian2DPointProxy_setY(swigCPtr, yV);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
