using System;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Gnss.NMEAOutput;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.NMEA
{
    /// <summary>
    /// Object that defines the desired NMEA Output Interface settings.
    /// </summary>
    public class OutputSettings : INmeaBluetoothOutputSettings, INmeaOutputSettings, INmeaSerialOutputSettings
    {
        /// <summary>
        /// Initializes a new <see cref="OutputSettings"/> 
        /// </summary>
        public OutputSettings(NmeaDevicePort port)
        {
            // The port is stored as given, with no null check and no test against the ports a
            // driver supports. A caller that needs a supported port should check it first through
            // the driver's IsSupported method. The rates, baud rate and parity keep their type
            // defaults until they are set. Baudrate starts at zero, so a caller that leaves it
            // unset passes zero on to ConfigureNmeaOutput. The field is set, so the overridden
            // setter of a proxy subclass doesn't run before the subclass has its proxy.
            devicePort = port;
        }

        private NmeaDevicePort devicePort;

        /// <summary>
        /// Gets or Sets the Device capabilities
        /// </summary>
        public virtual NmeaDevicePort DevicePort { get { return devicePort; } set { devicePort = value; } }

        /// <summary>
        /// Gets or Sets the Global Position System Fix Data(GGA) Output rate
        /// </summary>
        public virtual OutputRate GGAOutputRate { get; set; }

        /// <summary>
        /// Gets or Sets the Error statistics output rate
        /// </summary>
        public virtual OutputRate GSTOutputRate { get; set; }

        /// <summary>
        /// Gets or Sets the  GPS Sattelites in view output rate
        /// </summary>
        public virtual OutputRate GSVOutputRate { get; set; }

        /// <summary>
        /// Gets or Sets the recommended minimum data for GPS output rate
        /// </summary>
        public virtual OutputRate RMCOutputRate { get; set; }

        /// <summary>
        /// Gets or Sets the Position data: position fix time, lat/long, quality indicator,
        /// satellites used, PDOP and altitude
        /// </summary>
        public virtual OutputRate GGKOutputRate { get; set; }

        /// <summary>
        /// Gets or Sets the course over ground and ground speed output rate
        /// </summary>
        public virtual OutputRate VTGOutputRate { get; set; }

        /// <summary>
        /// Gets or Sets the UTC time and date output rate
        /// </summary>
        public virtual OutputRate ZDAOutputRate { get; set; }

        /// <summary>
        /// Gets or Sets the (GPS) Latitude and Longitude, with time of position fix and status
        /// </summary>
        public virtual OutputRate GLLOutputRate { get; set; }

        /// <summary>
        /// Gets or Sets the GPS fix data output rate
        /// </summary>
        public virtual OutputRate GNSOutputRate { get; set; }

        /// <summary>
        /// Gets or Sets the GPS Satellites used in SPS and DOP values
        /// </summary>
        public virtual OutputRate GSAOutputRate { get; set; }

        /// <summary>
        /// Gets or Sets the device baud rate
        /// </summary>
        public virtual int Baudrate { get; set; }

        /// <summary>
        /// Gets or Sets the Parity Type
        /// </summary>
        public virtual Parity Parity { get; set; }
    }
}
