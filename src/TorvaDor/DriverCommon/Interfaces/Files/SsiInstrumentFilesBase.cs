/*
 * Provides a base for instrument file access. Derived classes implement each synchronous
 * operation: download, upload, copy, delete, list, the cancels, rename and folder navigation. This
 * class adds the Begin/End asynchronous pairs on top of them. Each Begin method hands its
 * synchronous counterpart and arguments to AsyncHelper.BeginMethod, each shorter overload forwards
 * with a null state, and each End method passes the IAsyncResult to AsyncHelper.EndMethod. Derived
 * classes report progress and file-system changes through the protected On* helpers, which raise
 * the matching events, and the class keeps no state besides those subscriptions.
 */
using System;
using System.Collections.Generic;
using TorvaDor.Interfaces;

namespace TorvaDor.DriverCommon.Interfaces.Files
{
	using Interfaces = TorvaDor.Interfaces;

	/// <summary>
	/// Every asynchronous wrapper passes a method group such as DownloadFile, so virtual dispatch
	/// runs the derived override and the wrappers need no change per instrument.
	/// </summary>
	public abstract class SsiInstrumentFilesBase : Interfaces.Files.ISsiInstrumentFiles
	{
		/// <summary>
		/// The five progress events carry an int progress and the file concerned; inside this class
		/// they are raised only by the On* helpers further down.
		/// </summary>
		public virtual event EventHandler<Interfaces.Files.ProgressEventArgs> FileDownloadProgress;
		public virtual event EventHandler<Interfaces.Files.ProgressEventArgs> FileUploadProgress;
		public virtual event EventHandler<Interfaces.Files.ProgressEventArgs> FileCopyProgress;
		public virtual event EventHandler<Interfaces.Files.ProgressEventArgs> DeleteFilesProgress;
		public virtual event EventHandler<Interfaces.Files.ProgressEventArgs> ReadFileListProgress;
		public virtual event EventHandler<EventArgs> FileSystemChanged;

