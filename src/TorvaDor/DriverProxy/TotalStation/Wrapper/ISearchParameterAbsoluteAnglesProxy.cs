/*
 * Wraps a native absolute-angles search parameter so managed code can read and write a horizontal
 * start angle, a horizontal stop angle and a vertical angle. getSearchParameterAbsoluteAngles in
 * the base class builds one of these with ownership off. Each accessor passes this class's own
 * handle to NativeBindings. It then rethrows any exception the native side left pending, so a
 * failed call never hands back its value.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISearchParameterAbsoluteAnglesProxy : ISearchParameterProxy {
  /// <summary>
  /// Native pointer as this type. The base keeps a separate handle to the upcast pointer, but every
  /// accessor here and Equals use this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast before it reaches the base constructor, so each level holds the address
  /// in its own type. The base stores cMemoryOwn as swigCMemOwn.
  /// </summary>
  internal ISearchParameterAbsoluteAnglesProxy(IntPtr cPtr, bool cMemoryOwn) : base (NativeBindings.ISearchParameterAbsoluteAngles_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISearchParameterAbsoluteAnglesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterAbsoluteAnglesProxy() {
    Dispose();
  }
  
  /// <summary>
  /// Deletes the native object only when this proxy owns it. The flag is cleared first so that
  /// base.Dispose sees it unowned and does not delete the object a second time. Zeroing the handle
  /// turns any later call, such as one from the finalizer chain, into a plain pass through to
  /// base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISearchParameterAbsoluteAngles(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISearchParameterAbsoluteAnglesProxy) {
      // Equality is by native address, so two separate managed proxies over the same object
      // compare equal. Null or any other type compares unequal.
      equal = ((ISearchParameterAbsoluteAnglesProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getHorizontalStartAngle() {
    double ret = NativeBindings.ISearchParameterAbsoluteAngles_getHorizontalStartAngle(swigCPtr);
    // The pending-exception check runs after the native call, so an error there is raised as a
    // managed exception and ret is dropped.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setHorizontalStartAngle(double horizontalStartAngle) {
    NativeBindings.ISearchParameterAbsoluteAngles_setHorizontalStartAngle(swigCPtr, horizontalStartAngle);
    // A setter has no return value, so this check is the only way a native rejection of the angle
    // reaches the caller.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getHorizontalStopAngle() {
    double ret = NativeBindings.ISearchParameterAbsoluteAngles_getHorizontalStopAngle(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setHorizontalStopAngle(double horizontalStopAngle) {
    NativeBindings.ISearchParameterAbsoluteAngles_setHorizontalStopAngle(swigCPtr, horizontalStopAngle);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getVerticalAngle() {
    double ret = NativeBindings.ISearchParameterAbsoluteAngles_getVerticalAngle(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setVerticalAngle(double verticalAngle) {
    NativeBindings.ISearchParameterAbsoluteAngles_setVerticalAngle(swigCPtr, verticalAngle);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
