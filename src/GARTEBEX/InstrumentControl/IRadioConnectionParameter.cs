/*
 * Describes a radio connection target by channel and network id, both settable.
 */
using System;

namespace GARTEBEX.InstrumentControl
{
    public interface IRadioConnectionParameter : IConnectionParameter, IEquatable<IConnectionParameter>
    {
        int Channel { get; set; }
        int NetworkId { get; set; }
    }
}