		public abstract Interfaces.Files.FileSystemInformation FileSystemInformation { get; }
		public abstract void DownloadFile(Interfaces.Files.IFileInfo srcFileInfo, string destFolderPath);
		public virtual IAsyncResult BeginDownloadFile(
			Interfaces.Files.IFileInfo srcFileInfo,
			string destFolderPath,
			AsyncCallback callback,
			object state)
		{
			// The two type arguments follow DownloadFile's parameter order, file info then folder
			// path; the returned IAsyncResult is the one to hand to EndDownloadFile.
			return AsyncHelper.BeginMethod<Interfaces.Files.IFileInfo, string>(DownloadFile, srcFileInfo, destFolderPath, callback, state);
		}
		public virtual IAsyncResult BeginDownloadFile(
			Interfaces.Files.IFileInfo srcFileInfo,
			string destFolderPath,
			AsyncCallback callback)
		{
			// The shorter overloads all forward with a null state object, so callers that do not
			// need one can omit it.
			return BeginDownloadFile(srcFileInfo, destFolderPath, callback, null);
		}
		public virtual void EndDownloadFile(IAsyncResult asyncResult)
		{
			// Pair each Begin call with one End call on its returned IAsyncResult, as the standard
			// Begin/End pattern expects, so the helper can finish the operation.
			AsyncHelper.EndMethod(asyncResult);
		}
		public abstract void CancelDownload(Interfaces.Files.IFileInfo srcFileInfo);
		public virtual IAsyncResult BeginCancelDownload(Interfaces.Files.IFileInfo srcFileInfo, AsyncCallback callback, object state)
		{
			// Cancelling is itself wrapped as an asynchronous operation, with its own Begin and
			// End pair.
			return AsyncHelper.BeginMethod<Interfaces.Files.IFileInfo>(CancelDownload, srcFileInfo, callback, state);
		}
		public virtual IAsyncResult BeginCancelDownload(Interfaces.Files.IFileInfo srcFileInfo, AsyncCallback callback)
		{
			return BeginCancelDownload(srcFileInfo, callback, null);
		}
		public virtual void EndCancelDownload(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}
		public abstract void DeleteFile(Interfaces.Files.IFileInfo receiverFileInfo);
		public virtual IAsyncResult BeginDeleteFile(Interfaces.Files.IFileInfo receiverFileInfo, AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod<Interfaces.Files.IFileInfo>(DeleteFile, receiverFileInfo, callback, state);
		}
		public virtual IAsyncResult BeginDeleteFile(Interfaces.Files.IFileInfo fileInfo, AsyncCallback callback)
		{
			return BeginDeleteFile(fileInfo, callback, null);
		}
		public virtual void EndDeleteFile(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}
		public abstract IEnumerable<Interfaces.Files.IFileInfo> ReadFileList();
		public virtual IAsyncResult BeginReadFileList(AsyncCallback callback, object state)
		{
			// Here the single type argument names the result type, because ReadFileList takes no
			// parameters and returns the list.
			return AsyncHelper.BeginMethod<IEnumerable<Interfaces.Files.IFileInfo>>(ReadFileList, callback, state);
		}
		public virtual IAsyncResult BeginReadFileList(AsyncCallback callback)
		{
			return BeginReadFileList(callback, null);
		}
		public virtual IEnumerable<Interfaces.Files.IFileInfo> EndReadFileList(IAsyncResult asyncResult)
		{
			// The generic EndMethod gives back the list that ReadFileList produced for the
			// matching BeginReadFileList call.
			return AsyncHelper.EndMethod<IEnumerable<Interfaces.Files.IFileInfo>>(asyncResult);
		}
		public abstract void DeleteAllFiles();
		public virtual IAsyncResult BeginDeleteAllFiles(AsyncCallback callback, object state)
		{
			// The non-generic BeginMethod overload serves parameterless void operations such as
			// DeleteAllFiles, CancelUpload and CancelCopy.
			return AsyncHelper.BeginMethod(DeleteAllFiles, callback, state);
		}
		public virtual IAsyncResult BeginDeleteAllFiles(AsyncCallback callback)
		{
			return BeginDeleteAllFiles(callback, null);
		}
		public virtual void EndDeleteAllFiles(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}
		public abstract void CancelDeleteAllFiles();
		public virtual IAsyncResult BeginCancelDeleteAllFiles(AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod(CancelDeleteAllFiles, callback, state);
		}
		public virtual IAsyncResult BeginCancelDeleteAllFiles(AsyncCallback callback)
		{
			return BeginCancelDeleteAllFiles(callback, null);
		}
		public virtual void EndCancelDeleteAllFiles(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}
		public abstract void UploadFile(string srcFile, Interfaces.Files.IFileInfo destFileInfo);
		public virtual IAsyncResult BeginUploadFile(
			string srcFile,
			Interfaces.Files.IFileInfo destFileInfo,
			AsyncCallback callback,
			object state)
		{
			// The type arguments are string then file info, reversed from the download call,
			// because UploadFile takes a local source path and an instrument destination.
			return AsyncHelper.BeginMethod<string, Interfaces.Files.IFileInfo>(UploadFile, srcFile, destFileInfo, callback, state);
		}
		public virtual IAsyncResult BeginUploadFile(
			string srcFile,
			Interfaces.Files.IFileInfo destFileInfo,
			AsyncCallback callback)
		{
			return BeginUploadFile(srcFile, destFileInfo, callback, null);
		}
		public virtual void EndUploadFile(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}
		public abstract void CancelUpload();
		public virtual IAsyncResult BeginCancelUpload(AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod(CancelUpload, callback, state);
		}
		public virtual IAsyncResult BeginCancelUpload(AsyncCallback callback)
		{
			return BeginCancelUpload(callback, null);
		}
		public virtual void EndCancelUpload(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}
		public abstract void CopyFile(Interfaces.Files.IFileInfo srcFileInfo, Interfaces.Files.IFileInfo destFileInfo);
		public virtual IAsyncResult BeginCopyFile(
			Interfaces.Files.IFileInfo srcFileInfo,
			Interfaces.Files.IFileInfo destFileInfo,
			AsyncCallback callback,
			object state)
		{
			return AsyncHelper.BeginMethod<Interfaces.Files.IFileInfo, Interfaces.Files.IFileInfo>(CopyFile, srcFileInfo, destFileInfo, callback, state);
		}
		public virtual IAsyncResult BeginCopyFile(
			Interfaces.Files.IFileInfo srcFileInfo,
			Interfaces.Files.IFileInfo destFileInfo,
			AsyncCallback callback)
		{
			return BeginCopyFile(srcFileInfo, destFileInfo, callback, null);
		}
		public virtual void EndCopyFile(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}
		public abstract void CancelCopy();
		public virtual IAsyncResult BeginCancelCopy(AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod(CancelCopy, callback, state);
		}
		public virtual IAsyncResult BeginCancelCopy(AsyncCallback callback)
		{
			return BeginCancelCopy(callback, null);
		}
		public virtual void EndCancelCopy(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}
		/// <summary>
		/// Rename, StepInto, StepBack and CurrentFolder have no Begin/End wrappers, so callers can
		/// only run them synchronously.
		/// </summary>
		public abstract void Rename(Interfaces.Files.IFileInfo srcFileInfo, string newName);
		public abstract void StepInto(Interfaces.Files.IFolderInfo folderInfo);
		public abstract void StepBack();
		public abstract Interfaces.Files.IFolderInfo CurrentFolder();

