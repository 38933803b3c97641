/*
 * Describes a mounted device with five wrapped fields: a TU16 capability id, a TStringA position,
 * a TU32 serial, a TU32 hub chain and a TStringA command. It moves them to and from a binary
 * stream. ToBinaryStream and ParseBinaryStream both use the order capability id, position, serial,
 * hub chain, command, so a value written by one can be read back by the other. Equals compares all
 * five fields, and the == and != operators route through it after null and reference checks.
 * ParseBinaryStream also records in Parsed whether reading finished or failed.
 */
using System;
using System.IO;

using Brimeto.Types;
using Brimeto.Types.Data;

namespace Brimeto.Core.CommonTypes
{ 
    [Data]
    class MountedDeviceV1 : Devices.DeviceValueType
    {
        #region ===============================  DeviceCapabilityId  ==============================================
        private TU16 deviceCapabilityId;
        public TU16 DeviceCapabilityId
        {
            get { return deviceCapabilityId; }
            set { deviceCapabilityId = value; }
        }
        #endregion

        #region ===============================  DevicePosition  ==================================================
        private TStringA devicePosition;
        public TStringA DevicePosition
        {
            get { return devicePosition; }
            set { devicePosition = value; }
        }
        #endregion

        #region ===============================  DeviceSerial  ====================================================
        private TU32 deviceSerial;
        public TU32 DeviceSerial
        {
            get { return deviceSerial; }
            set { deviceSerial = value; }
        }
        #endregion

        #region ===============================  HubChain  ========================================================
        private TU32 hubChain;
        public TU32 HubChain
        {
            get { return hubChain; }
            set { hubChain = value; }
        }
        #endregion

        #region ===============================  ExecutableCommand  ===============================================
        private TStringA executableCommand;
        public TStringA ExecutableCommand
        {
            get { return executableCommand; }
            set { executableCommand = value; }
        }
        #endregion

        /// <summary>
        /// Identifier 53 can be read from this constant and through the overridden Type_Id.
        /// </summary>
        public const ushort TypeId = 53;
        public override ushort Type_Id { get { return TypeId; } }

        /// <summary>
        /// Gives each of the five fields a fresh default value, so a default instance can be
        /// compared or written without any field being unset.
        /// </summary>
        public MountedDeviceV1()
        {
            deviceCapabilityId = new TU16();
            deviceSerial = new TU32();
            hubChain = new TU32();
            devicePosition = new TStringA();
            executableCommand = new TStringA();
        }

        public MountedDeviceV1(TU16 deviceCapabilityId, TStringA devicePosition, TU32 deviceSerial, TU32 hubChain, TStringA executableCommand)
        {
            // Arguments are assigned as given, without checks. The assignment order differs from
            // the parameter list, but each argument goes to its matching field.
            this.deviceCapabilityId = deviceCapabilityId;
            this.deviceSerial = deviceSerial;
            this.hubChain = hubChain;
            this.devicePosition = devicePosition;
            this.executableCommand = executableCommand;
        }

        public override int GetHashCode()
        {
            // Every instance hashes to 0, which keeps hashing consistent with the field-wise
            // Equals for any field values.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Only an object whose runtime type is exactly MountedDeviceV1 gets the field
            // comparison; other types, subclasses included, go to the base Equals.
            if (obj.GetType() != typeof(MountedDeviceV1))
                return base.Equals(obj);

            MountedDeviceV1 o = (MountedDeviceV1)obj;
            // Fields are checked in declaration order, and the first mismatch returns false
            // without looking at the rest. For example, two devices that differ only in command
            // pass four checks and fail at the last one.
            if (!this.deviceCapabilityId.Equals(o.deviceCapabilityId)) return false;
            if (!this.devicePosition.Equals(o.devicePosition)) return false;
            if (!this.deviceSerial.Equals(o.deviceSerial)) return false;
            if (!this.hubChain.Equals(o.hubChain)) return false;
            if (!this.executableCommand.Equals(o.executableCommand)) return false;
            return true;
        }

        public static bool operator ==(MountedDeviceV1 a, MountedDeviceV1 b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Reached only when both operands are non-null and distinct, so the answer is the
            // five-field comparison.
            return (a.Equals(b));
        }

        public static bool operator !=(MountedDeviceV1 a, MountedDeviceV1 b)
        {
            return (!(a == b));
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // This write order is the stream layout: capability id, position, serial, hub
                // chain, command. ParseBinaryStream reads in the same order, so changing one order
                // requires changing the other to match.
                deviceCapabilityId.ToBinaryStream(writer);
                devicePosition.ToBinaryStream(writer);
                deviceSerial.ToBinaryStream(writer);
                hubChain.ToBinaryStream(writer);
                executableCommand.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // A bare throw passes the original exception and its stack trace on to the caller.
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack fills its field directly through the out parameter, in the same
                // sequence that ToBinaryStream writes them.
                Globals.UnPack(reader, out deviceCapabilityId);
                Globals.UnPack(reader, out devicePosition);
                Globals.UnPack(reader, out deviceSerial);
                Globals.UnPack(reader, out hubChain);
                Globals.UnPack(reader, out executableCommand);
                // Parsed becomes Complete only after all five reads have succeeded.
                Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // If any read throws, Parsed is set to Failed before the same exception is
                // rethrown, so the caller learns of the failure both from the exception and from
                // Parsed.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
