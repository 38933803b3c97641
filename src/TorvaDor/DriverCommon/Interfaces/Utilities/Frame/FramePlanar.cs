using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// List of planar successive lines define a planar in a 3D space.
    /// </summary>
    public class FramePlanar : FramePolygonalBase, IFramePlanar
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FramePlanar"/> class.
        /// </summary>
        /// <param name="verticalLimitMin">Minimum vertical angle in radian relative to Z axis.</param>
        /// <param name="verticalLimitMax">Maximum vertical angle in radian relative to Z axis.</param>
        public FramePlanar(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
        }

        /// <inheritdoc />
        public override FrameType FrameType => FrameType.Planar;

        #endregion
    }
}
