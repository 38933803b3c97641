namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A cateye sticker target.
    /// </summary>
    public interface ICateyeStickerTarget : IPrismAdvancedTarget
    {
    }
}
