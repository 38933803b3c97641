/*
 * Holds a device status record of seventeen fields (enum codes plus wrapped UInt32, Single and
 * Int32 values) and moves it to and from a binary stream in one fixed field order. Write emits the
 * fields in that order and Read consumes them in the same order, replacing every field and setting
 * Kind to Loaded on success or Faulted on failure. Equals compares the fields one by one and pairs
 * with a constant hash code, while the == and != operators route through Equals. A record can be
 * read into from either constructor, because Read assigns every field itself.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    /// <summary>
    /// Its whole state is the seventeen private fields plus the Kind inherited from
    /// SerializableValue, which only Read changes.
    /// </summary>
    [Data]
    internal class DeviceStatus : SerializableValue
    {
        #region Properties and member variables
        /// <summary>
        /// Fields are declared in wire order. A new field must be added to both constructors,
        /// Equals, Write and Read at matching positions, or the byte layout and the comparison
        /// drift apart.
        /// </summary>
        private AcPowerState _deviceType;
        private BatteryStateCode _powerState;
        private UInt32Value _serialData;
        private UInt32Value _configData;
        private UInt32Value _checksum;
        private BatteryStateCode _standbyPowerState;
        private UInt32Value _counter;
        private UInt32Value _threshold;
        private UInt32Value _limit;
        private SingleValue _temperature;
        private SingleValue _voltage;
        private SingleValue _current;
        private SingleValue _frequency;
        private Int32Value _sequence;
        private SingleValue _humidity;
        private SingleValue _pressure;
        private OperatingMode _mode;

        /// <summary>
        /// Type identifier returned through TypeId for this record.
        /// </summary>
        public const ushort ProtocolCode = 24577;

        /// <summary>
        /// None of the property setters validate or copy anything; each stores the given value
        /// unchanged and returns it on the next get.
        /// </summary>
        public AcPowerState DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }
        public BatteryStateCode PowerState
        {
            get { return _powerState; }
            set { _powerState = value; }
        }
        public UInt32Value SerialData
        {
            get { return _serialData; }
            set { _serialData = value; }
        }
        public UInt32Value ConfigData
        {
            get { return _configData; }
            set { _configData = value; }
        }
        public UInt32Value Checksum
        {
            get { return _checksum; }
            set { _checksum = value; }
        }
        public BatteryStateCode StandbyPowerState
        {
            get { return _standbyPowerState; }
            set { _standbyPowerState = value; }
        }
        public UInt32Value Counter
        {
            get { return _counter; }
            set { _counter = value; }
        }
        public UInt32Value Threshold
        {
            get { return _threshold; }
            set { _threshold = value; }
        }
        public UInt32Value Limit
        {
            get { return _limit; }
            set { _limit = value; }
        }
        public SingleValue Temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }
        public SingleValue Voltage
        {
            get { return _voltage; }
            set { _voltage = value; }
        }
        public SingleValue Current
        {
            get { return _current; }
            set { _current = value; }
        }
        public SingleValue Frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }
        public Int32Value Sequence
        {
            get { return _sequence; }
            set { _sequence = value; }
        }
        public SingleValue Humidity
        {
            get { return _humidity; }
            set { _humidity = value; }
        }
        public SingleValue Pressure
        {
            get { return _pressure; }
            set { _pressure = value; }
        }
        public OperatingMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        /// <summary>
        /// TypeId exposes the ProtocolCode constant through the override that the SerializableValue
        /// base declares.
        /// </summary>
        public override ushort TypeId { get { return ProtocolCode; } }
        #endregion Properties and member variables

        #region  Constructors
        /// <summary>
        /// Every value field starts at zero and every enum at Unknown, so a fresh record compares
        /// equal to any other fresh record.
        /// </summary>
        public DeviceStatus()
        {
            _deviceType = AcPowerState.Unknown;
            _powerState = BatteryStateCode.Unknown;
            _serialData = new UInt32Value(0u);
            _configData = new UInt32Value(0u);
            _checksum = new UInt32Value(0u);
            _standbyPowerState = BatteryStateCode.Unknown;
            _counter = new UInt32Value(0u);
            _threshold = new UInt32Value(0u);
            _limit = new UInt32Value(0u);
            _temperature = new SingleValue(0f);
            _voltage = new SingleValue(0f);
            _current = new SingleValue(0f);
            _frequency = new SingleValue(0f);
            _sequence = new Int32Value(0);
            _humidity = new SingleValue(0f);
            _pressure = new SingleValue(0f);
            _mode = OperatingMode.Unknown;
        }
        /// <summary>
        /// Parameters take the same names as the fields they fill and are listed in wire order, so
        /// a call lines up argument by argument with the layout Write produces.
        /// </summary>
        public DeviceStatus(AcPowerState _deviceType, BatteryStateCode _powerState, UInt32Value _serialData,
            UInt32Value _configData, UInt32Value _checksum, BatteryStateCode _standbyPowerState,
            UInt32Value _counter, UInt32Value _threshold, UInt32Value _limit,
            SingleValue _temperature, SingleValue _voltage, SingleValue _current, SingleValue _frequency,
            Int32Value _sequence, SingleValue _humidity, SingleValue _pressure, OperatingMode _mode)
        {
            // The this. qualifier is required because each parameter shadows the field of the same
            // name; without it the assignment would write the parameter back to itself and leave
            // the field unset.
            this._deviceType = _deviceType;
            this._powerState = _powerState;
            this._serialData = _serialData;
            this._configData = _configData;
            this._checksum = _checksum;
            this._standbyPowerState = _standbyPowerState;
            this._counter = _counter;
            this._threshold = _threshold;
            this._limit = _limit;
            this._temperature = _temperature;
            this._voltage = _voltage;
            this._current = _current;
            this._frequency = _frequency;
            this._sequence = _sequence;
            this._humidity = _humidity;
            this._pressure = _pressure;
            this._mode = _mode;
        }
        #endregion Constructors

        #region Equality
        /// <summary>
        /// Always returning 0 keeps the hash consistent with the field-wise Equals, since equal
        /// records then always hash alike; every record lands in the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            // A null argument is rejected here, before obj.GetType() is called on it.
            if (obj == null)
                return false;
            // Only an exact DeviceStatus is compared field by field; a derived type falls through
            // to base.Equals.
            if (obj.GetType() == typeof(DeviceStatus))
            {
                // The cast cannot fail, because the exact runtime type was checked on the line
                // above.
                DeviceStatus other = (DeviceStatus)obj;
                // All seventeen fields must match; the first difference returns false at once.
                if (!_deviceType.Equals(other._deviceType)) return false;
                // The enum fields use the Equals of their enum type, which compares the underlying
                // values; the wrapped numeric fields use whatever Equals their own types define.
                if (!_powerState.Equals(other._powerState)) return false;
                if (!_serialData.Equals(other._serialData)) return false;
                if (!_configData.Equals(other._configData)) return false;
                if (!_checksum.Equals(other._checksum)) return false;
                if (!_standbyPowerState.Equals(other._standbyPowerState)) return false;
                if (!_counter.Equals(other._counter)) return false;
                if (!_threshold.Equals(other._threshold)) return false;
                if (!_limit.Equals(other._limit)) return false;
                if (!_temperature.Equals(other._temperature)) return false;
                if (!_voltage.Equals(other._voltage)) return false;
                if (!_current.Equals(other._current)) return false;
                if (!_frequency.Equals(other._frequency)) return false;
                if (!_sequence.Equals(other._sequence)) return false;
                if (!_humidity.Equals(other._humidity)) return false;
                if (!_pressure.Equals(other._pressure)) return false;
                if (!_mode.Equals(other._mode)) return false;
                // Reached only when all seventeen checks have passed. Two fresh records built by
                // the default constructor end here and are equal.
                return true;
            }
            // Reached only for objects whose runtime type is not exactly DeviceStatus.
            return base.Equals(obj);
        }

        /// <summary>
        /// Both operands are typed DeviceStatus, so this overload is chosen only when both sides
        /// are statically DeviceStatus; comparisons through object or a base type use reference
        /// equality instead.
        /// </summary>
        public static bool operator ==(DeviceStatus left, DeviceStatus right)
        {
            // Casting to object avoids recursing into this operator; two nulls are equal.
            if ((object)left == null && (object)right == null)
                return true;
            // A null left with a non-null right is unequal; a non-null left defers to Equals,
            // which returns false for a null right.
            if ((object)left == null)
                return false;
            // The virtual call dispatches to the Equals override above, so == and Equals always
            // agree for non-null left operands.
            return left.Equals(right);
        }

        public static bool operator !=(DeviceStatus left, DeviceStatus right)
        {
            // C# requires != to be defined alongside ==. Defining it as the negation of == keeps
            // the two operators from disagreeing.
            return !(left == right);
        }
        #endregion Equality

        #region Serialization
        /// <summary>
        /// Wire order is fixed: kind, power state, three UInt32 values, standby state, three more
        /// UInt32 values, four singles, Int32 sequence, two singles, mode. Read must match it field
        /// for field.
        /// </summary>
        public override void Write(BinaryWriter bw) // throws IOException
        {
            // The catch only rethrows. Whatever the earlier fields have already written to bw is
            // not undone, and Kind is left untouched on a failed write.
            try
            {
                // Enum fields go through WriteEnum, while the wrapped numeric fields serialize
                // themselves through their own Write methods.
                SerializableObject.WriteEnum<AcPowerState>(_deviceType, bw);
                SerializableObject.WriteEnum<BatteryStateCode>(_powerState, bw);
                _serialData.Write(bw);
                _configData.Write(bw);
                _checksum.Write(bw);
                // The standby state comes after the three UInt32 values, not beside the first
                // power state, and Read mirrors this split.
                SerializableObject.WriteEnum<BatteryStateCode>(_standbyPowerState, bw);
                _counter.Write(bw);
                _threshold.Write(bw);
                _limit.Write(bw);
                _temperature.Write(bw);
                _voltage.Write(bw);
                _current.Write(bw);
                _frequency.Write(bw);
                // The only Int32 field sits between the four leading singles and the last two, so
                // a reader that treats the block as six singles misreads everything from here on.
                _sequence.Write(bw);
                _humidity.Write(bw);
                _pressure.Write(bw);
                SerializableObject.WriteEnum<OperatingMode>(_mode, bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The packetLength argument is not consulted; exactly the seventeen fields written by
        /// Write are read, in the same order.
        /// </summary>
        public override void Read(BinaryReader br, Int32 packetLength) // throws IOException
        {
            try
            {
                // ReadEnum's result is cast back to the field's enum type. The enum type argument
                // must match the one given to WriteEnum at the same position.
                _deviceType = (AcPowerState)SerializableObject.ReadEnum<AcPowerState>(br);
                _powerState = (BatteryStateCode)SerializableObject.ReadEnum<BatteryStateCode>(br);
                // Through the out parameter, ReadInstance assigns the field directly instead of
                // the code writing into the existing object.
                TypeCodes.ReadInstance<UInt32Value>(br, out _serialData);
                TypeCodes.ReadInstance<UInt32Value>(br, out _configData);
                TypeCodes.ReadInstance<UInt32Value>(br, out _checksum);
                _standbyPowerState = (BatteryStateCode)SerializableObject.ReadEnum<BatteryStateCode>(br);
                TypeCodes.ReadInstance<UInt32Value>(br, out _counter);
                TypeCodes.ReadInstance<UInt32Value>(br, out _threshold);
                TypeCodes.ReadInstance<UInt32Value>(br, out _limit);
                TypeCodes.ReadInstance<SingleValue>(br, out _temperature);
                TypeCodes.ReadInstance<SingleValue>(br, out _voltage);
                TypeCodes.ReadInstance<SingleValue>(br, out _current);
                TypeCodes.ReadInstance<SingleValue>(br, out _frequency);
                TypeCodes.ReadInstance<Int32Value>(br, out _sequence);
                TypeCodes.ReadInstance<SingleValue>(br, out _humidity);
                TypeCodes.ReadInstance<SingleValue>(br, out _pressure);
                _mode = (OperatingMode)SerializableObject.ReadEnum<OperatingMode>(br);
                // Loaded is set only after the last field has been read, so it is reached only
                // when all seventeen reads succeed.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Faulted is set before rethrowing, so fields read before the failure remain on a
                // record marked as faulted.
                this.Kind = PacketKind.Faulted;
                // The bare throw keeps the original exception and its stack trace for the caller.
                throw;
            }
        }
        #endregion Serialization
    }
}
