using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
    /// <summary>
    /// An observation parameter backed by a native parameter, which is handed back to the driver
    /// when the parameters are set.
    /// </summary>
    internal interface IObservationSettings : IProxyObjectHolder<IObservationParameterProxy>
    {
    }
}
