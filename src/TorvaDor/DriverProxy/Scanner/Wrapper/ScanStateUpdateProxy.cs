/*
 * Wraps a native state update that carries a single ScanStateProxy value. The constructor converts
 * the value to int for ScannerNative, and getScanState casts the int back, so both sides rely on
 * the same numeric values. Each call rethrows any exception left pending by the native side.
 * Disposal, equality and hashing follow the pointer-based pattern of the other wrappers.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;
using TorvaDor.DriverProxy.Scanner.Wrapper;

namespace TorvaDor.DriverProxy.Scanner.Wrapper {
  public class ScanStateUpdateProxy : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ScanStateUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(ScanStateUpdateProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ScanStateUpdateProxy() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ScannerNative.CSharp_delete_ScanStateUpdateProxy(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ScanStateUpdateProxy)
        equal = (((ScanStateUpdateProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
      return equal;
    }

    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }

    /// <summary>
    /// The state crosses the native boundary only as its integer value.
    /// </summary>
    public ScanStateUpdateProxy(ScanStateProxy scanSate) : this(ScannerNative.CSharp_new_ScanStateUpdateProxy((int)scanSate), true) {
      if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    }

    public ScanStateProxy getScanState() {
      // Casting an integer to an enum never fails in C#, so a value with no named member comes
      // back unchanged.
      ScanStateProxy ret = (ScanStateProxy)ScannerNative.CSharp_ScanStateUpdateProxy_getScanState(swigCPtr);
      if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
      return ret;
    }

  }

}
