/*
 * Presents radio configuration for a station whose only listed mode is NoRadioMode. Reads and
 * writes go to the device through the VisionDriver, each bracketed by BeginOperation and
 * ExitBusyState, and failures are wrapped in a SensorException and passed to LogAndThrowException.
 * A read builds the fixed default configuration and overwrites its channel and network id with the
 * device's values. A write sends only those two fields.
 */
using System;
using System.Collections.Generic;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS;
using TorvaDor.Interfaces.TotalStation.RadioConfigurationTS;

namespace Messages
{
  internal class RadioConfigurationDriver : SsiRadioConfigurationTSBase
  {
    private readonly VisionDriver driver;

    public RadioConfigurationDriver(VisionDriver driver)
    {
      this.driver = driver;
    }

    public override IEnumerable<RadioMode> ListSupportedRadioModes()
    {
      yield return RadioMode.NoRadioMode;
    }

    private static IRadioConfigurationTS CreateDefaultConfiguration(RadioMode mode)
    {
      switch (mode)
      {
        case RadioMode.NoRadioMode:
          // Every configuration returned by this class starts from these fixed arguments; any
          // other mode throws.
          return new RadioConfiguration(mode, 0, 63, 0, byte.MaxValue, 1, 1);
        default:
          throw new ArgumentException("mode");
      }
    }

    public override IRadioConfigurationTS CreateRadioConfiguration(
      RadioMode mode)
    {
      // Modes that IsSupported rejects throw here with a descriptive message before
      // CreateDefaultConfiguration is reached.
      if (!this.IsSupported(mode))
        throw new ArgumentException("Given Radio mode is not supported.", nameof (mode));
      return RadioConfigurationDriver.CreateDefaultConfiguration(mode);
    }

    public override IRadioConfigurationTS GetRadioConfiguration()
    {
      driver.BeginOperation(nameof (GetRadioConfiguration));
      try
      {
        int channel;
        int networkId;
        driver.Device.GetRadioConfiguration(out channel, out networkId);
        // The mode and the remaining defaults come from the fixed NoRadioMode template; only
        // channel and network id reflect the device.
        IRadioConfigurationTS configurationTs = RadioConfigurationDriver.CreateDefaultConfiguration(RadioMode.NoRadioMode);
        configurationTs.Channel = channel;
        configurationTs.NetworkId = networkId;
        return configurationTs;
      }
      catch (Exception ex)
      {
        driver.LogAndThrowException(Logger.GetMethodName("GetRadioConfiguration"), new SensorException("Failed to get radio configuration.", ex), "");
      }
      finally
      {
        driver.ExitBusyState();
      }
      // Reached only if LogAndThrowException returns instead of throwing.
      return null;
    }

    public override void SetRadioConfiguration(
      IRadioConfigurationTS radioConfiguration)
    {
      if (radioConfiguration == null)
        throw new ArgumentNullException(nameof (radioConfiguration));
      // Negative values are rejected before BeginOperation, so bad input never puts the driver
      // into the busy state.
      if (radioConfiguration.Channel < 0)
        throw new ArgumentOutOfRangeException(nameof (radioConfiguration), "Channel must not be smaller than zero.");
      if (radioConfiguration.NetworkId < 0)
        throw new ArgumentOutOfRangeException(nameof (radioConfiguration), "NetworkId must not be smaller than zero.");
      driver.BeginOperation(nameof (SetRadioConfiguration));
      try
      {
        // Only channel and network id are sent; any other fields of the given configuration are
        // ignored.
        driver.Device.SetRadioConfiguration(radioConfiguration.Channel, radioConfiguration.NetworkId);
      }
      catch (Exception ex)
      {
        driver.LogAndThrowException(Logger.GetMethodName("SetRadioConfiguration"), new SensorException("Failed to set radio configuration.", ex), "");
      }
      finally
      {
        driver.ExitBusyState();
      }
    }
  }
}
