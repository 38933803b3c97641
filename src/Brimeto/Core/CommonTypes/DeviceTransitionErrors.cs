/*
 * Pairs one device instance with a variable-length list of transition errors as a serializable
 * value with type id 68. It follows the same pattern as the other value types here: empty or
 * explicit construction, and field-by-field equality. It writes the instance followed by the list,
 * then reads them back in that order, with Parsed recording whether reading finished.
 */
using System;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Devices;


namespace Brimeto.Core.CommonTypes
{
    [Data]
    internal class DeviceTransitionErrors : DeviceValueType
    {
        //Device instance
        DeviceInstance _DeviceInstance;

        // Brimeto.Core.CommonTypes.TransitionError v[N]
        TArray<TransitionError> _sTransitionErrors;

        //=====================
        // Supporting Properties
        //=====================
        public DeviceInstance DeviceInstance
        {
            get { return _DeviceInstance; }
            set
            {
                _DeviceInstance = value;
                
            }
        }

        /// <summary>
        /// The getter and setter convert between TArray&lt;TransitionError&gt; and a plain array;
        /// that conversion must be defined on TArray, because C# allows user-defined conversions
        /// only on one of the two types involved.
        /// </summary>
        public TransitionError[] TransitionErrors
        {
            get { return _sTransitionErrors; }
            set
            {
                _sTransitionErrors = value;
                
            }
        }

        public const ushort TypeId = 68;
        public override ushort Type_Id { get { return TypeId; } }

        //=====================
        // Constructors
        //=====================
        public DeviceTransitionErrors()
        {
            _DeviceInstance = new DeviceInstance();
            // Starts with an empty list rather than null, so the object can be written or compared
            // before anything is assigned.
            _sTransitionErrors = new TArray<TransitionError>();
        }

        public DeviceTransitionErrors(
            DeviceInstance deviceInstance,
            TArray<TransitionError> transitionErrors
            )
        {
            _DeviceInstance = deviceInstance;
            // Neither argument is checked for null, and both are dereferenced later by Equals and
            // ToBinaryStream.
            _sTransitionErrors = transitionErrors;
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            if (obj.GetType() != typeof(DeviceTransitionErrors)) return base.Equals(obj);
            DeviceTransitionErrors dongle = (DeviceTransitionErrors)obj;
            if (!_DeviceInstance.Equals(dongle._DeviceInstance)) return false;
            // The list comparison is handed to TArray's own Equals.
            if (!_sTransitionErrors.Equals(dongle._sTransitionErrors)) return false;
            return true;
        }

        public static bool operator ==(DeviceTransitionErrors a, DeviceTransitionErrors b)
        {
            if (System.Object.ReferenceEquals(a, b)) return true;
            if (((object)a == null) || ((object)b == null)) return false;
            return a.Equals(b);
        }

        public static bool operator !=(DeviceTransitionErrors a, DeviceTransitionErrors b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _DeviceInstance.ToBinaryStream(writer);
                // The instance is written first and the list second; ParseBinaryStream reads them
                // back in that order.
                _sTransitionErrors.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _DeviceInstance);
                Globals.UnPack(reader, out _sTransitionErrors);
                // Set only after both parts unpack; any exception instead leaves Parsed as Failed
                // and is rethrown to the caller.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }


        }
    }
}
