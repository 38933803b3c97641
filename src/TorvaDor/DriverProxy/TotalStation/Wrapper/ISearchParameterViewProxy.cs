/*
 * Wraps a native search-parameter object so managed code can read and set its search view, which
 * crosses the native boundary as an int and is cast to and from SearchViewProxy. The base class
 * gets the upcast pointer, while this class keeps its own handle for its own native calls. Each
 * native call is followed by a check that rethrows any exception the native side left pending.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISearchParameterViewProxy : ISearchParameterProxy {
  private HandleRef swigCPtr;

  internal ISearchParameterViewProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_ISearchParameterViewProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ISearchParameterViewProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterViewProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when this wrapper owns it, then zeroes the handle so a repeat
  /// call skips deletion, and finally lets the base release its part.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_ISearchParameterViewProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISearchParameterViewProxy)
      equal = (((ISearchParameterViewProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// Equal handles give equal hashes, matching Equals; with 64-bit pointers the cast keeps only the
  /// low 32 bits.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual SearchViewProxy getSearchView() {
    int ret = NativeBindings.CSharp_ISearchParameterViewProxy_getSearchView(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return (SearchViewProxy)ret;
  }

  public virtual void setSearchView(SearchViewProxy searchView) {
    NativeBindings.CSharp_ISearchParameterViewProxy_setSearchView(swigCPtr, (int)searchView);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
