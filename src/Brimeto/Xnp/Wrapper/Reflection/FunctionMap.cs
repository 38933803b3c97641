using System.Collections.Generic;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper.Reflection
{
    /// <summary>
    /// Implements a dictionary which holds the device function base for a specific interface.
    /// </summary>
    internal class FunctionMap : Dictionary<uint, DeviceFuncBase>
    {
        /// <summary>
        /// Get/Create the FM key from the two parameters.
        /// </summary>
        /// <param name="interfaceId">The interface ID to use in the create of the key.</param>
        /// <param name="functionId">The function ID to use in the create of the key.</param>
        /// <returns>A unique key based on the two parameters.</returns>
        public static uint GetKey(ushort interfaceId, ushort functionId)
        {
            // The interface id fills the high 16 bits and the function id the low 16 bits, so each
            // pair gets its own key. For example, interface 0x0003 and function 0x0012 give
            // 0x00030012.
            return ((uint)interfaceId << 16) | functionId;
        }

        /// <summary>
        /// Get the interface ID from the key that is passed into the function.
        /// </summary>
        /// <param name="key">The key containing the interface ID and the function ID.</param>
        /// <returns>The interface ID associated with the key.</returns>
        public static ushort GetInterfaceId(uint key)
        {
            // This reverses GetKey. The key 0x00030012 gives interface 3.
            return (ushort)((key & 0xFFFF0000) >> 16);
        }

        /// <summary>
        /// Get the function ID from the key that is passed into the function.
        /// </summary>
        /// <param name="key">The key containing the interface ID and the function ID.</param>
        /// <returns>The function ID associated with the key.</returns>
        public static ushort GetFunctionId(uint key)
        {
            // The key 0x00030012 gives function 0x12.
            return (ushort)(key & 0x0000FFFF);
        }
    }
}
