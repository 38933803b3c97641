/*
 * Wraps a native relative-angles search parameter that exposes a settable horizontal and vertical
 * angle, each with read-only minimum and maximum values. Every member repeats one pattern: call
 * NativeBindings with this class's handle, then throw any pending native exception before
 * returning. Instances made by the base class's getSearchParameterRelativeAngles do not own the
 * native object, so disposing them never deletes it.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISearchParameterRelativeAnglesProxy : ISearchParameterProxy {
  /// <summary>
  /// This is the typed handle for this level, used by the accessors, Equals and GetHashCode. The
  /// base holds the upcast counterpart.
  /// </summary>
  private HandleRef swigCPtr;

  internal ISearchParameterRelativeAnglesProxy(IntPtr cPtr, bool cMemoryOwn) : base (NativeBindings.ISearchParameterRelativeAngles_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISearchParameterRelativeAnglesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterRelativeAnglesProxy() {
    Dispose();
  }
  
  /// <summary>
  /// Dispose runs under a lock on this proxy, so two threads disposing it together cannot both see
  /// the flag set and delete twice.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISearchParameterRelativeAngles(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISearchParameterRelativeAnglesProxy) {
      // Compares only the handles at this level, so any object of another type, null included, is
      // unequal.
      equal = ((ISearchParameterRelativeAnglesProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    // Hashing by address keeps this consistent with Equals. On a 64-bit address only the low 32
    // bits survive the cast.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getHorizontalAngle() {
    double ret = NativeBindings.ISearchParameterRelativeAngles_getHorizontalAngle(swigCPtr);
    // If the native call set a pending exception, it is thrown here and ret is discarded.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setHorizontalAngle(double horizontalAngle) {
    // No managed check against the minimum or maximum is made before forwarding the angle.
    NativeBindings.ISearchParameterRelativeAngles_setHorizontalAngle(swigCPtr, horizontalAngle);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getVerticalAngle() {
    double ret = NativeBindings.ISearchParameterRelativeAngles_getVerticalAngle(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setVerticalAngle(double verticalAngle) {
    NativeBindings.ISearchParameterRelativeAngles_setVerticalAngle(swigCPtr, verticalAngle);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getVerticalAngleMinimum() {
    // The vertical bounds are fetched from the native object on each call rather than cached, so
    // they reflect its current state.
    double ret = NativeBindings.ISearchParameterRelativeAngles_getVerticalAngleMinimum(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual double getVerticalAngleMaximum() {
    double ret = NativeBindings.ISearchParameterRelativeAngles_getVerticalAngleMaximum(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual double getHorizontalAngleMinimum() {
    // Getters only, with no matching setters, for both horizontal bounds.
    double ret = NativeBindings.ISearchParameterRelativeAngles_getHorizontalAngleMinimum(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual double getHorizontalAngleMaximum() {
    double ret = NativeBindings.ISearchParameterRelativeAngles_getHorizontalAngleMaximum(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
