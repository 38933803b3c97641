/*
 * Describes one local process as a device value: an enable flag, a device type, a path, two lists
 * of ProcessParameter name and value pairs, a ProcessFailAct choice and a hub chain value.
 * ToBinaryStream writes these seven items in declaration order, using each field's own writer
 * except for the fail-action enum. Equals walks the same seven fields in the same order and stops
 * at the first difference. The equality operators handle null before deferring to Equals.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Brimeto.Types.Data]
    class LocalProcessInfo : DeviceValueType
    {
        private TBool _enabled;
        private TU8 _deviceType;
        private TStringA _path;
        private TArray<ProcessParameter> _parameters;
        private ProcessFailAct _failAction;
        private TArray<ProcessParameter> _alternativeParameters;
        private TU32 _hubChain;
        public const ushort TypeId = 65286;

        /// <summary>
        /// Gives every field a fresh default and sets the fail action to ProcessFailAct.Nothing, so
        /// a default instance serializes and compares without null fields.
        /// </summary>
        public LocalProcessInfo()
        {
            _enabled = new TBool();
            _deviceType = new TU8();
            _path = new TStringA();
            _parameters = new TArray<ProcessParameter>();
            _failAction = ProcessFailAct.Nothing;
            _alternativeParameters = new TArray<ProcessParameter>();
            _hubChain = new TU32();
        }

        /// <summary>
        /// Takes all seven values in serialization order, and none is checked for null.
        /// </summary>
        public LocalProcessInfo(
            TBool enabled, TU8 deviceType, TStringA path, TArray<ProcessParameter> parameters, ProcessFailAct failAction,
            TArray<ProcessParameter> alternativeParameters, TU32 hubChain)
        {
            _enabled = enabled;
            _deviceType = deviceType;
            _path = path;
            _parameters = parameters;
            _failAction = failAction;
            _alternativeParameters = alternativeParameters;
            _hubChain = hubChain;
        }

        public TBool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public TU8 DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }

        public TStringA Path
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// Exposes a plain array over a TArray field, so both get and set pass through TArray's
        /// conversions to and from ProcessParameter[].
        /// </summary>
        public ProcessParameter[] Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public ProcessFailAct FailAction
        {
            get { return _failAction; }
            set { _failAction = value; }
        }

        /// <summary>
        /// Works like Parameters over its own list, which is serialized after the fail action
        /// rather than next to Parameters.
        /// </summary>
        public ProcessParameter[] AlternativeParameters
        {
            get { return _alternativeParameters; }
            set { _alternativeParameters = value; }
        }

        public TU32 HubChain
        {
            get { return _hubChain; }
            set { _hubChain = value; }
        }

        #region DeviceValueType Specific
        /// <summary>
        /// Returns the class constant, so the type id never depends on field contents.
        /// </summary>
        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals however the mutable fields change.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() != typeof(LocalProcessInfo))
                return base.Equals(obj);           // If it's not of our type, then we've got no
                                                   // business trying to compare things.
            LocalProcessInfo c = (LocalProcessInfo)obj;
            if (!_enabled.Equals(c._enabled))
                return false;

            if (!_deviceType.Equals(c._deviceType))
                return false;

            if (!_path.Equals(c._path))
                return false;

            // The lists are compared with TArray's own Equals, so that type decides what counts as
            // equal lists.
            if (!this._parameters.Equals(c._parameters))
                return false;

            // The enum is compared by value through its boxed Equals.
            if (!_failAction.Equals(c._failAction))
                return false;

            if (!this._alternativeParameters.Equals(c._alternativeParameters))
                return false;

            if (!_hubChain.Equals(c._hubChain))
                return false;

            return true;
        }

        public static bool operator ==(LocalProcessInfo a, LocalProcessInfo b)
        {
            // The casts to object make these checks compare references instead of calling this
            // operator recursively.
            if ((object)a == null && (object)b == null)
                return true;

            if ((object)a == null || (object)b == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(LocalProcessInfo a, LocalProcessInfo b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The catch only rethrows, so any exception from a field writer reaches the caller
            // unchanged, with nothing written after the failing field.
            try
            {
                _enabled.ToBinaryStream(writer);
                _deviceType.ToBinaryStream(writer);
                _path.ToBinaryStream(writer);
                _parameters.ToBinaryStream(writer);
                // The fail action is an enum, not a device value, so CalrivoSerializeRoot.WriteEnum
                // writes it.
                Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum(_failAction, writer);
                // The alternative list follows the enum in the stream, so a reader must take the
                // fail action before this list.
                _alternativeParameters.ToBinaryStream(writer);
                _hubChain.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }

        }
        #endregion   // DeviceValueType Specific
    }

}
