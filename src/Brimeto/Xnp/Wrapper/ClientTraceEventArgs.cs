using System;

using Brimeto.Core.Supervisor;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    ///     Event arguments for trace events.
    /// </summary>
    internal class ClientTraceEventArgs : EventArgs
    {
        /// <summary>
        /// These are plain mutable fields; the constructor fills them and handlers may overwrite
        /// them.
        /// </summary>
        private uint traceMask;
        private ushort traceChannel;
        private Trace_Event traceEvent;

        /// <summary>
        ///     The diagnostic flags.
        /// </summary>
        public uint TraceMask
        {
            get { return traceMask; }
            set { traceMask = value; }
        }

        /// <summary>
        ///     Channel of the trace event
        /// </summary>
        public ushort TraceChannel
        {
            get { return traceChannel; }
            set { traceChannel = value; }
        }

        /// <summary>
        ///     Contains the string and binary portion of the trace event.
        /// </summary>
        public Trace_Event TraceEvent
        {
            get { return traceEvent; }
            set { traceEvent = value; }
        }

        /// <summary>
        ///     Constructor for this EventArgs subtype.
        /// </summary>
        /// <param name="traceMask"> The diagnostic flags. </param>
        /// <param name="channel"> Trace channel. </param>
        /// <param name="traceEvent"> The string and binary portions of the trace event. </param>
        public ClientTraceEventArgs(uint traceMask, ushort channel, Trace_Event traceEvent)
        {
            // This goes through the property setter while the other two fields are set directly;
            // both ways store the same value.
            TraceMask = traceMask;
            this.traceChannel = channel;
            this.traceEvent = traceEvent;
        }
    }
}
