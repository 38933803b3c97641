/*
 * Exposes the instrument's file storage through the SsiInstrumentFiles base. ReadFileList fetches
 * the device's file list through the base's _interface and wraps each entry as a folder, file,
 * scan or panorama info object. Five progress events each forward subscriptions to their own
 * ListenerBridgeContainer. The containers are built in the constructor from the sensor and the
 * matching add/remove callbacks on _interface, which the constructor body reads only after the
 * base constructor has run. Device progress callbacks arrive at FileProgressListener, which turns
 * them into ProgressEventArgs carrying the same wrapper types and enqueues them.
 */
using System;
using System.Collections.Generic;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.DriverProxy.Scanner.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.InstrumentFiles;
using TorvaDor.DriverProxy.Vision.Bridge;
using TorvaDor.Interfaces.Files;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features;

namespace CalibrationBridge
{
    class InstrumentFileService : TorvaDor.DriverProxy.Common.Bridge.Features.InstrumentFiles.SsiInstrumentFiles
    {

        /// <summary>
        /// There is one container per progress kind, each given its own pair of device add/remove
        /// callbacks in the constructor, so subscribers to one event are kept apart from those of
        /// the other four.
        /// </summary>
        private readonly ListenerBridgeContainer<TorvaDor.Interfaces.Files.ProgressEventArgs, FileProgressListener> _fileDownloadProgressListeners;
        private readonly ListenerBridgeContainer<TorvaDor.Interfaces.Files.ProgressEventArgs, FileProgressListener> _fileUploadProgressListeners;
        private readonly ListenerBridgeContainer<TorvaDor.Interfaces.Files.ProgressEventArgs, FileProgressListener> _fileCopyListenerContainer;
        private readonly ListenerBridgeContainer<TorvaDor.Interfaces.Files.ProgressEventArgs, FileProgressListener> _deleteFilesListenerContainer;
        private readonly ListenerBridgeContainer<TorvaDor.Interfaces.Files.ProgressEventArgs, FileProgressListener> _readFileListProgressListeners;

        public InstrumentFileService(ProxySensor proxySensor, ISsiInterfaceProxy interfaceProxy) : base(proxySensor, interfaceProxy)
        {
            _fileDownloadProgressListeners = new ListenerBridgeContainer<TorvaDor.Interfaces.Files.ProgressEventArgs, FileProgressListener>(proxySensor, _interface.addFileDownloadProgressListener, _interface.removeFileDownloadProgressListener);
            _fileUploadProgressListeners = new ListenerBridgeContainer<TorvaDor.Interfaces.Files.ProgressEventArgs, FileProgressListener>(proxySensor, _interface.addFileUploadProgressListener, _interface.removeFileUploadProgressListener);
            _fileCopyListenerContainer = new ListenerBridgeContainer<TorvaDor.Interfaces.Files.ProgressEventArgs, FileProgressListener>(proxySensor, _interface.addFileCopyProgressListener, _interface.removeFileCopyProgressListener);
            _deleteFilesListenerContainer = new ListenerBridgeContainer<TorvaDor.Interfaces.Files.ProgressEventArgs, FileProgressListener>(proxySensor, _interface.addDeleteFilesProgressListener, _interface.removeDeleteFilesProgressListener);
            _readFileListProgressListeners = new ListenerBridgeContainer<TorvaDor.Interfaces.Files.ProgressEventArgs, FileProgressListener>(proxySensor, _interface.addReadFileListProgressListener, _interface.removeReadFileListProgressListener);
        }

        /// <summary>
        /// Read the file list on the instrument.
        /// </summary>
        /// <returns>List of files and folders.</returns>
        public override IEnumerable<TorvaDor.Interfaces.Files.IFileInfo> ReadFileList()
        {
            // The connection is checked before any device call, so a disconnected sensor gets
            // NotConnectedException instead of a call through _interface.
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            var list = new List<IFileInfo>();
            var entries = _interface.ReadFileList();
            // The container is indexed with a uint from 0 up to size(), so an empty device list
            // yields an empty result. Each entry is wrapped with the container itself as its
            // parent.
            for (uint i = 0; i < entries.size(); i++)
            {
                var entry = entries.at(i);
                // create returns null for an unrecognised type tag, and that null is added as it
                // is, so callers can meet null items in the returned list.
                list.Add(create(entry, entries));
            }
            return list;
        }

