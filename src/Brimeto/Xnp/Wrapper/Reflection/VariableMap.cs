using System.Collections.Generic;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper.Reflection
{
    /// <summary>
    /// Implements a dictionary which holds a type collection for a specific interface.
    /// </summary>
    internal class VariableMap : Dictionary<ushort, VariableType>
    {
        #region Constructor(s)

        /// <summary>
        /// Default constructor for the <see cref="VariableMap"/> class.
        /// </summary>
        public VariableMap()
        { }

        /// <summary>
        /// Construct an instance of the <see cref="VariableMap"/> object from an existing instance of it.
        /// </summary>
        /// <param name="variableMap">The instance of a <see cref="VariableMap"/> object.</param>
        public VariableMap(VariableMap variableMap)
        {
            // Keys and values are copied as they are, so both maps share the same VariableType
            // objects.
            foreach(KeyValuePair<ushort, VariableType> pair in variableMap)
            {
                Add(pair.Key, pair.Value);
            }
        }

        #endregion Constructor(s)
    }
}
