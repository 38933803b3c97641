/*
 * Holds a trace channel and a mask as a device value, and compares two settings by both fields.
 * The fields are written and read as channel followed by mask. A successful ParseBinaryStream
 * marks Parsed as Complete; any exception marks it Failed and is rethrown to the caller.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    [Data]
    internal class TraceStoreStartSetting : DeviceValueType
    {
        #region Private Data Members 
        TU16 channel;
        TU32 mask;

        #endregion

        #region Constants, Enumerated Types, and Classes


        /// <summary>
        /// Must stay equal to the literal returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 48856;

        #endregion
        #region Constructors
        public TraceStoreStartSetting()
        {
            channel = new TU16();
            mask = new TU32();
        }

        public TraceStoreStartSetting(TU16 traceChannel, TU32 mask)
        {
            channel = traceChannel;
            // The prefix "this." is needed because the parameter named mask hides the field;
            // without it, the parameter would be assigned to itself and the field would be left
            // unset.
            this.mask = mask;
        }

        #endregion
        #region Public Properties 
        public TU16 TraceChannel { get { return channel; } set { channel = value; } }
        public TU32 Mask { get { return mask; } set { mask = value; } }
        public override ushort Type_Id { get { return 48856; } }
        #endregion


        /// <summary>
        /// Same value for every instance, which keeps hashing consistent with the field-based
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an exact TraceStoreStartSetting is compared by fields; any other type is handed
            // to base.Equals.
            bool flag = obj.GetType() == typeof(TraceStoreStartSetting);
            if (!flag)
                return base.Equals(obj);
            var devicevaluetype = (TraceStoreStartSetting)obj;
            if (!channel.Equals(devicevaluetype.channel))
                return false;
            if (!mask.Equals(devicevaluetype.mask))
                return false;
            return true;
        }

        public static bool operator ==(TraceStoreStartSetting a, TraceStoreStartSetting b)
        {
            if ((object)a == null && (object)b == null)
                return true;
            // The cast to object avoids calling this operator again; a non-null left side
            // delegates to Equals, which rejects a null right side.
            return (object)a != null && a.Equals((object)b);
        }

        public static bool operator !=(TraceStoreStartSetting a, TraceStoreStartSetting b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Channel is written before mask, and ParseBinaryStream reads them in that order.
                channel.ToBinaryStream(writer);
                mask.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The read order must mirror ToBinaryStream, or the channel and mask values would
                // be taken from each other's bytes.
                Globals.UnPack<TU16>(reader, out channel);
                Globals.UnPack<TU32>(reader, out mask);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Records the failure before rethrowing, so the caller still sees the exception.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
