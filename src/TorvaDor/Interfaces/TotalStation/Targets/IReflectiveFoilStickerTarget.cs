namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A reflective foil sticker target.
    /// </summary>
    public interface IReflectiveFoilStickerTarget : IPrismAdvancedTarget
    {
    }
}
