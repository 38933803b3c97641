using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// FrameRectangularComplementary specifies a rectangular frame except measurements are done outside the frame.
    /// </summary>
    public class FrameRectangularComplementary : FrameRectangular
    {
        /// <summary>
        /// Initializes a new instance of the FrameRectangularComplementary class with the specified veridcal angles limits
        /// </summary>
        /// <param name="verticalLimitMin"></param>
        /// <param name="verticalLimitMax"></param>
        public FrameRectangularComplementary(double verticalLimitMin, double verticalLimitMax) : base(verticalLimitMin, verticalLimitMax)
        {
           
        }

        /// <summary>
        /// Initializes a new instance of the FrameRectangularComplementary class that's bounding the FramePolygonalBase
        /// </summary>
        /// <param name="boundedPolygon"></param>
        public FrameRectangularComplementary(IFramePolygonal boundedPolygon) : this(boundedPolygon.VerticalLimitMin, boundedPolygon.VerticalLimitMax)
        {
        
        }


        /// <summary>
        /// This property return the type of frame (from the IFrame interface)
        /// </summary>
        /// <remarks>
        /// Overrides the implementation in FrameRectangular.
        /// </remarks>
        public override FrameType FrameType {
            get
            {
                // Returning this type switches HorizontalSpan in the base class to measure the
                // outside arc between the corners.
                return FrameType.ComplementaryRectangular;
            }
        }
    }
}
