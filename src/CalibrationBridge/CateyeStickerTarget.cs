/*
 * Implements the cateye sticker target interface and adds nothing of its own: all behaviour comes
 * from the advanced prism target base.
 */
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge
{
    internal class CateyeStickerTarget : PrismAdvancedTarget, ICateyeStickerTarget
    {
        protected internal CateyeStickerTarget(ITargetProxy proxyObject, TargetType targetTypes) : base(proxyObject, targetTypes)
        {
        }
    }
}
