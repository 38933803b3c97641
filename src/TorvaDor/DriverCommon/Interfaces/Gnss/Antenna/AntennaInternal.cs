using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.Antenna;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Antenna
{
  /// <summary>
  /// Describes the receiver's built-in antenna; Type is always Internal and TrueAntennaHeight and
  /// ID never change after construction.
  /// </summary>
  public class AntennaInternal : IAntennaInternal
  {
    /// <summary>
    /// Stays null unless the five-argument constructor is used, so ListSupportedMeasurementMethods
    /// returns null for antennas built with the shorter constructors.
    /// </summary>
    private readonly IEnumerable<MeasurementMethod> _listSupportedMethods;
    /// <summary>
    /// Fixed at construction; only HeightConfiguration can be changed afterwards.
    /// </summary>
    private readonly double _trueAntennaHeight;

    /// <summary>
    /// Creates an antenna with an internal ID and true antenna height.
    /// </summary>
    /// <param name="id">ID of the antenna.</param>
    /// <param name="trueAntennaHeight">The distance from the bottom phase center of the antenna to the underside of the antenna mounted on the antenna mount</param>
    public AntennaInternal(int id, double trueAntennaHeight)
    {
      // SerialNumber and HeightConfiguration stay null with this constructor.
      ID = id;
      _trueAntennaHeight = trueAntennaHeight;
    }

    /// <summary>
    /// Creates an antenna with an internal ID, serial number and true antenna height.
    /// </summary>
    /// <param name="id">ID of the antenna.</param>
    /// <param name="serial">Serial number of the antenna</param>
    /// <param name="trueAntennaHeight">The distance from the bottom phase center of the antenna to the underside of the antenna mounted on the antenna mount</param>
    public AntennaInternal(int id, string serial, double trueAntennaHeight)
    {
      ID = id;
      SerialNumber = serial;
      _trueAntennaHeight = trueAntennaHeight;
    }
    
    /// <summary>
    /// Creates an antenna with the given parameters.
    /// </summary>
    /// <param name="id">ID of the antenna.</param>
    /// <param name="serial">Serial number of the antenna</param>
    /// <param name="antennaHeight">The related antenna height configuration</param>
    /// <param name="measurementMethods">Collection of supported measurement methods</param>
    /// <param name="trueAntennaHeight">The distance from the bottom phase center of the antenna to the underside of the antenna mounted on the antenna mount</param>
    public AntennaInternal(int id, string serial, AntennaHeightConfiguration antennaHeight, IEnumerable<MeasurementMethod> measurementMethods, double trueAntennaHeight)
    {
      // The method collection is stored as given, not copied, so later changes to the caller's
      // collection show through this antenna.
      ID = id;
      SerialNumber = serial;
      HeightConfiguration = antennaHeight;
      _listSupportedMethods = measurementMethods;
      _trueAntennaHeight = trueAntennaHeight;
    }

    /// <inheritdoc/>
    public AntennaType Type => AntennaType.Internal;

    /// <inheritdoc/>
    public double TrueAntennaHeight => _trueAntennaHeight;

    /// <inheritdoc/>
    public virtual AntennaHeightConfiguration HeightConfiguration { get; set; }

    /// <inheritdoc/>
    public int ID { get; private set; }

    /// <inheritdoc/>
    public string SerialNumber { get; private set; }

    /// <inheritdoc/>
    public virtual IEnumerable<MeasurementMethod> ListSupportedMeasurementMethods()
    {
      // Returns the stored reference, which is null unless the five-argument constructor supplied
      // one.
      return _listSupportedMethods;
    }
  }
}
