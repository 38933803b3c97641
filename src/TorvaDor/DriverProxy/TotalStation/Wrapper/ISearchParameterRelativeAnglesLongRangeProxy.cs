/*
 * Wraps a native long-range relative-angles search parameter. It offers a settable horizontal and
 * vertical angle, each with read-only minimum and maximum values. Every accessor calls
 * NativeBindings using this class's handle and rethrows any exception left pending before
 * returning. Ownership and disposal follow the base class: the first Dispose in the chain that
 * sees the ownership flag set deletes the native object and clears the flag.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISearchParameterRelativeAnglesLongRangeProxy : ISearchParameterProxy {
  /// <summary>
  /// This handle is kept apart from the base's upcast handle. The getters, setters and Equals below
  /// all read this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Passing the upcast pointer to the base lets base methods such as getSearchParameterType work
  /// on the same native object through its base type.
  /// </summary>
  internal ISearchParameterRelativeAnglesLongRangeProxy(IntPtr cPtr, bool cMemoryOwn) : base (NativeBindings.ISearchParameterRelativeAnglesLongRange_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISearchParameterRelativeAnglesLongRangeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterRelativeAnglesLongRangeProxy() {
    Dispose();
  }
  
  /// <summary>
  /// The long-range delete is chosen here because this level knows the concrete native type. By the
  /// time base.Dispose runs, the flag is already false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISearchParameterRelativeAnglesLongRange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISearchParameterRelativeAnglesLongRangeProxy) {
      equal = ((ISearchParameterRelativeAnglesLongRangeProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The returned angle is whatever the native object holds. No conversion or unit change happens
  /// on this side.
  /// </summary>
  public virtual double getHorizontalAngle() {
    double ret = NativeBindings.ISearchParameterRelativeAnglesLongRange_getHorizontalAngle(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setHorizontalAngle(double horizontalAngle) {
    // The angle is forwarded as is. Bounds from the min and max getters are not enforced here, so
    // an out-of-range value reaches the native side and any rejection comes back through the
    // pending-exception check.
    NativeBindings.ISearchParameterRelativeAnglesLongRange_setHorizontalAngle(swigCPtr, horizontalAngle);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getVerticalAngle() {
    double ret = NativeBindings.ISearchParameterRelativeAnglesLongRange_getVerticalAngle(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setVerticalAngle(double verticalAngle) {
    NativeBindings.ISearchParameterRelativeAnglesLongRange_setVerticalAngle(swigCPtr, verticalAngle);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Read-only bound with no setter. It changes only if the native object changes it.
  /// </summary>
  public virtual double getVerticalAngleMinimum() {
    double ret = NativeBindings.ISearchParameterRelativeAnglesLongRange_getVerticalAngleMinimum(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual double getVerticalAngleMaximum() {
    double ret = NativeBindings.ISearchParameterRelativeAnglesLongRange_getVerticalAngleMaximum(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Only the bounds' getters exist. A caller wanting to clamp an angle must read these and clamp
  /// it itself before calling the setter.
  /// </summary>
  public virtual double getHorizontalAngleMinimum() {
    double ret = NativeBindings.ISearchParameterRelativeAnglesLongRange_getHorizontalAngleMinimum(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual double getHorizontalAngleMaximum() {
    double ret = NativeBindings.ISearchParameterRelativeAnglesLongRange_getHorizontalAngleMaximum(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
