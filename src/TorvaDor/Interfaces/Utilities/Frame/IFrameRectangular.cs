using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A frame between two opposite corners.
    /// </summary>
    public interface IFrameRectangular : IFrame, IFrameVerticalLimits, IFrameBounds
    {
        HaVaAngles UpperLeftCorner { get; }

        HaVaAngles LowerRightCorner { get; }

        void SetOppositeCorners(HaVaAngles upperleft, HaVaAngles lowerRight);
    }
}
