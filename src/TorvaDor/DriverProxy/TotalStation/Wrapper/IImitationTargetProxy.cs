using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  public class IImitationTargetProxy : ITargetProxy {
    private HandleRef swigCPtr;

    internal IImitationTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IImitationTargetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetNativeHandle(IImitationTargetProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IImitationTargetProxy() {
      Dispose();
    }

    /// <summary>
    /// Deletes through this type's binding only when the ownership flag inherited from ITargetProxy
    /// is set, then lets the base finish its own cleanup.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            NativeBindings.CSharp_delete_IImitationTargetProxy(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IImitationTargetProxy)
        equal = (((IImitationTargetProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
    }

    public override int GetHashCode() {
      return (int)this.swigCPtr.Handle.ToInt64();
    }

  }
}
