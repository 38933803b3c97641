/*
 * Wraps a native search-mode parameter, which lets managed code read and set the active mode, list
 * the modes the native side supports, and test a single mode. Modes cross the boundary as ints and
 * are cast to and from SearchModeProxy. Each call checks for a pending native exception before it
 * returns.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISearchParameterModeProxy : ISearchParameterProxy {
  private HandleRef swigCPtr;

  internal ISearchParameterModeProxy(IntPtr cPtr, bool cMemoryOwn) : base (NativeBindings.ISearchParameterMode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISearchParameterModeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterModeProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISearchParameterMode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISearchParameterModeProxy) {
      equal = ((ISearchParameterModeProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual SearchModeProxy getSearchMode() {
    // The native int is cast to the enum directly. In C# a value with no named member still casts
    // without error, so callers may receive an unnamed mode.
    SearchModeProxy ret = (SearchModeProxy)NativeBindings.ISearchParameterMode_getSearchMode(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setSearchMode(SearchModeProxy searchMode) {
    // The enum is passed as its underlying int. Whether a mode is accepted is decided natively,
    // and a rejection surfaces through the pending-exception check.
    NativeBindings.ISearchParameterMode_setSearchMode(swigCPtr, (int)searchMode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual SearchModeVector listSupportedSearchModes() {
    // The vector proxy is built with its ownership flag set, unlike the proxies made by the base
    // class's factory methods. If the exception check throws, that new vector is simply left to
    // its own cleanup.
    SearchModeVector ret = new SearchModeVector(NativeBindings.ISearchParameterMode_listSupportedSearchModes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(SearchModeProxy mode) {
    // This queries the native side one mode at a time instead of searching the list returned by
    // listSupportedSearchModes.
    bool ret = NativeBindings.ISearchParameterMode_isSupported(swigCPtr, (int)mode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
