using System;

namespace TorvaDor.Interfaces.Gnss.ReceiverFiles
{
    /// <summary>
    /// Reports the progress of a file import, in percent.
    /// </summary>
    public class FileImportProgressEventArgs : EventArgs
    {
        public FileImportProgressEventArgs(int progress)
        {
            Progress = progress;
        }

        public int Progress { get; private set; }
    }
}
