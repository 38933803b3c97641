/*
 * Serves as the base proxy for a native search parameter. It holds the handle and the ownership
 * flag that every derived proxy shares. Its static getters take any proxy, ask NativeBindings for
 * a specific view of the same native object, and wrap a non-zero result in the matching derived
 * proxy with ownership off. A zero pointer yields null. Each call, including
 * getSearchParameterType, rethrows a pending native exception after the native call returns.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISearchParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This flag is shared with the derived classes. Whichever Dispose runs first deletes the native
  /// object and clears the flag, so no later Dispose in the chain deletes it again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// When cMemoryOwn is false, Dispose only forgets the pointer and the native object is never
  /// deleted from here.
  /// </summary>
  internal ISearchParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy maps to a zero handle, so the static getters below pass a zero pointer to the
  /// native side instead of failing on the managed side.
  /// </summary>
  internal static HandleRef GetHandle(ISearchParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISearchParameterProxy() {
    Dispose();
  }
  
  /// <summary>
  /// This is the last step of every derived Dispose. When a derived class has already deleted the
  /// object, the flag arrives false and only the handle is zeroed. Calling it again is harmless
  /// because the handle check is skipped.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISearchParameter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISearchParameterProxy) {
      equal = ((ISearchParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual SearchParameterTypeProxy getSearchParameterType() {
    // The native int is cast straight to SearchParameterTypeProxy without a range check.
    SearchParameterTypeProxy ret = (SearchParameterTypeProxy)NativeBindings.ISearchParameter_getSearchParameterType(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ISearchParameterRelativeAnglesProxy getSearchParameterRelativeAngles(ISearchParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.ISearchParameter_getSearchParameterRelativeAngles(ISearchParameterProxy.GetHandle(iObj));
    // Built with ownership off, so disposing the result never deletes the native object. Its
    // lifetime stays with whoever owns iObj's object. A zero pointer from the native call gives
    // null rather than an empty proxy.
    ISearchParameterRelativeAnglesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterRelativeAnglesProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ISearchParameterAbsoluteAnglesProxy getSearchParameterAbsoluteAngles(ISearchParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.ISearchParameter_getSearchParameterAbsoluteAngles(ISearchParameterProxy.GetHandle(iObj));
    // Same pattern as the other getters: a non-owning wrapper, or null when the native side
    // returns a zero pointer.
    ISearchParameterAbsoluteAnglesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterAbsoluteAnglesProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ISearchParameterHorizontalAngleProxy getSearchParameterHorizontalAngle(ISearchParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.ISearchParameter_getSearchParameterHorizontalAngle(ISearchParameterProxy.GetHandle(iObj));
    // The proxy is made before the exception check, so if the check throws, the non-owning wrapper
    // is discarded without deleting anything.
    ISearchParameterHorizontalAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterHorizontalAngleProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ISearchParameterLineOfSightProxy getSearchParameterLineOfSight(ISearchParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.ISearchParameter_getSearchParameterLineOfSight(ISearchParameterProxy.GetHandle(iObj));
    // Returns null when the native side yields no line-of-sight view of iObj, for example when
    // iObj is null and a zero handle was passed in.
    ISearchParameterLineOfSightProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterLineOfSightProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ISearchParameterTargetModeProxy getSearchParameterTargetMode(ISearchParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.ISearchParameter_getSearchParameterTargetMode(ISearchParameterProxy.GetHandle(iObj));
    // Non-owning, like every result from these getters.
    ISearchParameterTargetModeProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterTargetModeProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ISearchParameterModeProxy getSearchParameterMode(ISearchParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.ISearchParameter_getSearchParameterMode(ISearchParameterProxy.GetHandle(iObj));
    // The returned mode proxy shares iObj's native object. Disposing either proxy does not delete
    // it when neither proxy owns it.
    ISearchParameterModeProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterModeProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ISearchParameterViewProxy getSearchParameterView(ISearchParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.ISearchParameter_getSearchParameterView(ISearchParameterProxy.GetHandle(iObj));
    // The view proxy's type is not shown here. Only its constructor's pointer and ownership
    // arguments are relied on.
    ISearchParameterViewProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterViewProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ISearchParameterRelativeAnglesLongRangeProxy getSearchParameterRelativeAnglesLongRange(ISearchParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.ISearchParameter_getSearchParameterRelativeAnglesLongRange(ISearchParameterProxy.GetHandle(iObj));
    // Non-owning wrapper, or null when the returned pointer is zero.
    ISearchParameterRelativeAnglesLongRangeProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterRelativeAnglesLongRangeProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
