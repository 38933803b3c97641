/*
 * Holds a trace channel, a trace mask and a TraceStream selection as a device value, with
 * field-by-field equality and a binary round trip. ToBinaryStream writes channel, mask and the
 * enum in that order, and ParseBinaryStream reads them back in the same order. Keeping the two
 * methods in step is what lets a written setting parse back equal to the one that was written.
 * Parsing also records its outcome in Parsed, Complete on success and Failed on an exception.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.DeviceCommon
{
    [Data]
    internal class TraceChannelSetting : DeviceValueType
    {
        #region Private Data Members 
        TU16 channel;
        TU32 mask;
        TraceStream stream;

        #endregion

        #region Constants, Enumerated Types, and Classes


        /// <summary>
        /// Must stay equal to the literal returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 17230;

        #endregion
        #region Constructors
        public TraceChannelSetting()
        {
            channel = new TU16();
            mask = new TU32();
            // The stream field is an enum, so it starts at TraceStream.None instead of a new
            // object.
            stream = TraceStream.None;
        }

        public TraceChannelSetting(TU16 traceChannel, TU32 traceMask, TraceStream traceStream)
        {
            channel = traceChannel;
            mask = traceMask;
            stream = traceStream;
        }

        #endregion
        #region Public Properties 
        public TU16 TraceChannel { get { return channel; } set { channel = value; } }
        public TU32 TraceMask { get { return mask; } set { mask = value; } }
        public TraceStream TraceStream { get { return stream; } set { stream = value; } }
        public override ushort Type_Id { get { return 17230; } }
        #endregion


        /// <summary>
        /// Returns the same value for every instance, so hashing stays consistent with Equals while
        /// the properties remain mutable.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an exact TraceChannelSetting gets the field comparison; any other type,
            // including a subclass, goes to base.Equals.
            bool flag = obj.GetType() == typeof(TraceChannelSetting);
            if (!flag)
                return base.Equals(obj);
            var devicevaluetype = (TraceChannelSetting)obj;
            if (!channel.Equals(devicevaluetype.channel))
                return false;
            if (!mask.Equals(devicevaluetype.mask))
                return false;
            if (!stream.Equals(devicevaluetype.stream))
                return false;
            return true;
        }

        public static bool operator ==(TraceChannelSetting a, TraceChannelSetting b)
        {
            if ((object)a == null && (object)b == null)
                return true;
            // A null left side with a non-null right side gives false; otherwise Equals decides,
            // and it returns false for a null right side.
            return (object)a != null && a.Equals((object)b);
        }

        public static bool operator !=(TraceChannelSetting a, TraceChannelSetting b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                channel.ToBinaryStream(writer);
                mask.ToBinaryStream(writer);
                // The enum is written through the shared CalrivoSerializeRoot helper rather than a
                // method of its own, so parsing must use the matching ReadEnum call.
                CalrivoSerializeRoot.WriteEnum<TraceStream>(stream, writer);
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
                // Reads follow the write order of channel, mask, stream; swapping any two would
                // assign the bytes of one field to another.
                Globals.UnPack<TU16>(reader, out channel);
                Globals.UnPack<TU32>(reader, out mask);
                stream = (TraceStream)CalrivoSerializeRoot.ReadEnum<TraceStream>(reader);
                // Set only after all three reads have succeeded.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Recorded before rethrowing, so the object shows the failed parse while the
                // caller still receives the original exception.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
