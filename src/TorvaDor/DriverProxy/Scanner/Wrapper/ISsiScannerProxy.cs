/*
 * Wraps a native scanner so managed code can register listeners for scan data, progress, state,
 * files and instrument movement, drive a scan with start, stop, suspend and resume, and read the
 * scanning state. Every method passes the held native pointer to a ScannerNative entry point. It
 * then checks ScannerNative.PendingExceptionStore and rethrows any error the native side recorded
 * during that call. Wrappers built with ownership delete the native object in Dispose or the
 * finalizer; those returned by getSsiScanner never do.
 */
namespace TorvaDor.DriverProxy.Scanner.Wrapper {
using TorvaDor.DriverProxy.Common.Wrapper;
using System.Runtime.InteropServices;
using ProductInfo;

public class ISsiScannerProxy : ISsiInterfaceProxy {
  /// <summary>
  /// This is the pointer passed to every ScannerNative call here. The base class is given a
  /// separately upcast pointer by the constructor, and Dispose clears this one before calling
  /// base.Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  internal ISsiScannerProxy(System.IntPtr cPtr, bool cMemoryOwn) : base(ScannerNative.CSharp_ISsiScannerProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiScannerProxy obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer and no
    // managed exception is raised here.
    return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiScannerProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Ownership is cleared before the native delete, so a later call from the caller or the
    // finalizer cannot delete the same object twice. The handle is then zeroed, so later calls
    // pass a null pointer.
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ScannerNative.CSharp_delete_ISsiScannerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiScannerProxy) {
      // Equality is by native address, so two wrappers created separately around one native
      // scanner are equal, as are any two disposed wrappers, since both hold zero.
      equal = (((ISsiScannerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Only the low 32 bits of the address are kept; for example, 0x100000010 hashes to 16. Equal
    // addresses therefore always hash alike.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void addScanDataListener(IScanDataListenerProxy listener) {
    ScannerNative.CSharp_ISsiScannerProxy_addScanDataListener(swigCPtr, IScanDataListenerProxy.GetCPtr(listener));
    // Native failures do not cross the boundary as exceptions. They are stored during the call and
    // checked right after it, so the error surfaces from the method that caused it.
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual void removeScanDataListener(IScanDataListenerProxy listener) {
    ScannerNative.CSharp_ISsiScannerProxy_removeScanDataListener(swigCPtr, IScanDataListenerProxy.GetCPtr(listener));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual void addScanProgressListener(IScanProgressListenerProxy listener) {
    // Progress and state listeners are converted with GetNativeHandle, while data, file and
    // movement listeners use GetCPtr.
    ScannerNative.CSharp_ISsiScannerProxy_addScanProgressListener(swigCPtr, IScanProgressListenerProxy.GetNativeHandle(listener));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual void removeScanProgressListener(IScanProgressListenerProxy listener) {
    ScannerNative.CSharp_ISsiScannerProxy_removeScanProgressListener(swigCPtr, IScanProgressListenerProxy.GetNativeHandle(listener));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual void addScanStateListener(IScanStateListenerProxy listener) {
    ScannerNative.CSharp_ISsiScannerProxy_addScanStateListener(swigCPtr, IScanStateListenerProxy.GetNativeHandle(listener));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual void removeScanStateListener(IScanStateListenerProxy listener) {
    ScannerNative.CSharp_ISsiScannerProxy_removeScanStateListener(swigCPtr, IScanStateListenerProxy.GetNativeHandle(listener));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual void addScanFileListener(IScanFileListenerProxy listener) {
    ScannerNative.CSharp_ISsiScannerProxy_addScanFileListener(swigCPtr, IScanFileListenerProxy.GetCPtr(listener));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual void removeScanFileListener(IScanFileListenerProxy listener) {
    ScannerNative.CSharp_ISsiScannerProxy_removeScanFileListener(swigCPtr, IScanFileListenerProxy.GetCPtr(listener));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual void addInstrumentMovedSinceLastScanListener(IInstrumentMovedSinceLastScanListenerProxy listener) {
    ScannerNative.CSharp_ISsiScannerProxy_addInstrumentMovedSinceLastScanListener(swigCPtr, IInstrumentMovedSinceLastScanListenerProxy.GetCPtr(listener));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual void removeInstrumentMovedSinceLastScanListener(IInstrumentMovedSinceLastScanListenerProxy listener) {
    ScannerNative.CSharp_ISsiScannerProxy_removeInstrumentMovedSinceLastScanListener(swigCPtr, IInstrumentMovedSinceLastScanListenerProxy.GetCPtr(listener));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual ScanStateProxy getScanningState() {
    int ret = ScannerNative.CSharp_ISsiScannerProxy_getScanningState(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    // The native int is cast to the enum without a range check, so a value matching no
    // ScanStateProxy member passes through unnamed.
    return (ScanStateProxy)ret;
  }

  public virtual void startScan(IScanParameterProxy scanParameter) {
    ScannerNative.CSharp_ISsiScannerProxy_startScan(swigCPtr, IScanParameterProxy.GetCPtr(scanParameter));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual void stopScan() {
    ScannerNative.CSharp_ISsiScannerProxy_stopScan(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual void suspendScan() {
    ScannerNative.CSharp_ISsiScannerProxy_suspendScan(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual void resumeScan() {
    ScannerNative.CSharp_ISsiScannerProxy_resumeScan(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual IScanParameterProxy createScanParameter() {
    System.IntPtr cPtr = ScannerNative.CSharp_ISsiScannerProxy_createScanParameter(swigCPtr);
    // A zero pointer yields null. Otherwise the wrapper owns the new native parameter object, and
    // disposing or finalizing it deletes that object. The wrapper is built before the exception
    // check, so on a pending error it is dropped unreturned.
    IScanParameterProxy ret = (cPtr == System.IntPtr.Zero) ? null : new IScanParameterProxy(cPtr, true);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static ISsiScannerProxy getSsiScanner(ISsiInterfaceProxy iObj) {
    System.IntPtr cPtr = ScannerNative.CSharp_ISsiScannerProxy_getSsiScanner(ISsiInterfaceProxy.getCPtr(iObj));
    // The result is wrapped without ownership, so disposing it never deletes the native scanner; a
    // zero pointer yields null.
    ISsiScannerProxy ret = (cPtr == System.IntPtr.Zero) ? null : new ISsiScannerProxy(cPtr, false);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

}

}
