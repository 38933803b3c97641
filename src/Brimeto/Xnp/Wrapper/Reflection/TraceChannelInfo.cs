namespace Brimeto.Xnp.Wrapper.Reflection
{
    /// <summary>
    /// A plain holder for a channel name and its description; it does not check either value.
    /// </summary>
    internal class TraceChannelInfo
    {
        /// <summary>
        /// Gets or sets the name for the trace channel.
        /// </summary>
        public string TraceChannelName { get; set; }

        /// <summary>
        /// Gets or sets the description for the trace channel.
        /// </summary>
        public string TraceChannelDescriptiion { get; set; }

        /// <summary>
        /// Construct an instance of the <see cref="TraceChannelInfo"/> object.
        /// </summary>
        /// <param name="traceChannelName">The name of the trace channel.</param>
        /// <param name="traceChannelDescription">The description of the trace channel.</param>
        public TraceChannelInfo(string traceChannelName, string traceChannelDescription)
        {
            TraceChannelName = traceChannelName;
            TraceChannelDescriptiion = traceChannelDescription;
        }
    }
}
