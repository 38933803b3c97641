/*
 * Holds a native power-source event built from an IPowerSourceProxy, whose native pointer goes to
 * the native constructor. It has no base class, so it keeps its own handle and ownership flag, and
 * its disposal ends without a base call.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class PowerSourceEventProxy : IDisposable {
  internal HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native event. The IPowerSourceProxy constructor sets it to
  /// true, and the pointer constructor takes it from its caller.
  /// </summary>
  protected bool swigCMemOwn;

  public PowerSourceEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(PowerSourceEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PowerSourceEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The zero-handle check turns every Dispose after the first into a no-op. Without it, the
      // finalizer and an explicit call would both reach the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_PowerSourceEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is PowerSourceEventProxy) {
      equal = (((PowerSourceEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// A null powerSource reaches the native constructor as a zero handle, through
  /// IPowerSourceProxy.getCPtr.
  /// </summary>
  public PowerSourceEventProxy(IPowerSourceProxy powerSource) : this(TorvaDorCommonPINVOKE.new_PowerSourceEventProxy(IPowerSourceProxy.getCPtr(powerSource)), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public IPowerSourceProxy getPowerSource() {
    // The returned wrapper is built with cMemoryOwn false, so it is marked as not owning the
    // native power source it points to.
    IPowerSourceProxy ret = new IPowerSourceProxy(TorvaDorCommonPINVOKE.PowerSourceEventProxy_getPowerSource(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
