/*
 * Describes a sensor driver to the base driver framework: the connection types it accepts, the
 * disconnect modes it offers, the settings each connection type needs, and its display name. It
 * also creates its driver information and sensor objects. It turns failed request statuses into
 * exceptions. MapStatusToException first lets the base class map a status. Only when that yields
 * null does it build an exception here, routing hardware and function errors through two lookup
 * tables keyed on the reply header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Core.XnpProtocol;
using TorvaDor;
using TorvaDor.Connection;

namespace Messages
{
    /// <summary>
    /// The attribute names the same DriverInformation type that CreateDriverInformation
    /// instantiates, so both places must change together.
    /// </summary>
    [SensorDriver(typeof(DriverInformation))]
    internal class SxSeriesSensorDriver : ExceptionMappingDriver
    {
        #region constructor

        /// <summary>
        /// Being private, this constructor can be called only from inside this class; the license
        /// is handed straight to the base class, and nothing else is set up here.
        /// </summary>
        private SxSeriesSensorDriver(IApplicationLicense applicationLicense): base(applicationLicense)
        {
            
        }
        #endregion constructor

        #region methods

        /// <summary>
        /// Each of these four values has a case in GetConnectionParameterTypes, so any type offered
        /// here gets a parameter list instead of the NotSupportedException; a new type added here
        /// needs a case there too.
        /// </summary>
        public override IEnumerable<ConnectionType> GetConnectionTypes()
        {
            yield return ConnectionType.Ethernet;
            yield return ConnectionType.Wifi;
            yield return ConnectionType.HaLow;
            yield return ConnectionType.Radio;
        }


        /// <summary>
        /// Three modes are offered, yielded lazily in this order each time the sequence is
        /// enumerated.
        /// </summary>
        public override IEnumerable<DisconnectMode> GetDisconnectModes()
        {
            yield return DisconnectMode.Stop;
            yield return DisconnectMode.Shutdown;
            yield return DisconnectMode.Reboot;
        }

        /// <summary>
        /// A fixed identifier; nothing here varies it per instance or connection.
        /// </summary>
        public override string GetName()
        {
            return "SXSeries";
        }

        /// <summary>
        /// Lists the settings a caller must supply for each connection type. The three IP links
        /// share one set that uses the IP settings in place of the serial and radio settings.
        /// </summary>
        public override IEnumerable<ConnectionParameterType> GetConnectionParameterTypes(ConnectionType connectionType)
        {
            // Because this method is an iterator, the NotSupportedException in the default branch
            // is not thrown when the method is called but when the caller first enumerates the
            // result.
            switch (connectionType)
            {
                // A radio link is the only branch that asks for serial line settings, baud rate
                // and parity.
                case ConnectionType.Radio:
                    yield return ConnectionParameterType.Name;
                    yield return ConnectionParameterType.Port;
                    yield return ConnectionParameterType.BaudRate;
                    yield return ConnectionParameterType.Parity;
                    yield return ConnectionParameterType.Timeout;
                    break;
                case ConnectionType.Ethernet:
                case ConnectionType.Wifi:
                case ConnectionType.HaLow:
                    yield return ConnectionParameterType.Name;
                    yield return ConnectionParameterType.Port;
                    yield return ConnectionParameterType.BluetoothAddress;
                    yield return ConnectionParameterType.Timeout;
                    break;
                // Any ConnectionType value not listed above ends here, including values outside
                // the enum's named members.
                default:
                    throw new NotSupportedException("Unsupported connection type.");
            }
        }

        /// <summary>
        /// A new DriverInformation is returned on every call; nothing is cached here.
        /// </summary>
        protected override IDriverInformation CreateDriverInformation()
        {
            return new DriverInformation();
        }


        /// <summary>
        /// The driver passes itself to the sensor, so each sensor created holds a reference back to
        /// this driver.
        /// </summary>
        protected override ISensor CreateSensorInternal()
        {
            return new VisionDriver(this);
        }

        /// <summary>
        /// The base mapping takes priority; statuses it already handles never reach the tables
        /// below, and only a null result from it falls through.
        /// </summary>
        protected override SsiException MapStatusToException(RequestStatus status, SnapshotMessage details, List<string> args)
        {
            SsiException ssiException = base.MapStatusToException(status, details, args);
            if (ssiException != null)
            {
                return ssiException;
            }
            // A null details is replaced by an empty SnapshotMessage, so the reads of Body and
            // Header below work on an object rather than a null reference.
            if (details == null)
            {
                details = new SnapshotMessage();
            }
            string message = (string)details.Body;
            // An Ok status that reaches this point was not mapped by the base class; it still
            // produces an exception, with Body appended to the text and Header as the numeric
            // code, rather than returning null.
            if (status == RequestStatus.Ok)
            {
                return new SsiException("Unexpected Exception, RequestStatus = OK " + message, (int)details.Header);
            }
            // Hardware and function errors are decoded from the header by the two helpers below;
            // every other status keeps the raw Body text and Header code.
            if (status == RequestStatus.HardwareError)
            {
                return TranslateSensorHardwareExceptions(details);
            }
            if (status == RequestStatus.FunctionError)
            {
                return TranslateSensorFunctionExceptions(details);
            }
            return new SsiException((string)details.Body, (int)details.Header);
        }

        /// <summary>
        /// Returns a SensorException for each known part code. Any other code falls back to a plain
        /// SsiException that keeps Header as its numeric code. The known cases carry no code, only
        /// text.
        /// </summary>
        private static SsiException TranslateSensorHardwareExceptions(SnapshotMessage details)
        {
            // The header reaches the enum through a byte cast. The default branch below instead
            // passes the whole Header on as an int.
            SensorErrorCode exceptionPartId = (SensorErrorCode)(byte)details.Header;
            string message = (string)details.Body;
            switch (exceptionPartId)
            {
                case SensorErrorCode.General:
                    // The sensor's own text is appended with no separator. For example, with Body
                    // "x" the result reads "Failed reading I2C.x". A null Body adds nothing, since
                    // string concatenation treats null as empty.
                    return new SensorException("General failure of a Hardware part." + message);
                case SensorErrorCode.Flash:
                    return new SensorException("An error in flash, as an example the checksum is corrupt." + message);
                case SensorErrorCode.Ram:
                    return new SensorException("An error in ram, as an example a RAM test failed." + message);
                case SensorErrorCode.I2C:
                    return new SensorException("Failed reading I2C." + message);
                case SensorErrorCode.Smsb:
                    return new SensorException("An error in Smsb." + message);
                case SensorErrorCode.SmsbLightLow:
                    return new SensorException("Smsb Light Intensity Low." + message);
                case SensorErrorCode.CamSmsb:
                    return new SensorException("Framecapture in cam driver failed." + message);
                case SensorErrorCode.FileSystem:
                    return new SensorException("Problem with file-system." + message);
                case SensorErrorCode.MissingOneWire:
                    return new SensorException("Missing one-wire board." + message);
                // Unknown part codes become a generic error of the form "Hardware error " followed
                // by the Body text, so the code is kept only in the exception's numeric field.
                default:
                    return new SsiException("Hardware error " + message, (int)details.Header);
            }
        }

        /// <summary>
        /// Works like the hardware table but on function codes. Each named code gets a fixed
        /// description with Body appended, and any unlisted code falls to the default branch.
        /// </summary>
        private static SsiException TranslateSensorFunctionExceptions(SnapshotMessage details)
        {
            // As in the hardware table, the enum value comes from a byte cast of Header, while the
            // default branch keeps the full Header as an int code.
            FunctionErrorCode exceptionId = (FunctionErrorCode)(byte)details.Header;
            string message = (string)details.Body;
            switch (exceptionId)
            {
                // Each case returns a SensorException where an SsiException is declared, so
                // callers get one return type. Only the default branch carries the numeric code.
                case FunctionErrorCode.AbsAngleLost:
                    return new SensorException("The absolut angle position is lost." + message);
                case FunctionErrorCode.CommunicationProblem:
                    return new SensorException("No connection with another firmware-module" + message);
                case FunctionErrorCode.TimeSyncProblem:
                    return new SensorException("Error when doing time-sync" + message);
                case FunctionErrorCode.FpgaError:
                    return new SensorException("Fpga-error." + message);
                case FunctionErrorCode.CalibrationNeeded:
                    return new SensorException("Calibration needs to run the function." + message);
                case FunctionErrorCode.NoPreciseAngEventsInRsp:
                    return new SensorException("Timeout waiting for static control events from deflection" + message);
                case FunctionErrorCode.ServoFriction:
                    return new SensorException("Servo in friction mode." + message);
                case FunctionErrorCode.InvalidEdm:
                    return new SensorException("Invalid slope distance" + message);
                case FunctionErrorCode.PllAlarm:
                    return new SensorException("Problem locking PLL on SRX board." + message);
                case FunctionErrorCode.EndStop:
                    return new SensorException("Servo on vertical end stop." + message);
                case FunctionErrorCode.TiltFW:
                    return new SensorException("Tilt isn't in state Ok." + message);
                case FunctionErrorCode.NoPreciseAngEventsInTrk:
                    // This text begins with a space, so the message starts with a space when it is
                    // shown.
                    return new SensorException(" Timeout waiting for tracking events." + message);
                case FunctionErrorCode.MotionTimeout:
                    return new SensorException("Timeout wailting fot positioning complete." + message);
                case FunctionErrorCode.MemAreaCorrupt:
                    return new SensorException("Variable area is corrupt and unsuable." + message);
                case FunctionErrorCode.GwiSpiError:
                    return new SensorException("Check sum error in SPI communication with GWI Controller." + message);
                case FunctionErrorCode.EdmGwiFlagLost:
                    return new SensorException("EDM flag mismatch in package count via SPI to GWI controller." + message);
                case FunctionErrorCode.EdmFlagWrite:
                    return new SensorException("GWI Controller flag transfer problem via SPI to EDM." + message);
                case FunctionErrorCode.EdmSlip:
                    return new SensorException("GWI Contoller flag GW sliped at least one step." + message);
                case FunctionErrorCode.EdmUserSw:
                    return new SensorException("GWI Controller is missing valid application." + message);
                case FunctionErrorCode.EdmMissPulse:
                    return new SensorException("EDM is missing valid reference pulse." + message);
                case FunctionErrorCode.EdmNoPRF:
                    return new SensorException("EDM lost PRF singal from Dafne@SRX to sender." + message);
                case FunctionErrorCode.EdmSafety:
                    return new SensorException("Laser Safety alarm from EDM." + message);
                case FunctionErrorCode.EdmEnif:
                    return new SensorException("Dafne FPGA@SRX is flagging error via interrupt to EDM FW." + message);
                case FunctionErrorCode.EdmApdAlarm:
                    return new SensorException("RFE  board is flagging broken APD." + message);
                case FunctionErrorCode.EdmHighTemp:
                    return new SensorException("A sensor is warning for temperature high, not critical." + message);
                case FunctionErrorCode.EdmOverHeat:
                    return new SensorException("A temperature sensor is flagging over heat and critical." + message);
                case FunctionErrorCode.EdmCoeffMissing:
                    return new SensorException("EDM is missing valid coefficients for pump plasers and can not switch them on." + message);
                case FunctionErrorCode.SRXLaserTempTimeout:
                    return new SensorException("Edm sender has a time out withing for seed laser to reach temperature." + message);
                case FunctionErrorCode.EdmFatInterruptProblem:
                    return new SensorException("Edm FW has problem interpret signals on FAT board." + message);
                case FunctionErrorCode.EdmSnsReadRetriesExceeded:
                    return new SensorException("A sensor value was not  realistics or not possible to read." + message);
                case FunctionErrorCode.EdmRfeInterruptProblem:
                    return new SensorException("Edm FW has problem interpret signals on RFE board." + message);
                case FunctionErrorCode.EdmFpgaReadProblem:
                    return new SensorException("EDM FW. Problem reading data from Dafne FPGA on SRX board." + message);
                // The tracking and template matching codes from here down describe image matching
                // failures rather than hardware faults. The text is passed through unchanged.
                case FunctionErrorCode.TrackingInvalidResult:
                    return new SensorException("Target is unstable and too many outliers." + message);
                case FunctionErrorCode.ChosenTargetOutsideTargetFrame:
                    return new SensorException("The chosen frame is larger than target frame." + message);
                case FunctionErrorCode.TargetFrameTooSmall:
                    return new SensorException("The template matching extended frame is larger than the target frame." + message);
                case FunctionErrorCode.TemplateMatchingFramesTooSmall:
                    return new SensorException("The template matching result value fails to reach the threshold. This means a bad matching." + message);
                case FunctionErrorCode.ProbablyBadTemplateMatching:
                    return new SensorException("Best matching ended up in the edge of the extended frame. This normally means a bad matching." + message);
                // Unlisted function codes produce "Function error " plus the Body text, with
                // Header kept as the code. For example, a Header of 200 with Body "x" gives
                // "Function error x" and code 200 when 200 matches no case above.
                default:
                    return new SsiException("Function error " + message, (int)details.Header);
            }
        }

        #endregion methods
    }

}
