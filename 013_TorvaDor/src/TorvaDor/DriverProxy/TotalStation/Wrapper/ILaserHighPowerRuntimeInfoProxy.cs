using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

/// <summary>
/// High power laser runtime counter; the value itself is read through the long service info base.
/// </summary>
public class ILaserHighPowerRuntimeInfoProxy : ILongServiceInfo {
  private HandleRef bbf;
  internal ILaserHighPowerRuntimeInfoProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ILaserHighPowerRuntimeInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    bbf = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ILaserHighPowerRuntimeInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.bbf;
  }

  ~ILaserHighPowerRuntimeInfoProxy() {
    Dispose();
  }

  /// <summary>
  /// Owned native memory is deleted at most once, since the flag is cleared before the delete call.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(bbf.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ILaserHighPowerRuntimeInfo(bbf);
        }
        bbf = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILaserHighPowerRuntimeInfoProxy) {
      equal = (((ILaserHighPowerRuntimeInfoProxy)obj).bbf.Handle == this.bbf.Handle);
    }
    return equal;
  }

  /// <summary>
  /// Derived from the native address, like Equals, so it stays consistent with handle equality.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.bbf.Handle.ToInt64();
  }
}

}
