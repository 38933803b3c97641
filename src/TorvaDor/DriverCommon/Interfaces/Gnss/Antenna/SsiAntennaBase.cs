using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Antenna;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Antenna
{
  /// <summary>
  /// Provides an antenna interface with functionality shared by all ssi drivers.
  /// </summary>
  public abstract class SsiAntennaBase : ISsiAntenna
  {
    #region ISsiAntenna Members

    /// <inheritdoc/>
    public abstract IEnumerable<AntennaType> ListSupportedAntennaTypes();

    /// <inheritdoc/>
    public abstract IAntenna GetAntenna(AntennaType type);

    /// <inheritdoc/>
    public abstract void SetAntenna(IAntenna antenna);

    /// <summary>
    /// This method asynchronously retrieves the <see cref="AntennaInternal"/> that is currently used.
    /// Use the method <see cref="EndGetAntenna"/> to retrieve the result.
    /// </summary>
    /// <exception cref="TorvaDor.ExceptionDeviceState">Thrown when the instrument is not connected.</exception>
    /// <param name="type">Antenna type to search for.</param>
    /// <param name="asyncCallback">A callback called when the function has completed.</param>
    /// <param name="state">A user-defined object that qualifies or contains information about an asynchronous operation.</param>
    /// <returns>Async Result.</returns>
    public virtual IAsyncResult BeginGetAntenna(AntennaType type, AsyncCallback asyncCallback, object state)
    {
      // Runs the abstract GetAntenna through AsyncHelper, so a derived class gets asynchronous
      // reads by implementing only the synchronous one.
      return AsyncHelper.BeginMethod<AntennaType, IAntenna>(GetAntenna, type, asyncCallback, state);
    }

    /// <summary>
    /// This method asynchronously retrieves the <see cref="AntennaInternal"/> that is currently used.
    /// Use the method <see cref="EndGetAntenna"/> to retrieve the result.
    /// </summary>
    /// <exception cref="TorvaDor.ExceptionDeviceState">Thrown when the instrument is not connected.</exception>
    /// <param name="type">Antenna type to search for.</param>
    /// <param name="asyncCallback">A callback called when the function has completed.</param>
    /// <returns>Async Result.</returns>
    public virtual IAsyncResult BeginGetAntenna(AntennaType type, AsyncCallback asyncCallback)
    {
      // Passes a null state; the result must still be ended with EndGetAntenna.
      return BeginGetAntenna(type, asyncCallback, null);
    }

    /// <summary>
    /// Ends a pending asynchronous write operation and returns results.
    /// Although calling this method is not required, the runtime will not release resources that were allocated for the asynchronous write operation until either a callback executes to indicate that the asynchronous operation is complete or you call <see cref="EndGetAntenna"/> or <see cref="BeginGetAntenna(AntennaType,System.AsyncCallback,Object)"/> and then block the calling thread with WaitHandle.AsyncWaitHandle.
    /// </summary>
    /// <param name="asyncResult">The pending asynchronous result to end.</param>
    /// <returns>antenna.</returns>
    public virtual IAntenna EndGetAntenna(IAsyncResult asyncResult)
    {
      // Must receive the IAsyncResult returned by BeginGetAntenna on this instance.
      return AsyncHelper.EndMethod<IAntenna>(asyncResult);
    }

    /// <summary>
    /// This method asynchronously changes the antenna to the current value.
    /// Use the method <see cref="EndSetAntenna"/> to end the operation.
    /// </summary>
    /// <exception cref="TorvaDor.ExceptionDeviceState">Thrown when the instrument is not connected.</exception>
    /// <exception cref="TorvaDor.ExceptionInvalidParameter">Thrown when the given antenna is not valid.</exception>
    /// <param name="antenna">New antenna.</param>
    /// <param name="asyncCallback">A callback called when the function has completed.</param>
    /// <param name="state">A user-defined object that qualifies or contains information about an asynchronous operation.</param>
    /// <returns>Async Result.</returns>
    public virtual IAsyncResult BeginSetAntenna(IAntenna antenna, AsyncCallback asyncCallback, object state)
    {
      // Goes through the private SetAntennaCore because SetAntenna is abstract and the delegate is
      // built here; overrides of SetAntenna are still the ones called.
      return AsyncHelper.BeginMethod<IAntenna>(SetAntennaCore, antenna, asyncCallback, state);
    }

    /// <summary>
    /// This method asynchronously changes the antenna to the current value.
    /// Use the method <see cref="EndSetAntenna"/> to end the operation.
    /// </summary>
    /// <exception cref="TorvaDor.ExceptionDeviceState">Thrown when the instrument is not connected.</exception>
    /// <exception cref="TorvaDor.ExceptionInvalidParameter">Thrown when the given antenna is not valid.</exception>
    /// <param name="antenna">New antenna.</param>
    /// <param name="asyncCallback">A callback called when the function has completed.</param>
    /// <returns>Async Result.</returns>
    public virtual IAsyncResult BeginSetAntenna(IAntenna antenna, AsyncCallback asyncCallback)
    {
      // Passes a null state; the result must still be ended with EndSetAntenna.
      return BeginSetAntenna(antenna, asyncCallback, null);
    }

    /// <summary>
    /// Ends a pending asynchronous write operation and returns results.
    /// Although calling this method is not required, the runtime will not release resources that were allocated for the asynchronous write operation until either a callback executes to indicate that the asynchronous operation is complete or you call <see cref="EndSetAntenna"/> or <see cref="BeginSetAntenna(TorvaDor.Interfaces.Gnss.Antenna.IAntenna,System.AsyncCallback,object)"/> and then block the calling thread with WaitHandle.AsyncWaitHandle.
    /// </summary>
    /// <param name="asyncResult">The pending asynchronous result to end.</param>
    public virtual void EndSetAntenna(IAsyncResult asyncResult)
    {
      // Must receive the IAsyncResult returned by BeginSetAntenna on this instance.
      AsyncHelper.EndMethod(asyncResult);
    }

    /// <inheritdoc/>
    public virtual bool IsSupported(AntennaType type)
    {
      // Calls ListSupportedAntennaTypes again on every check, so its cost is paid each time.
      return ListSupportedAntennaTypes().Contains(type);
    }

    #endregion

    #region ISsiInterface Members

    /// <inheritdoc/>
    public InterfaceType InterfaceType
    {
      // Fixed for every derived driver, so all of them report the same interface kind.
      get { return InterfaceTypeGnss.Antenna; }
    }

    #endregion

    /// <summary>
    /// Maps to <see cref="MeasurementMethod"/> to the ASCII character that defines this method within the NMEA protocol.
    /// </summary>
    /// <param name="measurementMethod">Measurement method.</param>
    /// <returns>ASCII character.</returns>
    public static char MapMeasurementMethod(MeasurementMethod measurementMethod)
    {
      // Slant methods map to their digit, for example Slant3 gives '3'.
      switch (measurementMethod)
      {
        case MeasurementMethod.Vertical:
          return 'V';
        case MeasurementMethod.Slant0:
          return '0';
        case MeasurementMethod.Slant1:
          return '1';
        case MeasurementMethod.Slant2:
          return '2';
        case MeasurementMethod.Slant3:
          return '3';
        case MeasurementMethod.Slant4:
          return '4';
        case MeasurementMethod.Slant5:
          return '5';
        case MeasurementMethod.Slant6:
          return '6';
        case MeasurementMethod.Slant7:
          return '7';
        case MeasurementMethod.Slant8:
          return '8';
        case MeasurementMethod.Slant9:
          return '9';
        // Any method not listed goes to 'S', which reads back as Slant0, so such values do not
        // survive a round trip.
        default:
          return 'S';
      }
    }


    /// <summary>
    /// Maps the given ASCII character to an enumeration.
    /// </summary>
    /// <param name="measurementMethod">ASCII character.</param>
    /// <returns>Measurement method.</returns>
    public static MeasurementMethod MapMeasurementMethod(char measurementMethod)
    {
      // Not the exact inverse of the other overload: 'S' and '0' both give Slant0.
      switch (measurementMethod)
      {
        case 'S':
        case '0':
          return MeasurementMethod.Slant0;

        case '1':
          return MeasurementMethod.Slant1;
        case '2':
          return MeasurementMethod.Slant2;
        case '3':
          return MeasurementMethod.Slant3;
        case '4':
          return MeasurementMethod.Slant4;
        case '5':
          return MeasurementMethod.Slant5;
        case '6':
          return MeasurementMethod.Slant6;
        case '7':
          return MeasurementMethod.Slant7;
        case '8':
          return MeasurementMethod.Slant8;
        case '9':
          return MeasurementMethod.Slant9;
        case 'V':
          return MeasurementMethod.Vertical;
        // Any other character, including lowercase 'v' or 's', falls back to Vertical and never
        // throws, so bad input cannot be told apart from a real 'V'.
        default:
          return MeasurementMethod.Vertical;
      }
    }

    /// <summary>
    /// Wraps SetAntenna so it fits the delegate AsyncHelper.BeginMethod expects.
    /// </summary>
    private void SetAntennaCore(IAntenna antenna)
    {
      SetAntenna(antenna);
    }
  }
}
