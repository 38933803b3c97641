using System;

namespace TorvaDor.Interfaces.Gnss.ReceiverFiles
{
    /// <summary>
    /// Lists, imports and deletes the files stored on the receiver.
    /// </summary>
    public interface ISsiReceiverFiles : ISsiInterface
    {
        event EventHandler<FileImportProgressEventArgs> FileImportProgress;
        event EventHandler<DeleteFilesProgressEventArgs> DeleteFilesProgress;
        ReceiverFileListContainer ReadFileList();
        IAsyncResult BeginReadFileList(AsyncCallback callback, object state);
        IAsyncResult BeginReadFileList(AsyncCallback callback);
        ReceiverFileListContainer EndReadFileList(IAsyncResult asyncResult);
        void ImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath);
        IAsyncResult BeginImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath, AsyncCallback callback, object state);
        IAsyncResult BeginImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath, AsyncCallback callback);
        void EndImportFile(IAsyncResult asyncResult);
        void CancelImport();
        IAsyncResult BeginCancelImport(AsyncCallback callback, object state);
        IAsyncResult BeginCancelImport(AsyncCallback callback);
        void EndCancelImport(IAsyncResult asyncResult);
        void DeleteFile(IReceiverFileInfo receiverFileInfo);
        IAsyncResult BeginDeleteFile(IReceiverFileInfo receiverFileInfo, AsyncCallback callback, object state);
        IAsyncResult BeginDeleteFile(IReceiverFileInfo receiverFileInfo, AsyncCallback callback);
        void EndDeleteFile(IAsyncResult asyncResult);
        void DeleteAllFiles();
        IAsyncResult BeginDeleteAllFiles(AsyncCallback callback, object state);
        IAsyncResult BeginDeleteAllFiles(AsyncCallback callback);
        void EndDeleteAllFiles(IAsyncResult asyncResult);
        void CancelDeleteAllFiles();
        IAsyncResult BeginCancelDeleteAllFiles(AsyncCallback callback, object state);
        IAsyncResult BeginCancelDeleteAllFiles(AsyncCallback callback);
        void EndCancelDeleteAllFiles(IAsyncResult asyncResult);
    }
}
