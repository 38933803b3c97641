/*
 * Wraps a native finelock prism target as a subclass of IPrismTargetProxy with no extra
 * operations, and serves as the base for the long-range variant. It keeps its own typed pointer,
 * gives the base an upcast one, and chains Dispose to base.Dispose() after releasing this level
 * when it owns it.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class IPrismFinelockTargetProxy : IPrismTargetProxy {
  private HandleRef swigCPtr;

  internal IPrismFinelockTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IPrismFinelockTargetProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IPrismFinelockTargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPrismFinelockTargetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IPrismFinelockTargetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPrismFinelockTargetProxy)
      equal = (((IPrismFinelockTargetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// Truncates the 64-bit address to an int, so equal wrappers hash alike, while distinct addresses
  /// may share a hash.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }
}
}
