using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The untransformed position with the frame and epoch it was taken in.
    /// </summary>
    public interface IReferenceSourceObservation : IObservation
    {
        Coordinates Coordinates { get; }
        ReferenceFrame ReferenceFrame { get; }
        double Epoch { get; }
    }
}
