/*
 * Wraps a native multi-target search interface: callers register listeners for search state,
 * observations and progress, build search parameters, start a search and can cancel it. Each
 * method hands swigCPtr and its arguments to NativeBindings, then throws any error the native side
 * left in NativeBindings.PendingExceptionState. Listener and vector arguments are turned into
 * native pointers through their GetCPtr helpers, and no listener is stored on the managed side.
 * createParameter yields caller-owned parameter wrappers for search, while getSsiMultiTargetSearch
 * only borrows an existing native object.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISsiMultiTargetSearchProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
  /// <summary>
  /// Pointer to the native search interface itself; the base class holds its own upcast pointer.
  /// Wrapping it in HandleRef keeps this object alive while a native call uses it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn tells Dispose whether to delete the native object; factory calls pass false, so
  /// such wrappers never free it.
  /// </summary>
  internal ISsiMultiTargetSearchProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiMultiTargetSearchProxy_SWIGUpcast(cPtr), cMemoryOwn) {			
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISsiMultiTargetSearchProxy obj) {			
    // Null becomes a zero handle, letting callers pass a missing wrapper to native code as a null
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiMultiTargetSearchProxy() {			
    Dispose();
  }

  public override void Dispose() {			
    lock(this) {						
      if (swigCPtr.Handle != IntPtr.Zero) {				
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a later Dispose, including the finalizer's,
          // will not delete twice.
          swigCMemOwn = false;
          NativeBindings.delete_ISsiMultiTargetSearchProxy(swigCPtr);
        }
        // After zeroing, this wrapper equals any other disposed wrapper of this type and further
        // Dispose calls skip native cleanup.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base class then disposes its share, whether or not this level deleted anything.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {			
    bool equality = false;
    if (obj is ISsiMultiTargetSearchProxy)  {				
      // Two wrappers are equal only when they point to the same native object; null and other
      // types give false.
      equality = (((ISsiMultiTargetSearchProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    
    return equality;
  }

  public override int GetHashCode() {			
    // Casting the 64-bit value keeps its low 32 bits in the default unchecked context, e.g.
    // 0x300000004 hashes to 4; this stays consistent with Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void addSearchStateChangedListener(ISearchStateChangedListenerProxy listener) {			
    // Registration is forwarded by pointer only; this class keeps no reference to the listener.
    NativeBindings.ISsiMultiTargetSearchProxy_addSearchStateChangedListener(swigCPtr, ISearchStateChangedListenerProxy.GetCPtr(listener));
    // After the native call returns, any error it stored is taken from PendingExceptionState and
    // thrown as a managed exception.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void removeSearchStateChangedListener(ISearchStateChangedListenerProxy listener) {			
    // Removal passes the same kind of pointer, so it acts on whatever native object that listener
    // wrapper refers to.
    NativeBindings.ISsiMultiTargetSearchProxy_removeSearchStateChangedListener(swigCPtr, ISearchStateChangedListenerProxy.GetCPtr(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void addSearchObservationsListener(ISearchObservationsListenerProxy listener) {			
    // Observation listeners are registered separately from state and progress listeners, each
    // through its own native entry point.
    NativeBindings.ISsiMultiTargetSearchProxy_addSearchObservationsListener(swigCPtr, ISearchObservationsListenerProxy.GetCPtr(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void removeSearchObservationsListener(ISearchObservationsListenerProxy listener) {			
    NativeBindings.ISsiMultiTargetSearchProxy_removeSearchObservationsListener(swigCPtr, ISearchObservationsListenerProxy.GetCPtr(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void addSearchProgressListener(ISearchProgressListenerProxy listener) {			
    // Progress listeners use a third native entry point, with the same pointer passing and error
    // check as the other two.
    NativeBindings.ISsiMultiTargetSearchProxy_addSearchProgressListener(swigCPtr, ISearchProgressListenerProxy.GetCPtr(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void removeSearchProgressListener(ISearchProgressListenerProxy listener) {			
    NativeBindings.ISsiMultiTargetSearchProxy_removeSearchProgressListener(swigCPtr, ISearchProgressListenerProxy.GetCPtr(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual SearchStateProxy getSearchState() {			
    // The state comes back as an int and is cast to the enum unchecked.
    SearchStateProxy ret = (SearchStateProxy)NativeBindings.ISsiMultiTargetSearchProxy_getSearchState(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual SearchParameterTypeVector listSupportedSearchParameterTypes() {			
    // The vector owns the returned native list and frees it on Dispose.
    SearchParameterTypeVector ret = new SearchParameterTypeVector(NativeBindings.ISsiMultiTargetSearchProxy_listSupportedSearchParameterTypes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isSearchParameterSupported(SearchParameterTypeProxy type) {			
    // The enum is passed as its int value.
    bool ret = NativeBindings.ISsiMultiTargetSearchProxy_isSearchParameterSupported(swigCPtr, (int)type);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual ISearchParameterProxy createParameter(SearchParameterTypeProxy parameterType) {			
    IntPtr cPtr = NativeBindings.ISsiMultiTargetSearchProxy_createParameter(swigCPtr, (int)parameterType);
    // A zero pointer from native code becomes null; otherwise the caller owns the parameter and
    // should dispose it.
    ISearchParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterProxy(cPtr, true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void search(SearchParameterVector parameter) {			
    // Passes the parameter vector by pointer and returns nothing; any outcome is left to the
    // registered listeners and getSearchState, apart from errors thrown here.
    NativeBindings.ISsiMultiTargetSearchProxy_search(swigCPtr, SearchParameterVector.GetCPtr(parameter));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void cancelSearch() {			
    // Cancellation follows the same pattern: one native call, then the pending-exception check.
    NativeBindings.ISsiMultiTargetSearchProxy_cancelSearch(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public static ISsiMultiTargetSearchProxy getSsiMultiTargetSearch(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {			
    IntPtr cPtr = NativeBindings.ISsiMultiTargetSearchProxy_getSsiMultiTargetSearch(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
    // Wraps the native result without taking ownership, or returns null when native code gives a
    // zero pointer.
    ISsiMultiTargetSearchProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiMultiTargetSearchProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
