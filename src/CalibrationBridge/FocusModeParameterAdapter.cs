/*
 * Adapts the device's focus-mode parameter proxy to the framework's ServoFocusParameterFocusMode,
 * translating between FocusModeProxy codes and FocusMode values through a fixed four-entry table.
 * Construction builds the supported-mode list from the proxy, then copies the proxy's current mode
 * into the base. Later reads need an explicit UpdateFromProxy call to pick up device changes.
 */
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation.ServoFocusAdvanced;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced;

namespace CalibrationBridge;

internal class FocusModeParameterAdapter : ServoFocusParameterFocusMode, IProxyObjectHolder<IServoFocusAdvancedParameterProxy>
{
    /// <summary>
    /// Pairs each FocusMode with its proxy code so conversion works in both directions, for example
    /// FOCUS_MODE_SLOW from the device becomes FocusMode.SLOW.
    /// </summary>
    private class FocusModeMap : MappingTable<FocusModeMap, FocusMode, FocusModeProxy>
    {
        protected override void Fill()
        {
            Add(FocusMode.FAST, FocusModeProxy.FOCUS_MODE_FAST);
            Add(FocusMode.SLOW, FocusModeProxy.FOCUS_MODE_SLOW);
            Add(FocusMode.NORMAL, FocusModeProxy.FOCUS_MODE_NORMAL);
            Add(FocusMode.PRECISE, FocusModeProxy.FOCUS_MODE_PRECISE);
        }
    }

    private IServoFocusAdvancedParameterProxy proxyObject;

    /// <summary>
    /// The base receives the supported modes and default(FocusMode) as a placeholder.
    /// UpdateFromProxy then replaces that placeholder with the device's actual mode. ProxyObject
    /// must be assigned first because UpdateFromProxy reads it.
    /// </summary>
    public FocusModeParameterAdapter(IServoFocusAdvancedParameterProxy proxy) : base(GetFocusModeProxy(proxy).listSupportedFocusModes().Select(FocusModeMap.Map.MapValueToKey).ToList(), default(FocusMode))
    {
        ProxyObject = proxy;
        UpdateFromProxy();
    }

    public IServoFocusAdvancedParameterProxy ProxyObject
    {
        get
        {
            return proxyObject;
        }
        private set
        {
            proxyObject = value;
        }
    }

    /// <summary>
    /// Static because the constructor calls it inside the base-constructor argument list, before
    /// the instance exists.
    /// </summary>
    private static IServoFocusAdvancedParameterFocusModeProxy GetFocusModeProxy(IServoFocusAdvancedParameterProxy proxy)
    {
        return IServoFocusAdvancedParameterProxy.getServoFocusAdvancedParameterFocusMode(proxy);
    }

    public void UpdateFromProxy()
    {
        base.Mode = FocusModeMap.Map.MapValueToKey(GetFocusModeProxy(ProxyObject).getMode());
    }
}
