/*
 * Turns a byte array into a TU8 array of the same length by applying the implicit byte-to-TU8
 * conversion to each element; a null input throws when its Length is read.
 */
using System;

namespace Brimeto.Types
{
    internal class Converter
    {
        #region Methods

        internal class ArrayTU8
        {
            #region Methods

            public static TU8[] FromByte(byte[] values)
            {
                TU8[] ret = new TU8[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    ret[i] = values[i];
                }
                return ret;
            }
            #endregion
            #region Constructors

            #endregion
        }
        #endregion

        #region Constructors
        #endregion
    }
}
