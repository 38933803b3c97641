namespace TorvaDor.Interfaces.HaLowConfiguration
{
    /// <summary>
    /// HaLow channels: 101 to 115 are 1 MHz wide, 201 to 208 are 2 MHz wide. ChannelHelper maps the channel numbers, which it reads from the names.
    /// </summary>
    public enum Channel
    {
        Channel101,
        Channel102,
        Channel103,
        Channel104,
        Channel105,
        Channel106,
        Channel107,
        Channel108,
        Channel109,
        Channel110,
        Channel111,
        Channel112,
        Channel113,
        Channel114,
        Channel115,
        Channel201,
        Channel202,
        Channel203,
        Channel204,
        Channel205,
        Channel206,
        Channel207,
        Channel208,
        Channel1003
    }
}
