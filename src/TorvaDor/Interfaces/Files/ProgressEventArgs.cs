using System;

namespace TorvaDor.Interfaces.Files
{
    /// <summary>
    /// Progress of a file operation, in percent, with the file it concerns.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the ProgressEventArgs class.
        /// </summary>
        /// <param name="progress">The progress in percent.</param>
        /// <param name="fileInfo">The file the progress concerns.</param>
        public ProgressEventArgs(int progress, IFileInfo fileInfo)
        {
            Progress = progress;
            FileInfo = fileInfo;
        }

        public int Progress { get; private set; }

        public IFileInfo FileInfo { get; private set; }
    }
}
