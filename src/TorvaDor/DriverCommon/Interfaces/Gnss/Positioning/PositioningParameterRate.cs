/*
 * Keeps a current position rate, taken from the first constructor argument, and the full array of
 * rates it was given. The list method yields that array in its original order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using TorvaDor.DriverCommon.Core;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class PositioningParameterRate : IPositioningParameterRate
    {
        #region CTOR

        /// <summary>
        /// At least one rate is required: with none, rates[0] throws, and a null array throws too.
        /// The array itself is stored, not copied.
        /// </summary>
        public PositioningParameterRate(params PositionRate[] rates)
        {
            this.Rate = rates[0];

            this.SupportedRates = rates;
        }

        #endregion CTOR

        #region Private members

        private PositionRate[] SupportedRates { get; set; }

        #endregion Private members

        #region IPositioningParameterRate Implementation

        public PositioningParameterType Type => PositioningParameterType.Rate;

        /// <summary>
        /// Virtual and unchecked, so any rate can be set whether or not the list contains it.
        /// </summary>
        public virtual PositionRate Rate { get; set; }

        public IEnumerable<PositionRate> ListSupportedPositionRates()
        {
            foreach (PositionRate positionRate in this.SupportedRates)
            {
                yield return positionRate;
            }
        }

        #endregion IPositioningParameterRate Implementation
    }
}
