using System.Collections.Generic;

namespace Brimeto.Xnp.Wrapper.Reflection
{
    /// <summary>
    /// Implements a dictionary that contains the trace id as the key and the trace channel info as the value. 
    /// </summary>
    internal class TraceChannelMap : Dictionary<uint, TraceChannelInfo>
    {
        /// <summary>
        /// Constructor for the <see cref="TraceChannelMap"/> object.
        /// </summary>
        public TraceChannelMap()
        { }
    }
}
