/*
 * Looks up the green high-power laser collimation error within a native instrument error and wraps
 * it as an ICollimationErrorProxy. The lookup returns null for a zero pointer, and otherwise
 * returns a wrapper that does not own its native object. As in the rest of this hierarchy, Dispose
 * zeroes the handle and then chains to the base under the same lock.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IGreenHighPowerLaserCollimationErrorProxy : ICollimationErrorProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast binding converts the pointer to the one the collimation error base expects. This
  /// class keeps the original pointer.
  /// </summary>
  internal IGreenHighPowerLaserCollimationErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IGreenHighPowerLaserCollimationErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getGreenLaserCollimationHandleRef(IGreenHighPowerLaserCollimationErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGreenHighPowerLaserCollimationErrorProxy () {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A finalizer run after an explicit Dispose finds the flag and handle already cleared, so
        // it deletes nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IGreenHighPowerLaserCollimationErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // base.Dispose runs inside this lock, so the whole chain of releases happens as one step for
      // this instance.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IGreenHighPowerLaserCollimationErrorProxy) {
      equal = (((IGreenHighPowerLaserCollimationErrorProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public static IGreenHighPowerLaserCollimationErrorProxy getGreenHighPowerLaserCollimationError(DriverProxy.Common.Wrapper.IInstrumentErrorProxy iObj) {
    // The input is an IInstrumentErrorProxy, not a collimation error. The native call picks out
    // this specific error, or returns zero when it is not present.
    IntPtr cPtr = NativeBindings.CSharp_getGreenHighPowerLaserCollimationError(DriverProxy.Common.Wrapper.IInstrumentErrorProxy.getCPtr(iObj));
    // A zero pointer gives null, and any other pointer gives a wrapper marked as not owning it.
    IGreenHighPowerLaserCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new IGreenHighPowerLaserCollimationErrorProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
