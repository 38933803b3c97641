/*
 * Wraps a native search progress event that carries a single byte-sized progress value, fixed when
 * the wrapper creates the event and read back through getSearchProgress. The wrapper holds a
 * native handle, frees the native object on Dispose or finalization only when it owns it, and
 * turns any pending native error into a managed exception after each native call.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using System;
  using System.Runtime.InteropServices;

  public class SearchProgressEventProxy : global::System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal SearchProgressEventProxy(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(SearchProgressEventProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~SearchProgressEventProxy() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            global::CalibrationBridge.NativeBindings.delete_SearchProgressEventProxy(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is SearchProgressEventProxy)
        equal = (((SearchProgressEventProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
    }

    public override int GetHashCode() {
      // The hash comes from the pointer, keeping it consistent with Equals.
      return (int)swigCPtr.Handle.ToInt64();
    }

    /// <summary>
    /// The new wrapper owns the native event it creates and deletes it on Dispose.
    /// </summary>
    public SearchProgressEventProxy(byte percentage) : this(global::CalibrationBridge.NativeBindings.new_SearchProgressEventProxy(percentage), true) {
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public byte getSearchProgress() {
      byte ret = global::CalibrationBridge.NativeBindings.SearchProgressEventProxy_getSearchProgress(swigCPtr);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

  }
}
