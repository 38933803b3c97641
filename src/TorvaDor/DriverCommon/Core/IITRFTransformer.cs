/*
 * Contract for moving coordinates between reference frames and epochs, with lookups of a
 * position's datum name and a frame's reference epoch.
 */
namespace TorvaDor.DriverCommon.Core
{
    public interface IITRFTransformer
    {
        string GetDatumNameFromPosition(in double latitude, in double longitude, in double height);
        double GetFrameReferenceEpoch(string frame);
        /// <summary>
        /// The bool return carries the outcome; converted coordinates come back only through the
        /// three out values.
        /// </summary>
        bool Transform(string sourceFrame, string longPlateName, in double srcEpoch, in double srcL, in double srcG, in double srcH, string destinationFrame, in double destEpoch, out double destL, out double destG, out double destH);
    }
}
