/*
 * Exposes a single laser status light to the driver framework. The last state written through
 * SetStatusLightConfiguration is kept in laserState, and GetStatusLightConfiguration reports it
 * back without asking the device. Writes use the same BeginOperation, try, LogAndThrowException
 * and ExitBusyState pattern as the driver's other operations.
 */
namespace Messages
{
  using System;
  using System.Collections.Generic;
  using TorvaDor;
  using TorvaDor.DriverCommon;
  using TorvaDor.DriverCommon.Interfaces.StatusLight;
  using TorvaDor.Interfaces.StatusLight;

  internal class StatusLightController : SsiStatusLightBase
  {
    private readonly VisionDriver driver;
    /// <summary>
    /// Holds the enum's default value until SetStatusLightConfiguration first assigns it.
    /// </summary>
    private StatusLightState laserState;

    public StatusLightController(VisionDriver visionDriver)
    {
      driver = visionDriver;
    }

    /// <inheritdoc />
    public override IEnumerable<StatusLightType> ListSupportedStatusLightTypes()
    {
      yield return StatusLightType.Laser;
    }

    /// <inheritdoc />
    public override IStatusLightConfiguration CreateStatusLightConfiguration( StatusLightType lightType)
    {
      if (!IsSupported( lightType))
        throw new NotSupportedException( string.Format( "Status light type {0} is not Supported", lightType));
      // New configurations start at On with 100 as the second argument, not at the cached
      // laserState.
      return new StatusLightConfiguration( lightType, 100, StatusLightState.On, StatusLightController.ListSupportedStates());
    }

    private static IEnumerable<StatusLightState> ListSupportedStates()
    {
      yield return StatusLightState.Off;
      yield return StatusLightState.On;
      yield return StatusLightState.Blink;
    }

    /// <inheritdoc />
    public override IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration()
    {
      // The iterator body runs only when enumerated, so laserState is read at enumeration time
      // rather than when the method is called.
      yield return  new StatusLightConfiguration( StatusLightType.Laser, 100, laserState, ListSupportedStates());
    }

    /// <inheritdoc />
    public override void SetStatusLightConfiguration( IEnumerable<IStatusLightConfiguration> configurations)
    {
      driver.BeginOperation( nameof (SetStatusLightConfiguration));
      try
      {
        // Entries apply in order. A non-laser entry throws after earlier entries have already been
        // sent, and with duplicate laser entries the last one's state wins.
        foreach (IStatusLightConfiguration configuration in configurations)
        {
          if (configuration.LightType != StatusLightType.Laser)
            throw new NotSupportedException( string.Format( "Status light type {0} is not Supported", configuration.LightType));
          // The state is cached before the device call, so a failing SetStatusLight still leaves
          // laserState at the new value.
          laserState = configuration.LightState;
          driver.Device.SetStatusLight( configuration.LightState);
        }
      }
      catch (Exception ex)
      {
        driver.LogAndThrowException( Logger.GetMethodName( nameof (SetStatusLightConfiguration)), new SensorException( "Failed to set status light configuration.", ex), "", new object[1]
        {
          ""
        });
      }
      finally
      {
        driver.ExitBusyState();
      }
    }
  }
}
