/*
 * Maps the driver's startup mode onto the connection's link state. GetStartupMode reads the link
 * handle and SetStartupMode writes one, and each brackets its call with BeginOperation and
 * ExitBusyState and wraps any failure in a SensorException passed to LogAndThrowException. Two
 * private converters translate between StartupMode and Handle, so reading back a written mode
 * yields the same mode.
 */
namespace Messages
{
  using System;
  using System.Collections.Generic;
  using TorvaDor;
  using TorvaDor.DriverCommon;
  using TorvaDor.DriverCommon.Interfaces.StartupConfiguration;
  using TorvaDor.Interfaces.StartupConfiguration;

  internal class StartupConfigurationProvider : SsiStartupConfigurationBase
  {
    private readonly VisionDriver driver;

    public StartupConfigurationProvider(VisionDriver visionDriver)
    {
      driver = visionDriver;
    }

    /// <inheritdoc />
    public override IEnumerable<StartupMode> ListSupportedStartupModes()
    {
      yield return StartupMode.NotSupported;
      yield return StartupMode.Connect;
    }

    /// <inheritdoc />
    public override StartupMode GetStartupMode()
    {
      // ExitBusyState in the finally block runs on success and failure alike, so each
      // BeginOperation is paired with one exit.
      driver.BeginOperation( nameof (GetStartupMode));
      try
      {
        return ToStartupMode( driver.Connection.GetLinkState());
      }
      catch (Exception ex)
      {
        driver.LogAndThrowException( Logger.GetMethodName( nameof (GetStartupMode)), new SensorException( "Failed to get startup mode.", ex), "", new object[1]
        {
          ""
        });
      }
      finally
      {
        driver.ExitBusyState();
      }

      // Reached only if LogAndThrowException returns instead of throwing; C# needs a value on this
      // path.
      return StartupMode.NotSupported;
    }

    /// <inheritdoc />
    public override void SetStartupMode(StartupMode mode)
    {
      driver.BeginOperation( nameof (SetStartupMode));
      try
      {
        driver.Connection.SetLinkState( ToHandle( mode));
      }
      catch (Exception ex)
      {
        driver.LogAndThrowException( Logger.GetMethodName( nameof (SetStartupMode)), new SensorException( "Failed to set startup mode.", ex), "", new object[1]
        {
          ""
        });
      }
      finally
      {
        driver.ExitBusyState();
      }
    }

    private static StartupMode ToStartupMode( Handle handle)
    {
      // Any handle other than Value130 is reported as NotSupported, so the device's answer always maps to
      // one of the two modes listed above.
      return handle == Handle.Value130 ? StartupMode.Connect : StartupMode.NotSupported;
    }

    private static Handle ToHandle( StartupMode mode)
    {
      // Value132 round-trips: ToStartupMode turns any handle except Value130 back into
      // NotSupported.
      if (mode == StartupMode.NotSupported)
        return Handle.Value132;
      if (mode == StartupMode.Connect)
        return Handle.Value130;
      // Any other mode throws here; SetStartupMode catches it and rethrows it as a
      // SensorException.
      throw new ArgumentOutOfRangeException( "startup mode.");
    }
  }
}
