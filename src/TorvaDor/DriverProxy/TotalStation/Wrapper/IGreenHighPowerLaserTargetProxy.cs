/*
 * Wraps a native green high-power laser target so managed code can set and read its laser mode and
 * distance and read its state. Each method passes the native handle to a NativeBindings entry
 * point, then rethrows any exception the native side queued, so native errors surface as managed
 * exceptions right after the call. ITargetProxy receives the upcast pointer and is cleaned up from
 * this Dispose.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  public class IGreenHighPowerLaserTargetProxy : ITargetProxy {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base gets the pointer converted by the upcast binding, while this class keeps the
    /// original pointer for its own bindings; cMemoryOwn goes to the base and decides whether
    /// Dispose deletes the native object.
    /// </summary>
    internal IGreenHighPowerLaserTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IGreenHighPowerLaserTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetNativeHandle(IGreenHighPowerLaserTargetProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IGreenHighPowerLaserTargetProxy() {
      Dispose();
    }

    /// <summary>
    /// This level's cleanup runs before base.Dispose; once the handle is zero, a repeated call,
    /// including the finalizer's, skips the delete.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            NativeBindings.CSharp_delete_IGreenHighPowerLaserTargetProxy(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IGreenHighPowerLaserTargetProxy)
        equal = (((IGreenHighPowerLaserTargetProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
    }

    public override int GetHashCode() {
      // Casting the 64-bit address to int keeps only its low 32 bits, so instances that Equals
      // treats as equal get equal hashes.
      return (int)this.swigCPtr.Handle.ToInt64();
    }

    public virtual void setLaserMode(GreenHighPowerLaserModeProxy laserMode) {
      NativeBindings.CSharp_IGreenHighPowerLaserTargetProxy_setLaserMode(swigCPtr, (int)laserMode);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    public virtual GreenHighPowerLaserModeProxy getLaserMode() {
      int ret = NativeBindings.CSharp_IGreenHighPowerLaserTargetProxy_getLaserMode(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      // The enum cast does not check that the native integer is a defined member.
      return (GreenHighPowerLaserModeProxy)ret;
    }

    public virtual void setDistance(double distance) {
      NativeBindings.CSharp_IGreenHighPowerLaserTargetProxy_setDistance(swigCPtr, distance);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    public virtual double getDistance() {
      double ret = NativeBindings.CSharp_IGreenHighPowerLaserTargetProxy_getDistance(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    public virtual GreenHighPowerLaserStateProxy getState() {
      int ret = NativeBindings.CSharp_IGreenHighPowerLaserTargetProxy_getState(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return (GreenHighPowerLaserStateProxy)ret;
    }

  }
}
