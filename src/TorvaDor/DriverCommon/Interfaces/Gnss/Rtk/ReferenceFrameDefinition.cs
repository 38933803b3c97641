/*
 * Groups a reference frame, its epoch setting and a user epoch into one settable value.
 */
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class ReferenceFrameDefinition : IReferenceFrameDefinition
    {
        private ReferenceFrame _referenceFrame;
        private ReferenceFrameEpoch _referenceFrameEpoch;
        private double _userEpoch;

        /// <summary>
        /// Internal, so only code in this assembly can create an instance; all three values keep
        /// their defaults until set.
        /// </summary>
        internal ReferenceFrameDefinition()
        {
        }

        public ReferenceFrame ReferenceFrame
        {
            get => this._referenceFrame;
            set => this._referenceFrame = value;
        }

        public ReferenceFrameEpoch ReferenceFrameEpoch
        {
            get => this._referenceFrameEpoch;
            set => this._referenceFrameEpoch = value;
        }

        public double UserEpoch
        {
            get => this._userEpoch;
            set => this._userEpoch = value;
        }
    }
}
