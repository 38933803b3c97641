using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// A bridge (radio relay) between the controller and the sensor: switching it, and its properties.
    /// </summary>
    public interface ISsiBridge : ISsiInterface
    {
        event EventHandler<BridgePropertyEventArgs> BridgePropertyChanged;

        event EventHandler<BridgeUpdateEventArgs> BridgeUpdate;

        IEnumerable<BridgePropertyType> ListSupportedBridgePropertyTypes();

        bool IsSupported(BridgePropertyType bridgePropertyType);

        void EnableBridge(string address);

        void DisableBridge();

        TBridgeProperty GetProperty<TBridgeProperty>(BridgePropertyType<TBridgeProperty> bridgePropertyType) where TBridgeProperty : class, IBridgeProperty;

        TBridgeProperty GetProperty<TBridgeProperty>() where TBridgeProperty : class, IBridgeProperty;

        bool HasProperty(BridgePropertyType bridgePropertyType);

        IBridgeProperty GetProperty(BridgePropertyType bridgePropertyType);

        IAsyncResult BeginGetProperty<TBridgeProperty>(AsyncCallback callback, object state) where TBridgeProperty : class, IBridgeProperty;

        IAsyncResult BeginGetProperty<TBridgeProperty>(AsyncCallback callback) where TBridgeProperty : class, IBridgeProperty;

        TBridgeProperty EndGetProperty<TBridgeProperty>(IAsyncResult asyncResult) where TBridgeProperty : class, IBridgeProperty;
    }
}
