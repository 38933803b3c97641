/*
 * Wraps a native event that carries spherical angles. The public constructor creates the native
 * event from a SphericalAnglesProxy and takes ownership of it. getAngles returns a view of the
 * carried angles that does not own them. Unlike the observation wrappers, this class has no base
 * proxy, so it declares its own ownership flag and implements IDisposable directly.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IdleAnglesChangedEventProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This flag is protected, so subclasses can clear it in their own Dispose before this one runs.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The internal constructor does no exception check. The public constructor performs that check
  /// after chaining here.
  /// </summary>
  internal IdleAnglesChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getIdleAnglesHandleRef(IdleAnglesChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IdleAnglesChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IdleAnglesChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // With no base proxy, there is nothing to chain to after suppressing finalization.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IdleAnglesChangedEventProxy) {
      equal = (((IdleAnglesChangedEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The native event is created from the angles' handle and wrapped with ownership set to true.
  /// Disposing this proxy therefore deletes the event.
  /// </summary>
  public IdleAnglesChangedEventProxy(DriverProxy.Common.Wrapper.SphericalAnglesProxy angles) : this(NativeBindings.CSharp_new_IdleAnglesChangedEventProxy(DriverProxy.Common.Wrapper.SphericalAnglesProxy.getCPtr(angles)), true) {
    // If the native side reports an error, the exception escapes the constructor after the owning
    // wrapper already exists. The finalizer then handles that instance.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }
  public DriverProxy.Common.Wrapper.SphericalAnglesProxy getAngles() {
    // The angles proxy is created with ownership false, unlike the event itself, so disposing it
    // does not delete the native angles.
    DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new DriverProxy.Common.Wrapper.SphericalAnglesProxy(NativeBindings.CSharp_IdleAnglesChangedEventProxy_getAngles(swigCPtr), false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
