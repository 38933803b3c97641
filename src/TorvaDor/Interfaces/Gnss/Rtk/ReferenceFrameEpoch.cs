namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Which epoch a reference frame definition uses: the frame's own, one picked from the position time, or one the user sets.
    /// </summary>
    public enum ReferenceFrameEpoch
    {
        EpochFrame,
        EpochAuto,
        EpochUser,
        Epoch_2000_0,
        Epoch_1989_0
    }
}
