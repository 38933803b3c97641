/*
 * Stores a current motion state together with the array of states it was built from, and hands
 * that array back one item at a time. The first constructor argument becomes the initial state.
 */
using System;

using System.Collections;
using System.Collections.Generic;

using TorvaDor.DriverCommon.Core;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class PositioningParameterMotionState : IPositioningParameterMotionState
    {
        #region CTOR

        /// <summary>
        /// Needs at least one state: an empty call fails on states[0], and a null array fails as
        /// well.
        /// </summary>
        public PositioningParameterMotionState(params MotionState[] states)
        {
            this.State = states[0];

            this.SupportedStates = states;
        }

        #endregion CTOR

        #region Private members
        private MotionState[] SupportedStates { get; set; }
        #endregion Private members

        #region IPositioningParameterMotionState implementation

        public PositioningParameterType Type => PositioningParameterType.MotionState;

        /// <summary>
        /// The setter accepts any value, including one that is not in the supported list.
        /// </summary>
        public virtual MotionState State { get; set; }

        /// <summary>
        /// The iterator runs lazily, so each enumeration walks the stored array as it is at that
        /// moment.
        /// </summary>
        public IEnumerable<MotionState> ListSupportedMotionStates()
        {
            foreach (MotionState motionState in this.SupportedStates)
            {
                yield return motionState;
            }
        }

        #endregion
    }
}
