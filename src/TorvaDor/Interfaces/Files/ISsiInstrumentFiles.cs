using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Files
{
    /// <summary>
    /// Browses the file system of the instrument and moves files between it and the controller.
    /// </summary>
    public interface ISsiInstrumentFiles : ISsiInterface
    {
        event EventHandler<ProgressEventArgs> FileDownloadProgress;

        event EventHandler<ProgressEventArgs> FileUploadProgress;

        event EventHandler<ProgressEventArgs> FileCopyProgress;

        event EventHandler<ProgressEventArgs> DeleteFilesProgress;

        event EventHandler<ProgressEventArgs> ReadFileListProgress;

        event EventHandler<EventArgs> FileSystemChanged;

        FileSystemInformation FileSystemInformation { get; }

        void DownloadFile(IFileInfo srcFileInfo, string destFolderPath);

        IAsyncResult BeginDownloadFile(IFileInfo srcFileInfo, string destFolderPath, AsyncCallback callback, object state);

        IAsyncResult BeginDownloadFile(IFileInfo srcFileInfo, string destFolderPath, AsyncCallback callback);

        void EndDownloadFile(IAsyncResult asyncResult);

        void CancelDownload(IFileInfo srcFileInfo);

        IAsyncResult BeginCancelDownload(IFileInfo srcFileInfo, AsyncCallback callback, object state);

        IAsyncResult BeginCancelDownload(IFileInfo srcFileInfo, AsyncCallback callback);

        void EndCancelDownload(IAsyncResult asyncResult);

        void DeleteFile(IFileInfo receiverFileInfo);

        IAsyncResult BeginDeleteFile(IFileInfo receiverFileInfo, AsyncCallback callback, object state);

        IAsyncResult BeginDeleteFile(IFileInfo fileInfo, AsyncCallback callback);

        void EndDeleteFile(IAsyncResult asyncResult);

        IEnumerable<IFileInfo> ReadFileList();

        IAsyncResult BeginReadFileList(AsyncCallback callback, object state);

        IAsyncResult BeginReadFileList(AsyncCallback callback);

        IEnumerable<IFileInfo> EndReadFileList(IAsyncResult asyncResult);

        void DeleteAllFiles();

        IAsyncResult BeginDeleteAllFiles(AsyncCallback callback, object state);

        IAsyncResult BeginDeleteAllFiles(AsyncCallback callback);

        void EndDeleteAllFiles(IAsyncResult asyncResult);

        void CancelDeleteAllFiles();

        IAsyncResult BeginCancelDeleteAllFiles(AsyncCallback callback, object state);

        IAsyncResult BeginCancelDeleteAllFiles(AsyncCallback callback);

        void EndCancelDeleteAllFiles(IAsyncResult asyncResult);

        void UploadFile(string srcFile, IFileInfo destFileInfo);

        IAsyncResult BeginUploadFile(string srcFile, IFileInfo destFileInfo, AsyncCallback callback, object state);

        IAsyncResult BeginUploadFile(string srcFile, IFileInfo destFileInfo, AsyncCallback callback);

        void EndUploadFile(IAsyncResult asyncResult);

        void CancelUpload();

        IAsyncResult BeginCancelUpload(AsyncCallback callback, object state);

        IAsyncResult BeginCancelUpload(AsyncCallback callback);

        void EndCancelUpload(IAsyncResult asyncResult);

        void CopyFile(IFileInfo srcFileInfo, IFileInfo destFileInfo);

        IAsyncResult BeginCopyFile(IFileInfo srcFileInfo, IFileInfo destFileInfo, AsyncCallback callback, object state);

        IAsyncResult BeginCopyFile(IFileInfo srcFileInfo, IFileInfo destFileInfo, AsyncCallback callback);

        void EndCopyFile(IAsyncResult asyncResult);

        void CancelCopy();

        IAsyncResult BeginCancelCopy(AsyncCallback callback, object state);

        IAsyncResult BeginCancelCopy(AsyncCallback callback);

        void EndCancelCopy(IAsyncResult asyncResult);

        void Rename(IFileInfo srcFileInfo, string newName);

        void StepInto(IFolderInfo folderInfo);

        void StepBack();

        IFolderInfo CurrentFolder();
    }
}
