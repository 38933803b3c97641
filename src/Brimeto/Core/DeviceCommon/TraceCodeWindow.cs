/*
 * Holds a lowest and a highest trace code as a device value, and compares two windows by both
 * bounds. The bounds are serialized as lowest then highest, and ParseBinaryStream reads them back
 * in the same order. A successful parse sets Parsed to Complete; an error sets it to Failed and is
 * then rethrown. The bounds are stored exactly as given, with no check on how they relate to each
 * other.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.DeviceCommon
{
    [Data]
    internal class TraceCodeWindow : DeviceValueType
    {
        #region Private Data Members 
        TU16 lowest;
        TU16 highest;

        #endregion

        #region Constants, Enumerated Types, and Classes


        /// <summary>
        /// Must match the literal returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 64622;

        #endregion
        #region Constructors
        public TraceCodeWindow()
        {
            lowest = new TU16();
            highest = new TU16();
        }

        public TraceCodeWindow(TU16 lowestCode, TU16 highestCode)
        {
            lowest = lowestCode;
            highest = highestCode;
        }

        #endregion
        #region Public Properties 
        public TU16 LowestCode { get { return lowest; } set { lowest = value; } }
        public TU16 HighestCode { get { return highest; } set { highest = value; } }
        public override ushort Type_Id { get { return 64622; } }
        #endregion


        /// <summary>
        /// Same value for every instance, which stays consistent with the bound-by-bound Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Exact type match; a subclass or any other type falls back to base.Equals.
            bool flag = obj.GetType() == typeof(TraceCodeWindow);
            if (!flag)
                return base.Equals(obj);
            var devicevaluetype = (TraceCodeWindow)obj;
            if (!lowest.Equals(devicevaluetype.lowest))
                return false;
            if (!highest.Equals(devicevaluetype.highest))
                return false;
            return true;
        }

        public static bool operator ==(TraceCodeWindow a, TraceCodeWindow b)
        {
            if ((object)a == null && (object)b == null)
                return true;
            // Two null references compare equal; a null left side with a non-null right side gives
            // false.
            return (object)a != null && a.Equals((object)b);
        }

        public static bool operator !=(TraceCodeWindow a, TraceCodeWindow b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Lowest is written before highest, and ParseBinaryStream depends on that order.
                lowest.ToBinaryStream(writer);
                highest.ToBinaryStream(writer);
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
                // Read in the write order; reversing these two would silently swap the window's
                // bounds.
                Globals.UnPack<TU16>(reader, out lowest);
                Globals.UnPack<TU16>(reader, out highest);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Marks the failed parse before the exception propagates to the caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
