/*
 * Holds the description of an external GNSS antenna: an identifier, a serial number, a height
 * configuration, the measurement methods it supports and a true antenna height. The true height is
 * fixed when the object is built. ID, SerialNumber and HeightConfiguration can still be changed
 * through their setters, and nothing here keeps them consistent with each other or with the true
 * height.
 */
using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.Antenna;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Antenna
{
    public class AntennaExternal : TorvaDor.Interfaces.Gnss.Antenna.IAntennaExternal
    {
        /// <summary>
        /// Set only by the five-argument constructor. The other constructors leave it null, and
        /// ListSupportedMeasurementMethods then returns null rather than an empty sequence.
        /// </summary>
        private System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Gnss.Antenna.MeasurementMethod> measurementMethods;
        private readonly double trueAntennaHeight;
        private TorvaDor.Interfaces.Gnss.Antenna.AntennaHeightConfiguration heightConfiguration;
        private int id;
        private string serialNumber;
        /// <summary>
        /// Builds an antenna from a height alone: ID stays 0, while the serial number, height
        /// configuration and method list keep their default values.
        /// </summary>
        public AntennaExternal(double trueAntennaHeight)
        {
            this.trueAntennaHeight = trueAntennaHeight;
        }
        public AntennaExternal(int id, TorvaDor.Interfaces.Gnss.Antenna.AntennaHeightConfiguration antennaHeight, double trueAntennaHeight)
        {
            // Assigns through the virtual properties rather than the fields, so a subclass that
            // overrides ID or HeightConfiguration has its setter run during construction, before
            // its own constructor body.
            this.ID = id;
            this.HeightConfiguration = antennaHeight;
            this.trueAntennaHeight = trueAntennaHeight;
        }
        public AntennaExternal(int id, string serial, TorvaDor.Interfaces.Gnss.Antenna.AntennaHeightConfiguration antennaHeight, System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Gnss.Antenna.MeasurementMethod> measurementMethods, double trueAntennaHeight)
        {
            this.ID = id;
            this.HeightConfiguration = antennaHeight;
            this.SerialNumber = serial;
            this.measurementMethods = measurementMethods;
            this.trueAntennaHeight = trueAntennaHeight;
        }
        public TorvaDor.Interfaces.Gnss.Antenna.AntennaType Type => TorvaDor.Interfaces.Gnss.Antenna.AntennaType.External;
        public virtual double TrueAntennaHeight => trueAntennaHeight;
        public virtual TorvaDor.Interfaces.Gnss.Antenna.AntennaHeightConfiguration HeightConfiguration
        {
            get
            {
                return this.heightConfiguration;
            }
            set
            {
                this.heightConfiguration = value;
            }
        }
        public virtual System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Gnss.Antenna.MeasurementMethod> ListSupportedMeasurementMethods()
        {
            return measurementMethods;
        }
        public virtual int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
        public virtual string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }
            set
            {
                this.serialNumber = value;
            }
        }
    }
}
