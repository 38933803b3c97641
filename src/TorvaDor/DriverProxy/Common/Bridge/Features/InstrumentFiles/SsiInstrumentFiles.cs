/*
 * Abstract base that maps instrument file-system operations onto an instrument-files proxy. The
 * constructor requires a connected sensor, and every file operation that calls the proxy checks
 * the connection again and throws NotConnectedException if it is lost. File and folder arguments
 * must be the concrete FileInfo or FolderInfo types so that their proxy handles can be passed on.
 * Paths and names are sent as Base64 of their UTF-8 bytes. Upload, copy and their cancel methods
 * throw NotSupportedException, and file-system change notifications reach subscribers through a
 * listener bridge container and an event invoke queue.
 */
using System;
using System.Text;
using TorvaDor.Interfaces.Files;
using TorvaDor.DriverCommon.Interfaces.Files;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.InstrumentFiles
{
    using Connection = TorvaDor.Connection;

    public abstract class SsiInstrumentFiles : SsiInstrumentFilesBase
    {
        /// <summary>
        /// It is protected so derived classes can call the proxy directly.
        /// </summary>
        protected ISsiInstrumentFilesProxy _interface;
        protected readonly ProxySensor _proxySensor;

        private readonly ListenerBridgeContainer<EventArgs, FileSystemChangedListener> _fileSystemChangedListenerBridgeContainer;

        public SsiInstrumentFiles(ProxySensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            _proxySensor = proxySensor;
            
            // The check comes before the proxy is obtained, so on a disconnected sensor no proxy
            // or listener container is created.
            if (_proxySensor.ConnectionState != Connection.ConnectionState.ConnectionState_Connected)
            {
                throw new NotConnectedException();
            }

            _interface = ISsiInstrumentFilesProxy.getSsiInstrumentFiles(interfaceProxy);
    
            _fileSystemChangedListenerBridgeContainer =
                new ListenerBridgeContainer<EventArgs, FileSystemChangedListener>(_proxySensor, _interface.addFileSystemChangedListener, _interface.removeFileSystemChangedListener);
        }

        public override event EventHandler<EventArgs> FileSystemChanged
        {
            add { _fileSystemChangedListenerBridgeContainer.Add(value); }
            remove { _fileSystemChangedListenerBridgeContainer.Remove(value); }
        }

        public override FileSystemInformation FileSystemInformation
        {
            get
            {
                if (_proxySensor.ConnectionState != Connection.ConnectionState.ConnectionState_Connected)
                {
                    throw new NotConnectedException();
                }

                // Every read of the property makes a fresh proxy call, and nothing is cached.
                var fsInfo = _interface.getFileSystemInformation();

                return new FileSystemInformation
                {
                    AvailableFreeSpace = fsInfo.getAvailableFreeSpace(),
                    Permission = TranslatePermission(fsInfo.getPermission()),
                    TotalSize = fsInfo.getTotalSize(),
                };
            }
        }
        /// <summary>
        /// Each proxy flag that is set maps to a fixed bit: Execute gives 1, Write gives 2 and Read
        /// gives 4, while NoPermission adds 0 either way. For example, a proxy value with Read and
        /// Write set and Execute clear gives 4 | 2 = 6, whatever numeric values the proxy flags
        /// themselves have.
        /// </summary>
        private FileSystemPermission TranslatePermission(FileSystemPermissionProxy proxyValue)
        {
            return (FileSystemPermission)((0 == 0 + (proxyValue & FileSystemPermissionProxy.FSP_NoPermission) ? 0 : 0)
                    | (0 == 0 + (proxyValue & FileSystemPermissionProxy.FSP_Execute) ? 0 : 1)
                    | (0 == 0 + (proxyValue & FileSystemPermissionProxy.FSP_Write) ? 0 : 2)
                    | (0 == 0 + (proxyValue & FileSystemPermissionProxy.FSP_Read) ? 0 : 4));
        }

        public override void DownloadFile(IFileInfo srcFileInfo, String destFolderPath)
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.ConnectionState_Connected)
            {
                throw new NotConnectedException();
            }

            // Only the concrete FileInfo carries the Proxy handle the proxy needs, so other
            // IFileInfo implementations are rejected with ArgumentException.
            if(!(srcFileInfo is FileInfo))
            {
                throw new ArgumentException("Only file infos retrieved from instrument are allowed", "srcFileInfo");
            }

            FileInfo fileinfo = (FileInfo)srcFileInfo;
            // The destination path is sent as Base64 of its UTF-8 bytes; for example, "a" becomes
            // the byte 0x61 and then "YQ==".
            _interface.DownloadFileBase64(fileinfo.Proxy, Convert.ToBase64String(Encoding.UTF8.GetBytes(destFolderPath)));
        }

        public override void CancelDownload(IFileInfo srcFileInfo)
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.ConnectionState_Connected)
            {
                throw new NotConnectedException();
            }

            if (!(srcFileInfo is FileInfo))
            {
                throw new ArgumentException("Only file infos retrieved from instrument are allowed", "srcFileInfo");
            }

            FileInfo fileinfo = (FileInfo)srcFileInfo;
            // No encoding is needed here, because only the file's proxy handle is passed.
            _interface.CancelDownload(fileinfo.Proxy);
        }

        public override void DeleteFile(IFileInfo receiverFileInfo)
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.ConnectionState_Connected)
            {
                throw new NotConnectedException();
            }

            if (!(receiverFileInfo is FileInfo))
            {
                throw new ArgumentException("Only file infos retrieved from instrument are allowed", "receiverFileInfo");
            }

            FileInfo fileinfo = (FileInfo)receiverFileInfo;
            _interface.DeleteFile(fileinfo.Proxy);
        }

        public override void DeleteAllFiles()
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.ConnectionState_Connected)
            {
                throw new NotConnectedException();
            }
            
            // This takes no argument and so needs no type check, only the connection check.
            _interface.DeleteAllFiles();
        }

        public override void CancelDeleteAllFiles()
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.ConnectionState_Connected)
            {
                throw new NotConnectedException();
            }

            _interface.CancelDeleteAllFiles();
        }

        public override void UploadFile(String srcFile, IFileInfo destFileInfo)
        {
            // The four unsupported operations throw before any connection check, so they fail the
            // same way whether or not the sensor is connected.
            throw new NotSupportedException();
        }

        public override void CancelUpload()
        {
            throw new NotSupportedException();
        }

        public override void CopyFile(IFileInfo srcFileInfo, IFileInfo destFileInfo)
        {
            throw new NotSupportedException();
        }

        public override void CancelCopy()
        {
            throw new NotSupportedException();
        }

        public override void Rename(IFileInfo srcFileInfo, String newName)
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.ConnectionState_Connected)
            {
                throw new NotConnectedException();
            }

            // The encoding runs before the type check, so a null newName fails here with
            // ArgumentNullException from GetBytes even when srcFileInfo is also invalid.
            newName = Convert.ToBase64String(Encoding.UTF8.GetBytes(newName));
            if (!(srcFileInfo is FileInfo))
            {
                throw new ArgumentException("Only file infos retrieved from instrument are allowed", "srcFileInfo");
            }

            FileInfo fileinfo = (FileInfo)srcFileInfo;
            _interface.RenameBase64(fileinfo.Proxy, newName);
        }

        public override void StepInto(IFolderInfo folderInfo)
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.ConnectionState_Connected)
            {
                throw new NotConnectedException();
            }

            if (!(folderInfo is FolderInfo))
            {
                throw new ArgumentException("Only folder infos retrieved from instrument are allowed", "folderInfo");
            }

            FolderInfo folderinfo = (FolderInfo)folderInfo;
            // FolderInfo supplies its FolderProxy handle, in the same way that FileInfo supplies
            // Proxy above.
            _interface.StepInto(folderinfo.FolderProxy);
        }

        public override void StepBack()
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.ConnectionState_Connected)
            {
                throw new NotConnectedException();
            }

            _interface.StepBack();
        }

        public override IFolderInfo CurrentFolder()
        {
            if (_proxySensor.ConnectionState != Connection.ConnectionState.ConnectionState_Connected)
            {
                throw new NotConnectedException();
            }

            // Each call wraps the proxy's current folder in a new FolderInfo, so two calls never
            // return the same object.
            return new FolderInfo(_interface.CurrentFolder(), null);
        }

        /// <summary>
        /// Bridges the proxy's change callback to the FileSystemChanged event: the container sets
        /// the queue and handler, and each callback queues an event.
        /// </summary>
        private class FileSystemChangedListener : IFileSystemChangedListenerProxy, IListenerBridge<EventArgs>
        {

            private IEventInvokeQueue<EventArgs> myEventInvokeQueue;
            public IEventInvokeQueue<EventArgs> EventInvokeQueue
            {
                get { return myEventInvokeQueue; }
                set { myEventInvokeQueue = value; }
            }

            private EventHandler<EventArgs> myEventHandler;
            public EventHandler<EventArgs> EventHandler
            {
                get { return myEventHandler; }
                set { myEventHandler = value; }
            }

            public override void OnFileSystemChanged()
            {
                // Reading the property once means the null check and the Enqueue use the same
                // reference; callbacks that arrive before a queue is assigned are dropped.
                var eventInvokeQueue = EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                    return;
                }

                // The change notification has no payload, so the shared EventArgs.Empty instance
                // is queued.
                eventInvokeQueue.Enqueue(EventArgs.Empty);
            }
        }
    }
}
