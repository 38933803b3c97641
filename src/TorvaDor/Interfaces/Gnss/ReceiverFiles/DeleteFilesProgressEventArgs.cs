using System;

namespace TorvaDor.Interfaces.Gnss.ReceiverFiles
{
    /// <summary>
    /// Reports the progress of deleting files, in percent.
    /// </summary>
    public class DeleteFilesProgressEventArgs : EventArgs
    {
        public DeleteFilesProgressEventArgs(int progress)
        {
            Progress = progress;
        }

        public int Progress { get; private set; }
    }
}
