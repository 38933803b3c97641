/*
 * Wraps a native horizontal-angle search parameter that exposes one settable horizontal angle
 * along with read-only minimum and maximum values. Every accessor goes through NativeBindings
 * using this class's handle and then rethrows any exception left pending. Disposal deletes the
 * native object only when this proxy owns it, and then hands over to the base so its own handle is
 * cleared too.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISearchParameterHorizontalAngleProxy : ISearchParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to the base and the raw pointer stays here, which gives two handles to
  /// one native object.
  /// </summary>
  internal ISearchParameterHorizontalAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base (NativeBindings.ISearchParameterHorizontalAngle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISearchParameterHorizontalAngleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterHorizontalAngleProxy() {
    Dispose();
  }
  
  /// <summary>
  /// Clearing swigCMemOwn before base.Dispose runs keeps the base from issuing its own delete, so
  /// an owned object is deleted exactly once.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISearchParameterHorizontalAngle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISearchParameterHorizontalAngleProxy) {
      equal = ((ISearchParameterHorizontalAngleProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    // The hash is the native address, so proxies that are equal hash alike. In the default
    // unchecked context the int cast keeps only the low 32 bits, so an address of 0x100000010
    // hashes to 16.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getHorizontalAngle() {
    double ret = NativeBindings.ISearchParameterHorizontalAngle_getHorizontalAngle(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setHorizontalAngle(double horizontalAngle) {
    NativeBindings.ISearchParameterHorizontalAngle_setHorizontalAngle(swigCPtr, horizontalAngle);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// The limits are read from the native object each time. Nothing on the managed side checks a
  /// value given to setHorizontalAngle against them.
  /// </summary>
  public virtual double getHorizontalAngleMinimum() {
    double ret = NativeBindings.ISearchParameterHorizontalAngle_getHorizontalAngleMinimum(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual double getHorizontalAngleMaximum() {
    double ret = NativeBindings.ISearchParameterHorizontalAngle_getHorizontalAngleMaximum(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
