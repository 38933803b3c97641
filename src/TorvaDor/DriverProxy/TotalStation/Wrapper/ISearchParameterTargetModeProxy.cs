/*
 * Wraps a native target-mode search parameter with a single settable target mode that crosses the
 * native boundary as an int. Both accessors check for a pending native exception after the call.
 * Disposal deletes the native object only when this proxy owns it, then defers to the base to
 * clear its handle.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISearchParameterTargetModeProxy : ISearchParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and this field keeps the raw one, so the two handles may
  /// hold different addresses for one object.
  /// </summary>
  internal ISearchParameterTargetModeProxy(IntPtr cPtr, bool cMemoryOwn) : base (NativeBindings.ISearchParameterTargetMode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISearchParameterTargetModeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterTargetModeProxy() {
    Dispose();
  }
  
  /// <summary>
  /// The flag is cleared before the base runs, which keeps the base from deleting the object a
  /// second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISearchParameterTargetMode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISearchParameterTargetModeProxy) {
      equal = ((ISearchParameterTargetModeProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual TargetModeProxy getTargetMode() {
    // A direct cast from the native int, so a value with no named TargetModeProxy member is
    // returned without error.
    TargetModeProxy ret = (TargetModeProxy)NativeBindings.ISearchParameterTargetMode_getTargetMode(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setTargetMode(TargetModeProxy targetMode) {
    // Sent as the enum's underlying int. Whether the native side accepts it is known only through
    // the exception check that follows.
    NativeBindings.ISearchParameterTargetMode_setTargetMode(swigCPtr, (int)targetMode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
