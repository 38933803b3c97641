using System;

namespace TorvaDor.Interfaces.FirmwareUpdate
{
    /// <summary>
    /// Progress of a firmware update.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the ProgressEventArgs class.
        /// </summary>
        /// <param name="progress">The progress reported by the sensor.</param>
        public ProgressEventArgs(int progress)
        {
            Progress = progress;
        }

        /// <summary>
        /// Gets the progress reported by the sensor.
        /// </summary>
        public int Progress { get; private set; }
    }
}
