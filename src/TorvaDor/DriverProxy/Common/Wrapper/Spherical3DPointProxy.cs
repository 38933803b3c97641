/*
 * Wraps a native 3D point described by a horizontal angle, a vertical angle and a slope distance,
 * and derives from I3DPointProxy. The three-double constructor creates and owns the native point.
 * The pointer constructor adopts an existing point and hands the upcast pointer to the base. Each
 * getter and setter is one native call on the stored handle, followed by a rethrow of any pending
 * native exception. Dispose deletes the point only when this wrapper owns it, then calls the base
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class Spherical3DPointProxy : I3DPointProxy {
  internal new HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the upcast pointer, while this class keeps the raw pointer for
  /// its own native calls.
  /// </summary>
  public Spherical3DPointProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.Spherical3DPointProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Spherical3DPointProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Spherical3DPointProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The lock makes a finalizer and an explicit Dispose take turns. The zero-handle check makes
    // every call after the first skip the delete, though the base Dispose still runs each time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_Spherical3DPointProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is Spherical3DPointProxy) {
      // Any other type, including null, gives false.
      equal = (((Spherical3DPointProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The three values go straight to the native constructor, with no unit or range check on this
  /// side.
  /// </summary>
  public Spherical3DPointProxy(double horizontalAngle, double verticalAngle, double slopeDistance) : this(TorvaDorCommonPINVOKE.new_Spherical3DPointProxy(horizontalAngle, verticalAngle, slopeDistance), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared without override, unlike the RGB accessors, so a call through an I3DPointProxy
  /// reference does not dispatch here.
  /// </summary>
  public double getHorizontalAngle() {
    double ret = TorvaDorCommonPINVOKE.Spherical3DPointProxy_getHorizontalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setHorizontalAngle(double horizontalAngle) {
    TorvaDorCommonPINVOKE.Spherical3DPointProxy_setHorizontalAngle(swigCPtr, horizontalAngle);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getVerticalAngle() {
    double ret = TorvaDorCommonPINVOKE.Spherical3DPointProxy_getVerticalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setVerticalAngle(double verticalAngle) {
    TorvaDorCommonPINVOKE.Spherical3DPointProxy_setVerticalAngle(swigCPtr, verticalAngle);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getSlopeDistance() {
    double ret = TorvaDorCommonPINVOKE.Spherical3DPointProxy_getSlopeDistance(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changes the native point in place, so every wrapper that shares this handle sees the new
  /// distance.
  /// </summary>
  public void setSlopeDistance(double slopeDistance) {
    TorvaDorCommonPINVOKE.Spherical3DPointProxy_setSlopeDistance(swigCPtr, slopeDistance);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
