/*
 * Wraps a native pair of spherical angles with no base class, so it owns its handle, ownership
 * flag and disposal directly. Three constructors each create and own a new native object: from two
 * angles, with no arguments, or as a copy of another wrapper's native object. The other methods
 * forward to native calls that read the angles, add offsets, and check or clear a validity state.
 * Each call is followed by a rethrow of any pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class SphericalAnglesProxy : IDisposable {
  internal HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Dispose clears it before deleting.
  /// </summary>
  protected bool swigCMemOwn;

  public SphericalAnglesProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SphericalAnglesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SphericalAnglesProxy() {
    Dispose();
  }

  /// <summary>
  /// No base Dispose exists here, so releasing this pointer and suppressing finalization complete
  /// the cleanup.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_SphericalAnglesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is SphericalAnglesProxy) {
      equal = (((SphericalAnglesProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The cast truncates the 64-bit address, so distinct handles can share a hash, and Equals
    // compares the full address.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Changes the native angles in place through the stored handle, rather than returning a new
  /// wrapper.
  /// </summary>
  public void add(double horizontalOffset, double verticalOffset) {
    TorvaDorCommonPINVOKE.SphericalAnglesProxy_add(swigCPtr, horizontalOffset, verticalOffset);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public SphericalAnglesProxy(double horizontalAngle, double verticalAngle) : this(TorvaDorCommonPINVOKE.new_SphericalAnglesProxy__SWIG_0(horizontalAngle, verticalAngle), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getHorizontalAngle() {
    double ret = TorvaDorCommonPINVOKE.SphericalAnglesProxy_getHorizontalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getVerticalAngle() {
    double ret = TorvaDorCommonPINVOKE.SphericalAnglesProxy_getVerticalAngle(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The validity state is held and decided natively; this method only reports the bool that comes
  /// back.
  /// </summary>
  public bool isValid() {
    bool ret = TorvaDorCommonPINVOKE.SphericalAnglesProxy_isValid(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void invalidate() {
    TorvaDorCommonPINVOKE.SphericalAnglesProxy_invalidate(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The default angles come from the native constructor; nothing is set on this side.
  /// </summary>
  public SphericalAnglesProxy() : this(TorvaDorCommonPINVOKE.new_SphericalAnglesProxy__SWIG_1(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes copyMe's native pointer to the native copy constructor, or a zero handle when copyMe is
  /// null. The result is held in a new wrapper that owns it.
  /// </summary>
  public SphericalAnglesProxy(SphericalAnglesProxy copyMe) : this(TorvaDorCommonPINVOKE.new_SphericalAnglesProxy__SWIG_2(SphericalAnglesProxy.getCPtr(copyMe)), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
