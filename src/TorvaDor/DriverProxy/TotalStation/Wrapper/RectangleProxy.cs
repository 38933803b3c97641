/*
 * Wraps a native rectangle with integer X, Y, Width and Height, each read or written through its
 * own native getter or setter followed by a check of the pending-exception state. The wrapper
 * keeps the native pointer in a HandleRef, compares and hashes by that address, and deletes the
 * native object in Dispose only when it owns it. The finalizer routes through the same Dispose,
 * which suppresses further finalization once it has run.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class RectangleProxy : global::System.IDisposable {
  /// <summary>
  /// The HandleRef ties the pointer to this wrapper so it is not collected while a native getter or
  /// setter is still using it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RectangleProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(RectangleProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~RectangleProxy() {
    Dispose();
  }

  /// <summary>
  /// Clears ownership, deletes, then zeroes the handle in that order under a lock. Any later call
  /// or finalizer run finds zero and leaves the native side alone.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.CSharp_delete_RectangleProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A non-RectangleProxy argument, null included, fails the type test and gives false; otherwise
  /// only the two native addresses decide, not the coordinates.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is RectangleProxy)
      equal = (((RectangleProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // The address truncated to int serves as the hash, so two rectangles with the same X, Y, Width
    // and Height but different native objects usually hash differently.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Allocates a native rectangle owned by this wrapper, then throws if the native constructor
  /// recorded an exception.
  /// </summary>
  public RectangleProxy() : this(global::CalibrationBridge.NativeBindings.CSharp_new_RectangleProxy__SWIG_0(), true) {
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// The four values are passed to the native constructor in x, y, width, height order; the managed
  /// side applies no check such as rejecting a negative width.
  /// </summary>
  public RectangleProxy(int x, int y, int width, int height) : this(global::CalibrationBridge.NativeBindings.CSharp_new_RectangleProxy__SWIG_1(x, y, width, height), true) {
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Like the other three properties, X has no managed backing field: each access is one native
  /// call followed by the pending-exception check.
  /// </summary>
  public int X { set {
      global::CalibrationBridge.NativeBindings.CSharp_RectangleProxy_X_set(swigCPtr, value);
      if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    } 
    get {
      int ret = global::CalibrationBridge.NativeBindings.CSharp_RectangleProxy_X_get(swigCPtr);
      if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    } 
  }

  public int Y { set {
      global::CalibrationBridge.NativeBindings.CSharp_RectangleProxy_Y_set(swigCPtr, value);
      if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    } 
    get {
      int ret = global::CalibrationBridge.NativeBindings.CSharp_RectangleProxy_Y_get(swigCPtr);
      if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    } 
  }

  /// <summary>
  /// Width is written as given; nothing here ties it to X, so changing X leaves Width unchanged.
  /// </summary>
  public int Width { set {
      global::CalibrationBridge.NativeBindings.CSharp_RectangleProxy_Width_set(swigCPtr, value);
      if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    } 
    get {
      int ret = global::CalibrationBridge.NativeBindings.CSharp_RectangleProxy_Width_get(swigCPtr);
      if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    } 
  }

  /// <summary>
  /// The getter returns the value only after the exception check, so a native failure never yields
  /// a partial result.
  /// </summary>
  public int Height { set {
      global::CalibrationBridge.NativeBindings.CSharp_RectangleProxy_Height_set(swigCPtr, value);
      if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    } 
    get {
      int ret = global::CalibrationBridge.NativeBindings.CSharp_RectangleProxy_Height_get(swigCPtr);
      if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    } 
  }

}

}
