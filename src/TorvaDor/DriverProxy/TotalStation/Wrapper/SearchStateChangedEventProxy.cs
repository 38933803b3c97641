/*
 * Wraps a native event reporting a change of search state, created from a SearchStateProxy value
 * and read back with getSearchState. The enum crosses to native code as its int value and is cast
 * back on return, so both sides must agree on the numbering. Like the other wrappers, it deletes
 * the native object on Dispose or finalization only when it owns it, and rethrows any pending
 * native error after each call.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using System;
  using System.Runtime.InteropServices;

  public class SearchStateChangedEventProxy : global::System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal SearchStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(SearchStateChangedEventProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~SearchStateChangedEventProxy() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            global::CalibrationBridge.NativeBindings.delete_SearchStateChangedEventProxy(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is SearchStateChangedEventProxy)
        equal = (((SearchStateChangedEventProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
    }

    public override int GetHashCode() {
      // Derived from the pointer to stay consistent with Equals.
      return (int)swigCPtr.Handle.ToInt64();
    }

    public SearchStateChangedEventProxy(SearchStateProxy searchState) : this(global::CalibrationBridge.NativeBindings.new_SearchStateChangedEventProxy((int)searchState), true) {
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public SearchStateProxy getSearchState() {
      // A native value with no matching SearchStateProxy member still casts without error and
      // comes back as an unnamed enum value.
      SearchStateProxy ret = (SearchStateProxy)global::CalibrationBridge.NativeBindings.SearchStateChangedEventProxy_getSearchState(swigCPtr);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

  }
}
