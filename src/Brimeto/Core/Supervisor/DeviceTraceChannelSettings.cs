using System;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// Value type that pairs one device with its trace channel settings; it is read and written as
    /// the device first, then the channel array.
    /// </summary>
    [global::Brimeto.Types.Data]
    internal class DeviceTraceChannelSettings : Types.Devices.DeviceValueType
    {
        /// <summary>
        /// Must match the value returned by Type_Id (0xFF08 is 65288); change both together or the
        /// type tag and the constant will disagree.
        /// </summary>
        public const ushort TypeId = 0xFF08;

        global::Brimeto.Core.CommonTypes.DeviceInstance dl;

        Types.TArray<global::Brimeto.Core.DeviceCommon.TraceChannelSetting> dm;

        /// <summary>
        /// This class contains the current trace channel setting for device
        /// </summary>
        public DeviceTraceChannelSettings()
        {
            this.dl = new global::Brimeto.Core.CommonTypes.DeviceInstance();
            this.dm = new Types.TArray<global::Brimeto.Core.DeviceCommon.TraceChannelSetting>();
        }

        /// <summary>
        /// This class constructor will accept trace settings
        /// </summary>
        /// <param name="device">trace device</param>
        /// <param name="traceChannelSettings">channel settings for traces</param>
        public DeviceTraceChannelSettings(global::Brimeto.Core.CommonTypes.DeviceInstance device, Types.TArray<global::Brimeto.Core.DeviceCommon.TraceChannelSetting> traceChannelSettings)
        {
            this.dl = device;
            this.dm = traceChannelSettings;
        }

        /// <summary>
        /// Holds a device instance 
        /// </summary>
        public global::Brimeto.Core.CommonTypes.DeviceInstance Device
        {
            get
            {
                return dl;
            }

            set
            {
                dl = value;
            }
        }

        /// <summary>
        /// Holds Traces channel settings of trace
        /// </summary>
        public global::Brimeto.Core.DeviceCommon.TraceChannelSetting[] TraceChannelSettings
        {
            // Converts the wrapped TArray to a plain array on every read, so callers work with the
            // result of the conversion rather than with the field itself.
            get { return (global::Brimeto.Core.DeviceCommon.TraceChannelSetting[])dm; }
            set { dm = (Types.TArray<global::Brimeto.Core.DeviceCommon.TraceChannelSetting>)value; }
        }

        /// <summary>
        /// The 16 bit value that identifies the object type
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return 65288;
            }
        }

        /// <summary>
        /// Default Hash Code
        /// </summary>
        /// <returns>0</returns>
        public override int GetHashCode()
        {
            // Every instance hashes to 0, which agrees with the value-based Equals but puts all
            // instances in one hash bucket.
            return 0;
        }

        /// <summary>
        /// This method will compare objects
        /// </summary>
        /// <param name="obj">object instance</param>
        /// <returns>boolean result</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // An object of any other type, including a subclass, falls back to the base comparison
            // instead of the field-by-field check.
            if (!(obj.GetType() == typeof(DeviceTraceChannelSettings)))
            {
                return base.Equals(obj);
            }
            else
            {
                DeviceTraceChannelSettings tmp = ((DeviceTraceChannelSettings)(obj));
                // Both fields are compared by value, so two separately built instances with equal
                // device and settings are equal.
                if (!(dl.Equals(tmp.dl)))
                {
                    return false;
                }

                if (!(dm.Equals(tmp.dm)))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// This override == operator value for class DeviceTraceChannelSettings.
        /// </summary>
        /// <param name="a">First Instance of DeviceTraceChannelSettings</param>
        /// <param name="b">Seccond Instance of DeviceTraceChannelSettings</param>
        /// <returns>Boolean value</returns>
        public static bool operator == (DeviceTraceChannelSettings a, DeviceTraceChannelSettings b)
        {
            // The casts to object avoid calling this operator again; when either side is null the
            // result is true only if both are null.
            if (((object)(a)) == null || ((object)(b)) == null)
                return Object.Equals(a, b);

            return a.Equals(b);
        }

        /// <summary>
        /// This override != operator value for class DeviceTraceChannelSettings.
        /// </summary>
        /// <param name="a">First Instance of DeviceTraceChannelSettings</param>
        /// <param name="b">Seccond Instance of DeviceTraceChannelSettings</param>
        /// <returns>Boolean value</returns>
        public static bool operator != (DeviceTraceChannelSettings a, DeviceTraceChannelSettings b)
        {
            if (((object)(a)) == null || ((object)(b)) == null)
                return !Object.Equals(a, b);

            return !(a.Equals(b));
        }

        /// <summary>
        /// This method will serialize the instance values into given binaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter</param>
        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                // The device is written before the channel array; ParseBinaryStream reads them
                // back in this same order, so the two must change together.
                dl.ToBinaryStream(writer);
                dm.ToBinaryStream(writer);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This method will un serialize the values from given binaryreader and constructs the instance
        /// </summary>
        /// <param name="reader">BinaryReader</param>
        /// <param name="count">int</param>
        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The count argument is not used; each field consumes its own length from the
                // stream.
                global::Brimeto.Types.Globals.UnPack(reader, out dl);
                global::Brimeto.Types.Globals.UnPack(reader, out dm);
                Parsed = Types.ParsedStatus.Complete;
            }
            catch (global::System.Exception)
            {
                // Parsed is marked Failed before rethrowing, so a partly read instance can be
                // recognised by its status.
                Parsed = Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
