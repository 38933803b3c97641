/*
 * Wraps a native line-of-sight search parameter that adds no accessors beyond the base class's
 * getSearchParameterType. This class only ties lifetime, equality and hashing to its own native
 * handle, while the base holds the upcast one.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISearchParameterLineOfSightProxy : ISearchParameterProxy {
  private HandleRef swigCPtr;

  internal ISearchParameterLineOfSightProxy(IntPtr cPtr, bool cMemoryOwn) : base (NativeBindings.ISearchParameterLineOfSight_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISearchParameterLineOfSightProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterLineOfSightProxy() {
    Dispose();
  }
  
  /// <summary>
  /// If this proxy owns the object it deletes it through the line-of-sight binding and clears the
  /// flag, so base.Dispose only zeroes its handle. A second call finds the handle already zero.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISearchParameterLineOfSight(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISearchParameterLineOfSightProxy) {
      // Only the handle at this level is compared, so a plain ISearchParameterProxy passed in is
      // unequal even when it wraps the same object.
      equal = ((ISearchParameterLineOfSightProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

}

}
