using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;

namespace TorvaDor.Driver.MockBase
{
  /// <summary>
  /// Base of the mock sensors: connecting needs no link, and the features, built once from
  /// CreateInterfaces, act on the simulator.
  /// </summary>
  public abstract class MockSensorBase : SensorBase
  {
    private readonly Logger m_Logger;

    private List<ISsiInterface> m_Interfaces;

    protected MockSensorBase(MockDriverBase driver, MockSimulatorBase simulator)
    {
      Driver = driver;
      Simulator = simulator;
      m_Logger = new Logger(driver.LicenseName);
    }

    public MockSimulatorBase Simulator { get; private set; }

    public bool IsSensorConnected
    {
      get { return ConnectionState == ConnectionState.Connected; }
    }

    protected override Logger Logger
    {
      get { return m_Logger; }
    }

    /// <summary>
    /// Creates the features of the sensor; called once, after the derived constructor has run.
    /// </summary>
    protected abstract IEnumerable<ISsiInterface> CreateInterfaces();

    private IEnumerable<ISsiInterface> Interfaces
    {
      get { return m_Interfaces ?? (m_Interfaces = CreateInterfaces().ToList()); }
    }

    /// <summary>
    /// Throws when the sensor is not connected or, unless a busy simulator is allowed, when it is
    /// busy.
    /// </summary>
    public void ThrowSensorErrors(bool allowBusy = false)
    {
      if (!IsSensorConnected)
      {
        throw new NotConnectedException();
      }

      if (!allowBusy && Simulator.IsBusy)
      {
        throw new SensorBusyException();
      }
    }

    public override IConnectionParameter CreateConnectionParameter(ConnectionParameterType connectionParameterType)
    {
      throw new ArgumentException("Unsupported connection parameter type", "connectionParameterType");
    }

    public override void Connect(ConnectionSettings connectionSettings)
    {
      ConnectionSettings = connectionSettings;
      ConnectionState = ConnectionState.Connecting;
      ConnectionState = ConnectionState.Connected;
    }

    public override void CancelConnect()
    {
    }

    public override void Disconnect()
    {
      Disconnect(DisconnectMode.Normal);
    }

    public override void Disconnect(DisconnectMode disconnectMode)
    {
      ConnectionState = ConnectionState.Disconnecting;
      ConnectionState = ConnectionState.Disconnected;
    }

    public override IEnumerable<DisconnectMode> ListSupportedDisconnectModes()
    {
      yield return DisconnectMode.Normal;
    }

    public override IEnumerable<ConnectionType> ListSupportedConnectionTypes()
    {
      yield return ConnectionType.BuiltInLan;
    }

    public override IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType connectionType)
    {
      return Enumerable.Empty<ConnectionParameterType>();
    }

    public override T GetInterface<T>()
    {
      return Interfaces.OfType<T>().FirstOrDefault();
    }

    /// <summary>
    /// Lists each interface type once: a feature yielded under an older name only names the
    /// interface type of the feature that carries it.
    /// </summary>
    public override IEnumerable<InterfaceType> ListSupportedInterfaceTypes()
    {
      return Interfaces.Select(i => i.InterfaceType).Distinct();
    }

    protected override void Dispose(bool disposing)
    {
      if (!disposing)
      {
        return;
      }

      if (IsSensorConnected)
      {
        Disconnect();
      }

      // Stops the simulator's timer thread, which would otherwise keep the process alive.
      Simulator.Dispose();
      m_Logger.Dispose();
    }
  }
}
