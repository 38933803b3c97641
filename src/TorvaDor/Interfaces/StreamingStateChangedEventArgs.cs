using System;

namespace TorvaDor.Interfaces
{
    /// <summary>
    /// Carries the new state of a stream.
    /// </summary>
    public class StreamingStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the StreamingStateChangedEventArgs class.
        /// </summary>
        /// <param name="streamingState">The new streaming state.</param>
        public StreamingStateChangedEventArgs(StreamingState streamingState)
        {
            StreamingState = streamingState;
        }

        /// <summary>
        /// Gets the new streaming state.
        /// </summary>
        public StreamingState StreamingState { get; private set; }
    }
}
