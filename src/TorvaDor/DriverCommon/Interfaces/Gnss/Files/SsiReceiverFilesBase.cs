namespace TorvaDor.DriverCommon.Interfaces.Gnss.Files
{
    using TorvaDor.Interfaces.Gnss.ReceiverFiles;

    using System;

    /// <summary>
    /// OS independent part of the ISsiReceiverFiles interface implementation.
    /// </summary>
    public abstract class SsiReceiverFilesBase : ISsiReceiverFiles
    {
        #region ISsiReceiverFiles interface implementation

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.ImportFile"/>
        /// </summary>
        public abstract void ImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath);

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.CancelImport"/>
        /// </summary>
        public abstract void CancelImport();

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.DeleteFile"/>
        /// </summary>
        public abstract void DeleteFile(IReceiverFileInfo receiverFileInfo);

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.ReadFileList"/>
        /// </summary>
        public abstract ReceiverFileListContainer ReadFileList();

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.DeleteAllFiles"/>
        /// </summary>
        public abstract void DeleteAllFiles();

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.CancelDeleteAllFiles"/>
        /// </summary>
        public abstract void CancelDeleteAllFiles();

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.FileImportProgress" />.
        /// </summary>
        public virtual event EventHandler<FileImportProgressEventArgs> FileImportProgress;

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.DeleteFilesProgress" />.
        /// </summary>
        public virtual event EventHandler<DeleteFilesProgressEventArgs> DeleteFilesProgress;

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.BeginImportFile(IReceiverFileInfo, string, System.AsyncCallback, object)"/>.
        /// </summary>
        public virtual IAsyncResult BeginImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath, System.AsyncCallback callback, object state)
        {
            // The synchronous ImportFile runs through AsyncHelper, so an override of ImportFile in
            // a derived class is what actually executes here; exceptions it throws surface from
            // EndImportFile rather than from this call.
            return AsyncHelper.BeginMethod<IReceiverFileInfo, string>(this.ImportFile, srcFileInfo, destFolderPath, callback, state);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.BeginImportFile(IReceiverFileInfo, string, System.AsyncCallback)"/>.
        /// </summary>
        public virtual IAsyncResult BeginImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath, System.AsyncCallback callback)
        {
            // The two-argument overload passes a null state object, so callers that rely on
            // AsyncState must use the four-argument form.
            return this.BeginImportFile(srcFileInfo, destFolderPath, callback, null);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.EndImportFile"/> .
        /// </summary>
        public virtual void EndImportFile(IAsyncResult asyncResult)
        {
            // Must be called with the IAsyncResult returned by BeginImportFile to observe
            // completion and any exception from the import.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.BeginCancelImport(System.AsyncCallback, object)" />.
        /// </summary>
        public virtual IAsyncResult BeginCancelImport(System.AsyncCallback callback, object state)
        {
            // Cancellation is itself started asynchronously, so it can run while an import started
            // by BeginImportFile is still in progress; CancelImport must therefore tolerate being
            // called from another thread.
            return AsyncHelper.BeginMethod(this.CancelImport, callback, state);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.BeginCancelImport(System.AsyncCallback)" />.
        /// </summary>
        public virtual IAsyncResult BeginCancelImport(System.AsyncCallback callback)
        {
            return this.BeginCancelImport(callback, null);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.EndCancelImport" />.
        /// </summary>
        public virtual void EndCancelImport(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.BeginDeleteFile(IReceiverFileInfo, System.AsyncCallback, object)"/>.
        /// </summary>
        public virtual IAsyncResult BeginDeleteFile(IReceiverFileInfo receiverFileInfo, System.AsyncCallback callback, object state)
        {
            // The file info is captured at this call and handed to DeleteFile on completion of the
            // helper's dispatch.
            return AsyncHelper.BeginMethod<IReceiverFileInfo>(this.DeleteFile, receiverFileInfo, callback, state);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.BeginDeleteFile(IReceiverFileInfo, System.AsyncCallback)"/>.
        /// </summary>
        public virtual IAsyncResult BeginDeleteFile(IReceiverFileInfo receiverFileInfo, System.AsyncCallback callback)
        {
            return this.BeginDeleteFile(receiverFileInfo, callback, null);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.EndDeleteFile" />.
        /// </summary>
        public virtual void EndDeleteFile(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.BeginReadFileList(System.AsyncCallback, object)" />.
        /// </summary>
        public virtual IAsyncResult BeginReadFileList(System.AsyncCallback callback, object state)
        {
            // Uses the generic overload so the container returned by ReadFileList is kept in the
            // async result and can be fetched by EndReadFileList.
            return AsyncHelper.BeginMethod<ReceiverFileListContainer>(this.ReadFileList, callback, state);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.BeginReadFileList(System.AsyncCallback)" />.
        /// </summary>
        public virtual IAsyncResult BeginReadFileList(System.AsyncCallback callback)
        {
            return this.BeginReadFileList(callback, null);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.EndReadFileList" />.
        /// </summary>
        public virtual ReceiverFileListContainer EndReadFileList(IAsyncResult asyncResult)
        {
            // The type argument must match the one used in BeginReadFileList, since the stored
            // result is read back as ReceiverFileListContainer.
            return AsyncHelper.EndMethod<ReceiverFileListContainer>(asyncResult);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.BeginDeleteAllFiles(System.AsyncCallback, object)" />.
        /// </summary>
        public virtual IAsyncResult BeginDeleteAllFiles(System.AsyncCallback callback, object state)
        {
            // Progress of the deletion is reported through DeleteFilesProgress, which may fire on
            // the worker thread rather than the caller's thread.
            return AsyncHelper.BeginMethod(this.DeleteAllFiles, callback, state);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.BeginDeleteAllFiles(System.AsyncCallback)" />.
        /// </summary>
        public virtual IAsyncResult BeginDeleteAllFiles(System.AsyncCallback callback)
        {
            return this.BeginDeleteAllFiles(callback, null);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.EndDeleteAllFiles" />.
        /// </summary>
        public virtual void EndDeleteAllFiles(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.BeginCancelDeleteAllFiles(System.AsyncCallback, object)" />.
        /// </summary>
        public virtual IAsyncResult BeginCancelDeleteAllFiles(System.AsyncCallback callback, object state)
        {
            // Like CancelImport, CancelDeleteAllFiles can run concurrently with a DeleteAllFiles
            // started through BeginDeleteAllFiles.
            return AsyncHelper.BeginMethod(this.CancelDeleteAllFiles, callback, state);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.BeginCancelDeleteAllFiles(System.AsyncCallback)" />.
        /// </summary>
        public virtual IAsyncResult BeginCancelDeleteAllFiles(System.AsyncCallback callback)
        {
            return this.BeginCancelDeleteAllFiles(callback, null);
        }

        /// <summary>
        /// See <see cref="ISsiReceiverFiles.EndCancelDeleteAllFiles" />.
        /// </summary>
        public virtual void EndCancelDeleteAllFiles(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion


        #region ISsiInterface interface implementation

        /// <summary>
        /// See <see cref="ISsiInterface.InterfaceType" />
        /// </summary>
        public TorvaDor.InterfaceType InterfaceType
        {
            // Fixed for every subclass, as this property is not virtual.
            get { return TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.ReceiverFiles; }
        }

        #endregion

        #region Protected


        /// <summary>
        /// Triggers <see cref="ISsiReceiverFiles.FileImportProgress" /> event.
        /// </summary>
        protected void OnFileImportProgress(int progress)
        {
            // Copying the delegate to a local first means a subscriber removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var handler = this.FileImportProgress;
            if (handler != null)
            {
                // Handlers run synchronously on whatever thread the implementation reports
                // progress from, so a slow handler delays the import.
                handler(this, new FileImportProgressEventArgs(progress));
            }
        }

        /// <summary>
        /// Triggers <see cref="ISsiReceiverFiles.DeleteFilesProgress" />.
        /// </summary>
        protected void OnDeleteFilesProgress(int progress)
        {
            // Same local copy as in OnFileImportProgress, for the same reason.
            var handler = this.DeleteFilesProgress;
            if (handler != null)
            {
                handler(this, new DeleteFilesProgressEventArgs(progress));
            }
        }

        #endregion
    }
}