        /// <summary>
        /// Picks the wrapper class from the proxy's own GetType, which returns a FileTypeProxy tag,
        /// as the case labels show. For example, a SCAN entry becomes a ScanFileInfo and any tag
        /// without a case returns null. parent may be null, as it is for progress callbacks.
        /// </summary>
        private static TorvaDor.Interfaces.Files.IFileInfo create(IFileInfoProxy file, FileListContainerProxy parent)
        {
            switch (file.GetType())
            {
                case FileTypeProxy.FOLDER:
                    return new TorvaDor.DriverProxy.Common.Bridge.Features.InstrumentFiles.FolderInfo(file, parent);

                case FileTypeProxy.FILE:
                    return new TorvaDor.DriverProxy.Common.Bridge.Features.InstrumentFiles.FileInfo(file, parent);
                case FileTypeProxy.SCAN:
                    return new TorvaDor.DriverProxy.Scanner.Bridge.Features.Scan.ScanFileInfo(file, parent);
                case FileTypeProxy.PANORAMA:
                    return new TorvaDor.DriverProxy.Vision.Bridge.Features.Vision.PanoramaFileInfo(file, parent);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Provides progress of downloading
        /// </summary>
        public override event EventHandler<TorvaDor.Interfaces.Files.ProgressEventArgs> FileDownloadProgress
        {
            // Adding and removing go straight to the download container, which was built with the
            // device's download listener callbacks.
            add { _fileDownloadProgressListeners.Add(value); }
            remove { _fileDownloadProgressListeners.Remove(value); }
        }

        /// <summary>
        /// Provides progress of uploading
        /// </summary>
        public override event EventHandler<TorvaDor.Interfaces.Files.ProgressEventArgs> FileUploadProgress
        {
            add { _fileUploadProgressListeners.Add(value); }
            remove { _fileUploadProgressListeners.Remove(value); }
        }

        /// <summary>
        /// Provides progress of copying
        /// </summary>
        public override event EventHandler<TorvaDor.Interfaces.Files.ProgressEventArgs> FileCopyProgress
        {
            add { _fileCopyListenerContainer.Add(value); }
            remove { _fileCopyListenerContainer.Remove(value); }
        }

        /// <summary>
        /// Provides progress while deleting files
        /// </summary>
        public override event EventHandler<TorvaDor.Interfaces.Files.ProgressEventArgs> DeleteFilesProgress
        {
            add { _deleteFilesListenerContainer.Add(value); }
            remove { _deleteFilesListenerContainer.Remove(value); }
        }


        /// <summary>
        /// Provides progress of Reading Files post exectution of ReadFileList.
        /// </summary>
        public override event EventHandler<TorvaDor.Interfaces.Files.ProgressEventArgs> ReadFileListProgress
        {
            add { _readFileListProgressListeners.Add(value); }
            remove { _readFileListProgressListeners.Remove(value); }
        }


        /// <summary>
        /// Adapts the device's file progress callback into a .NET ProgressEventArgs.
        /// EventInvokeQueue and EventHandler are plain settable properties with no logic of their
        /// own.
        /// </summary>
        private class FileProgressListener : IFileProgressListenerProxy, IListenerBridge<TorvaDor.Interfaces.Files.ProgressEventArgs>
        {
            private IEventInvokeQueue<TorvaDor.Interfaces.Files.ProgressEventArgs> _eventInvokeQueue;
            private EventHandler<TorvaDor.Interfaces.Files.ProgressEventArgs> _eventHandler;


            public IEventInvokeQueue<TorvaDor.Interfaces.Files.ProgressEventArgs> EventInvokeQueue
            {
                get { return _eventInvokeQueue; }
                set { _eventInvokeQueue = value; }
            }

            public EventHandler<TorvaDor.Interfaces.Files.ProgressEventArgs> EventHandler
            {
                get { return _eventHandler; }
                set { _eventHandler = value; }
            }

            public override void OnFileProgress(int percentageComplete, IFileInfoProxy info)
            {
                var invokeQueue = EventInvokeQueue;
                // When no queue is set, the progress report is dropped and no event is raised.
                if (invokeQueue is null)
                {
                    return;
                }
                // The reported file goes through the same create switch as ReadFileList, but it is
                // built from info.clone() with no parent container. An unknown type therefore puts
                // a null file info into the event args.
                invokeQueue.Enqueue(new TorvaDor.Interfaces.Files.ProgressEventArgs(percentageComplete,
                                                                                       create(info.clone(), null)));
            }
        }
    }
}
