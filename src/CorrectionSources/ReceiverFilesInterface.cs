namespace CorrectionSources
{
    using System;
    using System.Collections.Generic;
    using TorvaDor;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon.Interfaces.Gnss.Files;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.Gnss.Bridge;
    using TorvaDor.DriverProxy.Gnss.Wrapper;
    using TorvaDor.Interfaces.Gnss.ReceiverFiles;

    /// <summary>
    /// Lists, imports and deletes the files stored on the receiver through the driver.
    /// </summary>
    internal class ReceiverFilesInterface : SsiReceiverFilesBase
    {
        private readonly ProxyGnssSensor sensor;

        private readonly ISsiReceiverFilesProxy receiverFilesProxy;

        private readonly ListenerBridgeContainer<FileImportProgressEventArgs, FileImportProgressListener> importProgressListeners;

        public ReceiverFilesInterface(ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            this.sensor = proxySensor;
            this.receiverFilesProxy = ISsiReceiverFilesProxy.getSsiReceiverFiles(interfaceProxy);
            this.importProgressListeners = new ListenerBridgeContainer<FileImportProgressEventArgs, FileImportProgressListener>(proxySensor, this.receiverFilesProxy.addFileImportProgressListener, this.receiverFilesProxy.removeFileImportProgressListener);
        }

        public override event EventHandler<FileImportProgressEventArgs> FileImportProgress
        {
            add { this.importProgressListeners.Add(value); }
            remove { this.importProgressListeners.Remove(value); }
        }

        public override void ImportFile(IReceiverFileInfo srcFileInfo, string destFolderPath)
        {
            this.CheckConnected();
            // Only file infos read from this receiver carry the driver object to import.
            var proxyFileInfo = srcFileInfo as IProxyObjectHolder<ReceiverFileInfoProxy>;
            if (proxyFileInfo == null)
            {
                throw new ArgumentException("Unknown receiver file", "srcFileInfo");
            }
            this.receiverFilesProxy.importFile(proxyFileInfo.ProxyObject, destFolderPath);
        }

        public override void CancelImport()
        {
            this.CheckConnected();
            this.receiverFilesProxy.cancelImport();
        }

        public override void DeleteFile(IReceiverFileInfo receiverFileInfo)
        {
            this.CheckConnected();
            var proxyFileInfo = receiverFileInfo as IProxyObjectHolder<ReceiverFileInfoProxy>;
            if (proxyFileInfo == null)
            {
                throw new ArgumentException("Unknown receiver file", "receiverFileInfo");
            }
            this.receiverFilesProxy.deleteFile(proxyFileInfo.ProxyObject);
        }

        public override ReceiverFileListContainer ReadFileList()
        {
            this.CheckConnected();
            var fileInfos = new List<IReceiverFileInfo>();
            foreach (ReceiverFileInfoProxy fileInfoProxy in this.receiverFilesProxy.readFileList())
            {
                fileInfos.Add(new ReceiverFileInfoAdapter(fileInfoProxy));
            }
            return new ReceiverFileListContainer(fileInfos);
        }

        public override void DeleteAllFiles()
        {
            this.CheckConnected();
            this.receiverFilesProxy.deleteAllFiles();
        }

        public override void CancelDeleteAllFiles()
        {
            this.CheckConnected();
            this.receiverFilesProxy.cancelDeleteAllFiles();
        }

        private void CheckConnected()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
        }

        /// <summary>
        /// Turns the driver's import progress updates into FileImportProgressEventArgs and passes
        /// them to the invoke queue.
        /// </summary>
        private class FileImportProgressListener : IFileImportProgressListenerProxy, IListenerBridge<FileImportProgressEventArgs>
        {
            public IEventInvokeQueue<FileImportProgressEventArgs> EventInvokeQueue { get; set; }

            public EventHandler<FileImportProgressEventArgs> EventHandler { get; set; }

            public override void onFileImportProgressUpdate(FileImportProgressProxy fileImportProgress)
            {
                IEventInvokeQueue<FileImportProgressEventArgs> eventInvokeQueue = EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                    return;
                }
                eventInvokeQueue.Enqueue(new FileImportProgressEventArgs(fileImportProgress.getProgress()));
            }
        }
    }
}
