/*
 * Proxies a native file-handling object whose pointer it holds, forwarding listener registration,
 * file transfer, delete, copy, rename and folder navigation calls to TorvaDorCommonPINVOKE. Every
 * call passes swigCPtr plus the pointers of any wrapper arguments, then checks the
 * pending-exception slot and rethrows what the native side left there. The proxy keeps no state of
 * its own beyond the handle, so navigation state such as the current folder lives only on the
 * native side. A typed instance comes from getSsiInstrumentFiles applied to a generic
 * ISsiInterfaceProxy, for example one returned by ISsiInterfaceProviderProxy.getInterface.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ISsiInstrumentFilesProxy : ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer after the native upcast, while swigCPtr keeps the original. Both
  /// must stay in step, which Dispose ensures by clearing them in order.
  /// </summary>
  public ISsiInstrumentFilesProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiInstrumentFilesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiInstrumentFilesProxy() {
    Dispose();
  }

  /// <summary>
  /// The lock serialises Dispose with the finalizer and with other threads. swigCMemOwn is set
  /// false before the delete, so base.Dispose, which reads the same flag, only clears the base
  /// handle. A second Dispose finds a zero handle and deletes nothing.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiInstrumentFilesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equality is pointer identity. Two wrappers around the same native address are equal, and after
  /// Dispose both handles are zero, so disposed proxies compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiInstrumentFilesProxy)
      equal = (swigCPtr.Handle.ToInt64() == ((ISsiInstrumentFilesProxy)obj).swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// The 64-bit address is truncated to int, and it becomes 0 once the proxy is disposed.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// A null listener is sent as a zero pointer. The HandleRef keeps the listener wrapper reachable
  /// only for the duration of this call; nothing in this class holds it afterwards.
  /// </summary>
  public virtual void addFileDownloadProgressListener(IFileProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_addFileDownloadProgressListener(swigCPtr, IFileProgressListenerProxy.getCPtr(listener));
    // The native side reports failure through this static pending slot instead of a return value,
    // so the check must follow every native call.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The listener is matched on the native side by the pointer from
  /// IFileProgressListenerProxy.getCPtr.
  /// </summary>
  public virtual void removeFileDownloadProgressListener(IFileProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_removeFileDownloadProgressListener(swigCPtr, IFileProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addFileUploadProgressListener(IFileProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_addFileUploadProgressListener(swigCPtr, IFileProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeFileUploadProgressListener(IFileProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_removeFileUploadProgressListener(swigCPtr, IFileProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addFileCopyProgressListener(IFileProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_addFileCopyProgressListener(swigCPtr, IFileProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeFileCopyProgressListener(IFileProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_removeFileCopyProgressListener(swigCPtr, IFileProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addDeleteFilesProgressListener(IFileProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_addDeleteFilesProgressListener(swigCPtr, IFileProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeDeleteFilesProgressListener(IFileProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_removeDeleteFilesProgressListener(swigCPtr, IFileProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addReadFileListProgressListener(IFileProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_addReadFileListProgressListener(swigCPtr, IFileProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeReadFileListProgressListener(IFileProgressListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_removeReadFileListProgressListener(swigCPtr, IFileProgressListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same pattern as the progress listeners, but it takes an IFileSystemChangedListenerProxy.
  /// </summary>
  public virtual void addFileSystemChangedListener(IFileSystemChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_addFileSystemChangedListener(swigCPtr, IFileSystemChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeFileSystemChangedListener(IFileSystemChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_removeFileSystemChangedListener(swigCPtr, IFileSystemChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is wrapped without a null check and as non-owning. Disposing it leaves the native
  /// information in place, and a zero pointer still yields a proxy.
  /// </summary>
  public virtual FileSystemInformationProxy getFileSystemInformation() {
    FileSystemInformationProxy ret = new FileSystemInformationProxy(TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_getFileSystemInformation(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// srcFileInfo is passed by pointer and destFolderPath as a plain string; a null srcFileInfo
  /// becomes a zero pointer.
  /// </summary>
  public virtual void DownloadFile(IFileInfoProxy srcFileInfo, string destFolderPath) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_DownloadFile(swigCPtr, IFileInfoProxy.getCPtr(srcFileInfo), destFolderPath);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void DownloadFileBase64(IFileInfoProxy srcFileInfo, string destFolderPathBase64) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_DownloadFileBase64(swigCPtr, IFileInfoProxy.getCPtr(srcFileInfo), destFolderPathBase64);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other cancel calls, this one takes the file info whose download is to be cancelled.
  /// </summary>
  public virtual void CancelDownload(IFileInfoProxy srcFileInfo) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_CancelDownload(swigCPtr, IFileInfoProxy.getCPtr(srcFileInfo));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void DeleteFile(IFileInfoProxy fileInfo) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_DeleteFile(swigCPtr, IFileInfoProxy.getCPtr(fileInfo));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is the only result in this class wrapped as owning (true). The caller's
  /// FileListContainerProxy deletes the native list when disposed or finalized.
  /// </summary>
  public virtual FileListContainerProxy ReadFileList() {
    FileListContainerProxy ret = new FileListContainerProxy(TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_ReadFileList(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Paired with CancelDeleteAllFiles below, which takes no argument.
  /// </summary>
  public virtual void DeleteAllFiles() {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_DeleteAllFiles(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void CancelDeleteAllFiles() {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_CancelDeleteAllFiles(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// srcFile is a string path on the caller side, and the destination is described by an
  /// IFileInfoProxy pointer.
  /// </summary>
  public virtual void UploadFile(string srcFile, IFileInfoProxy destFileInfo) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_UploadFile(swigCPtr, srcFile, IFileInfoProxy.getCPtr(destFileInfo));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void CancelUpload() {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_CancelUpload(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both file infos go through getCPtr, so either one may be null and is then sent as a zero
  /// pointer.
  /// </summary>
  public virtual void CopyFile(IFileInfoProxy srcFileInfo, IFileInfoProxy destFileInfo) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_CopyFile(swigCPtr, IFileInfoProxy.getCPtr(srcFileInfo), IFileInfoProxy.getCPtr(destFileInfo));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void CancelCopy() {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_CancelCopy(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Rename(IFileInfoProxy srcFileInfo, string newName) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_Rename(swigCPtr, IFileInfoProxy.getCPtr(srcFileInfo), newName);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void RenameBase64(IFileInfoProxy srcFileInfo, string newNameBase64) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_RenameBase64(swigCPtr, IFileInfoProxy.getCPtr(srcFileInfo), newNameBase64);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Folder navigation is held natively. StepInto and StepBack change what CurrentFolder returns,
  /// and nothing here caches it.
  /// </summary>
  public virtual void StepInto(IFolderInfoProxy folderInfo) {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_StepInto(swigCPtr, IFolderInfoProxy.getCPtr(folderInfo));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void StepBack() {
    TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_StepBack(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is wrapped without a null check as a non-owning proxy.
  /// </summary>
  public virtual IFolderInfoProxy CurrentFolder() {
    IFolderInfoProxy ret = new IFolderInfoProxy(TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_CurrentFolder(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// This is the way to turn a generic ISsiInterfaceProxy into this type. A zero result, for example
/// when iObj is null or not of this kind on the native side, returns null, and a non-zero one is
/// wrapped as non-owning.
/// </summary>
public static ISsiInstrumentFilesProxy getSsiInstrumentFiles(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiInstrumentFilesProxy_getSsiInstrumentFiles(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiInstrumentFilesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiInstrumentFilesProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
