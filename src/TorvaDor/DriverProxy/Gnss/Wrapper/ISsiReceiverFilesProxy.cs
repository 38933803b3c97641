namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISsiReceiverFilesProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISsiReceiverFilesProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiReceiverFilesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiReceiverFilesProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISsiReceiverFilesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ISsiReceiverFilesProxy getSsiReceiverFiles(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBridge.ISsiReceiverFilesProxy_getSsiReceiverFiles(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiReceiverFilesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiReceiverFilesProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void addFileImportProgressListener(IFileImportProgressListenerProxy value) {
    NativeBridge.ISsiReceiverFilesProxy_addFileImportProgressListener(swigCPtr, IFileImportProgressListenerProxy.GetCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeFileImportProgressListener(IFileImportProgressListenerProxy value) {
    NativeBridge.ISsiReceiverFilesProxy_removeFileImportProgressListener(swigCPtr, IFileImportProgressListenerProxy.GetCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void importFile(ReceiverFileInfoProxy arg0, string destFolderPath) {
    NativeBridge.ISsiReceiverFilesProxy_importFile(swigCPtr, ReceiverFileInfoProxy.getCPtr(arg0), destFolderPath);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void cancelImport() {
    NativeBridge.ISsiReceiverFilesProxy_cancelImport(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void deleteFile(ReceiverFileInfoProxy value) {
    NativeBridge.ISsiReceiverFilesProxy_deleteFile(swigCPtr, ReceiverFileInfoProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual ReceiverFileInfoVector readFileList() {
    ReceiverFileInfoVector ret = new ReceiverFileInfoVector(NativeBridge.ISsiReceiverFilesProxy_readFileList(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void deleteAllFiles() {
    NativeBridge.ISsiReceiverFilesProxy_deleteAllFiles(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void cancelDeleteAllFiles() {
    NativeBridge.ISsiReceiverFilesProxy_cancelDeleteAllFiles(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
