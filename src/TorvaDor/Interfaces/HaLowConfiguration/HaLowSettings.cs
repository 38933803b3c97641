using System.Collections.Generic;

namespace TorvaDor.Interfaces.HaLowConfiguration
{
    /// <summary>
    /// A set of HaLow parameters.
    /// </summary>
    public class HaLowSettings
    {
        /// <summary>
        /// Gets the parameters.
        /// </summary>
        public IList<IHaLowParameter> Parameters { get; } = new List<IHaLowParameter>();
    }
}
