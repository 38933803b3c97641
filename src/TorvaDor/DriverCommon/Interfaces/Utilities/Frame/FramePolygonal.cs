using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.DriverCommon.Interfaces.Utilities.Frame
{
    /// <inheritdoc />
    public class FramePolygonal : FramePolygonalBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FramePolygonal"/> class.
        /// </summary>
        /// <param name="verticalLimitMin">Minimum vertical angle in radian relative to Z axis.</param>
        /// <param name="verticalLimitMax">Maximum vertical angle in radian relative to Z axis.</param>
        public FramePolygonal(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
        }

        /// <inheritdoc />
        public override FrameType FrameType => FrameType.Polygonal;

        #endregion
    }
}
