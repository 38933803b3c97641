using System;
using System.Collections.Generic;
using TorvaDor.Connection;

namespace TorvaDor
{
    /// <summary>
    /// One instrument handled by a driver: its connection and the features (ISsi* interfaces) it
    /// offers while connected.
    /// </summary>
    public interface ISensor : IDisposable
    {
        event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        ConnectionState ConnectionState { get; }

        IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType);

        IAsyncResult BeginConnect(ConnectionSettings connectionSettings, AsyncCallback callback);

        void EndConnect(IAsyncResult asyncResult);

        void Disconnect();

        bool IsSupported(ConnectionType connectionType);

        IEnumerable<ConnectionType> ListSupportedConnectionTypes();

        IEnumerable<DisconnectMode> ListSupportedDisconnectModes();

        bool IsSupported<TSsiInterface>() where TSsiInterface : class, ISsiInterface;

        IEnumerable<InterfaceType> ListSupportedInterfaceTypes();

        T GetInterface<T>() where T : class, ISsiInterface;

        TSsiInterface GetInterface<TSsiInterface>(InterfaceType<TSsiInterface> interfaceType) where TSsiInterface : class, ISsiInterface;
    }
}
