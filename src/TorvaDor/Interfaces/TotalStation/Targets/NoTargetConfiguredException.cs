/*
 * Signals that no target is configured. The parameterless form uses a default message, and the
 * inner-exception form keeps the underlying cause.
 */
using System;

namespace TorvaDor.Interfaces.TotalStation.Targets
{
    public class NoTargetConfiguredException : SsiException
    {
        public NoTargetConfiguredException() : this("No target configured") { }
        public NoTargetConfiguredException(string message) : base(message) { }
        public NoTargetConfiguredException(string message, Exception inner) : base(message, inner) { }
    }
}
