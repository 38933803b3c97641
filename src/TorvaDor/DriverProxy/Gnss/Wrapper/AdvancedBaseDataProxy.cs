/*
 * Managed handle over a native object carrying a code string and an antenna id, created, read and
 * deleted through NativeBridge. After each native call, NativeBridge.PendingException is checked
 * and any exception captured during the call is rethrown. Wrappers built by the public
 * constructors own their native object and free it on Dispose or finalization, while the internal
 * constructor lets a caller choose whether ownership is taken. Equality and hashing compare native
 * addresses, not contents.
 */
namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;

public class AdvancedBaseDataProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object. It is cleared before deletion, so
  /// a second Dispose never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal AdvancedBaseDataProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(AdvancedBaseDataProxy obj) {
    // A null wrapper becomes a zero handle, so native functions are given a null pointer instead
    // of the wrapper throwing NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AdvancedBaseDataProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes explicit Dispose with the finalizer. Once the handle is zeroed, later
    // calls skip native work but still suppress finalization.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_AdvancedBaseDataProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    var other = obj as AdvancedBaseDataProxy;
    if (other == null)
      return false;
    // Two wrappers are equal when they point at the same native address, even if they are distinct
    // managed objects with different ownership.
    return (((AdvancedBaseDataProxy)obj).swigCPtr).Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to int, so equal wrappers always share a hash.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public AdvancedBaseDataProxy(string code, int antennaId) : this(NativeBridge.new_AdvancedBaseDataProxy__SWIG_0(code, antennaId), true) {
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  /// <summary>
  /// Copies through native code from assignMe's handle, which is zero when assignMe is null. The
  /// new wrapper owns the copy.
  /// </summary>
  public AdvancedBaseDataProxy(AdvancedBaseDataProxy assignMe) : this(NativeBridge.new_AdvancedBaseDataProxy__SWIG_1(AdvancedBaseDataProxy.GetHandle(assignMe)), true) {
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public string getCode() {
    string ret = NativeBridge.AdvancedBaseDataProxy_getCode(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public int getAntennaId() {
    int ret = NativeBridge.AdvancedBaseDataProxy_getAntennaId(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
