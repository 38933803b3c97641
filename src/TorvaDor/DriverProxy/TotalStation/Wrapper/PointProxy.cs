/*
 * Wraps a native point object with integer X and Y coordinates in a managed class. Its pointer is
 * held in a HandleRef, and every constructor and property access is forwarded to a native binding
 * function. After each native call the code checks the shared pending-exception state and rethrows
 * what it holds, so a native failure surfaces as a managed exception at the call site. Disposal,
 * whether explicit or from the finalizer, deletes the native object only when this wrapper owns
 * it.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class PointProxy : global::System.IDisposable {
  /// <summary>
  /// Pairing the pointer with this wrapper keeps the wrapper reachable for the length of each
  /// native call that receives it, so the finalizer cannot free the object mid-call. It is replaced
  /// by a zero handle once disposed.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete, so a
  /// second Dispose cannot free the same object again.
  /// </summary>
  protected bool swigCMemOwn;

  internal PointProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(PointProxy obj) {
    // A null wrapper maps to a zero pointer, so native code is handed a null object instead of
    // this method dereferencing null.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PointProxy() {
    Dispose();
  }

  /// <summary>
  /// A repeated call finds the zero handle and skips the delete. A wrapper built with cMemoryOwn
  /// false only drops its handle and never deletes.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.CSharp_delete_PointProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Equality goes by native address: two wrappers over the same native point are equal whatever
    // their ownership, and any two disposed wrappers are equal because both hold zero.
    if (obj is PointProxy)
      equal = (((PointProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // In a 64-bit process the cast keeps the low 32 bits, for example address 0x100000010 hashes
    // to 16, so distinct addresses can collide while equal wrappers still hash alike.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The new native point is owned by this wrapper. The pending-exception check runs after the
  /// handle is stored, so a failed native construction throws from this constructor body.
  /// </summary>
  public PointProxy() : this(global::CalibrationBridge.NativeBindings.CSharp_new_PointProxy__SWIG_0(), true) {
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public PointProxy(int x, int y) : this(global::CalibrationBridge.NativeBindings.CSharp_new_PointProxy__SWIG_1(x, y), true) {
    if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public int X { set {
      // Every set and get crosses into native code and nothing is cached here, so each read
      // returns the value the native object holds at that moment.
      global::CalibrationBridge.NativeBindings.CSharp_PointProxy_X_set(swigCPtr, value);
      if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    } 
    get {
      int ret = global::CalibrationBridge.NativeBindings.CSharp_PointProxy_X_get(swigCPtr);
      if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    } 
  }

  public int Y { set {
      global::CalibrationBridge.NativeBindings.CSharp_PointProxy_Y_set(swigCPtr, value);
      if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    } 
    get {
      int ret = global::CalibrationBridge.NativeBindings.CSharp_PointProxy_Y_get(swigCPtr);
      if(global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    } 
  }

}

}