		/// <summary>
		/// Always reports InstrumentFiles whatever the derived class is, and it is not virtual, so
		/// derived classes cannot change it.
		/// </summary>
		public InterfaceType InterfaceType
		{
			get
			{
				return InterfaceType.InstrumentFiles;
			}
		}

		protected void OnFileDownloadProgress(int progress, Interfaces.Files.IFileInfo fileInfo)
		{
			// Copying the delegate to a local before the null test means a handler removed on
			// another thread between test and call cannot cause a null invocation.
			var eventHandler = FileDownloadProgress;
			if (eventHandler == null)
			{
				return;
			}

			// A new ProgressEventArgs is built per call, so a handler keeping it does not see
			// later progress values.
			eventHandler(this, new Interfaces.Files.ProgressEventArgs(progress, fileInfo));
		}
		protected void OnReadFileListProgress(int progress, Interfaces.Files.IFileInfo fileInfo)
		{
			var eventHandler = ReadFileListProgress;
			if (eventHandler == null)
			{
				return;
			}

			// Raised only when a derived ReadFileList implementation calls this helper; the base
			// class never raises it.
			eventHandler(this, new Interfaces.Files.ProgressEventArgs(progress, fileInfo));
		}
		protected void OnDeleteFilesProgress(int progress, Interfaces.Files.IFileInfo fileInfo)
		{
			var eventHandler = DeleteFilesProgress;
			if (eventHandler == null)
			{
				return;
			}

			// Uses the same local-copy null check as the download helper; with no subscribers the
			// call does nothing.
			eventHandler(this, new Interfaces.Files.ProgressEventArgs(progress, fileInfo));
		}
		protected void OnFileUploadProgress(int progress, Interfaces.Files.IFileInfo fileInfo)
		{
			var eventHandler = FileUploadProgress;
			if (eventHandler == null)
			{
				return;
			}

			// Derived UploadFile implementations call this helper to raise FileUploadProgress.
			eventHandler(this, new Interfaces.Files.ProgressEventArgs(progress, fileInfo));
		}
		/// <summary>
		/// The helper's name says CopyFile, but it raises the FileCopyProgress event.
		/// </summary>
		protected void OnCopyFileProgress(int progress, Interfaces.Files.IFileInfo fileInfo)
		{
			var eventHandler = FileCopyProgress;
			if (eventHandler == null)
			{
				return;
			}

			eventHandler(this, new Interfaces.Files.ProgressEventArgs(progress, fileInfo));
		}
		protected void OnFileSystemChanged(EventArgs p)
		{
			var eventHandler = FileSystemChanged;
			if (eventHandler == null)
			{
				return;
			}

			// The caller's EventArgs is passed through unchanged, unlike the progress helpers,
			// which build their own arguments.
			eventHandler(this, p);
		}
	}
}
