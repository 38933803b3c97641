/*
 * Wraps a native tilt-changed event object that is built from a LevelTiltProxy, or copied from
 * another such event, and is owned by this wrapper when built through the public constructors.
 * getTilt returns the tilt as a new wrapper. Equality and the hash code follow the native address,
 * and every native call is followed by a check of NativeBindings.PendingExceptionState.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class TiltChangedEventProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TiltChangedEventProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TiltChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TiltChangedEventProxy() {
    Dispose();
  }

  /// <summary>
  /// The lock, plus clearing the owner flag before the delete, means the native event is freed at
  /// most once, whether by Dispose or by the finalizer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_TiltChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equal only when both wrappers point at the same native object. A copy made with the copy
  /// constructor has its own address and so is not equal to the original.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is TiltChangedEventProxy)
      equal = (((TiltChangedEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Builds the event from the tilt's native pointer, and this wrapper owns the result.
  /// </summary>
  public TiltChangedEventProxy(LevelTiltProxy tilt) : this(NativeBindings.new_TiltChangedEventProxy__SWIG_0(LevelTiltProxy.GetCPtr(tilt)), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public LevelTiltProxy getTilt() {
    // Every call creates a fresh LevelTiltProxy around the returned pointer, with true as the
    // second argument.
    LevelTiltProxy ret = new LevelTiltProxy(NativeBindings.TiltChangedEventProxy_getTilt(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Copies the native event behind copyMe. A null copyMe passes a zero pointer, since getCPtr maps
  /// null to zero.
  /// </summary>
  public TiltChangedEventProxy(TiltChangedEventProxy copyMe) : this(NativeBindings.new_TiltChangedEventProxy__SWIG_1(TiltChangedEventProxy.getCPtr(copyMe)), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
