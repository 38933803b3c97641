/*
 * Wraps a native update that carries scan file information. It is built from an IFileInfoProxy and
 * read back with getScanFile. The update itself is owned and deleted on disposal, but the file
 * info it returns is not.
 */
namespace TorvaDor.DriverProxy.Scanner.Wrapper {
using TorvaDor.DriverProxy.Common.Wrapper;
using System;
using System.Runtime.InteropServices;
using ProductInfo;

public class ScanFileUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ScanFileUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ScanFileUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ScanFileUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ScannerNative.CSharp_delete_ScanFileUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ScanFileUpdateProxy) {
      // Compares native addresses, so separate wrappers over one native update are equal.
      equal = (((ScanFileUpdateProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public ScanFileUpdateProxy(IFileInfoProxy fileInfo) : this(ScannerNative.CSharp_new_ScanFileUpdateProxy(IFileInfoProxy.getCPtr(fileInfo)), true) {
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public IFileInfoProxy getScanFile() {
    // The file info is wrapped without ownership, so disposing it leaves the native object alive.
    // No zero check is made, so a wrapper is returned even for a null pointer.
    IFileInfoProxy ret = new IFileInfoProxy(ScannerNative.CSharp_ScanFileUpdateProxy_getScanFile(swigCPtr), false);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
