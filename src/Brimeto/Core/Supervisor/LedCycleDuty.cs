/*
 * Holds three TU32 values (a total cycle, a duty cycle and an LED id) as one device value that can
 * be written to and read from a binary stream. ToBinaryStream writes the fields as total, duty,
 * id, and ParseBinaryStream reads them back in that same order, so the two methods must change
 * together. Equals compares the fields one by one, and the equality operators handle null before
 * deferring to Equals.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Brimeto.Types.Data]
    class LedCycleDuty : DeviceValueType
    {
        private TU32 _totalCycle;
        private TU32 _dutyCycle;
        private TU32 _ledId;

        public const ushort TypeId = 65281;

        /// <summary>
        /// Starts each field as a fresh TU32, so a default-built instance has no null field for
        /// serialization or Equals to trip on.
        /// </summary>
        public LedCycleDuty()
        {
            _totalCycle = new TU32();
            _dutyCycle = new TU32();
            _ledId = new TU32();
        }

        /// <summary>
        /// No argument is checked, so passing null leaves that field null.
        /// </summary>
        public LedCycleDuty(TU32 totalCycle, TU32 dutyCycle, TU32 ledId)
        {
            _totalCycle = totalCycle;
            _dutyCycle = dutyCycle;
            _ledId = ledId;
        }

        public TU32 TotalCycle
        {
            get { return _totalCycle; }
            set { _totalCycle = value; }
        }

        public TU32 DutyCycle
        {
            get { return _dutyCycle; }
            set { _dutyCycle = value; }
        }

        public TU32 LedId
        {
            get { return _ledId; }
            set { _ledId = value; }
        }



        #region DeviceValueType Specific
        /// <summary>
        /// Returns the class constant, so every instance reports the same type id whatever its
        /// field values.
        /// </summary>
        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            // A constant hash stays consistent with the field-wise Equals, even when fields are
            // reassigned through the setters.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() != typeof(LedCycleDuty))
                return base.Equals(obj);           // If it's not of our type, then we've got no
                                                   // business trying to compare things.
            LedCycleDuty c = (LedCycleDuty)obj;
            // Fields are compared in the same order they are serialized, and the first mismatch
            // ends the check.
            if (!_totalCycle.Equals(c._totalCycle))
                return false;

            if (!_dutyCycle.Equals(c._dutyCycle))
                return false;

            if (!_ledId.Equals(c._ledId))
                return false;

            return true;
        }

        public static bool operator ==(LedCycleDuty a, LedCycleDuty b)
        {
            // The casts to object make these null checks compare references rather than call this
            // operator again, which would recurse.
            if ((object)a == null && (object)b == null)
                return true;

            if ((object)a == null || (object)b == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(LedCycleDuty a, LedCycleDuty b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The catch rethrows unchanged, so a failing write reaches the caller with its
            // original stack, and no status is recorded on write.
            try
            {
                _totalCycle.ToBinaryStream(writer);
                _dutyCycle.ToBinaryStream(writer);
                _ledId.ToBinaryStream(writer);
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
                // Each UnPack fills its field through out, replacing whatever the instance held
                // before.
                Brimeto.Types.Globals.UnPack(reader, out _totalCycle);
                Brimeto.Types.Globals.UnPack(reader, out _dutyCycle);
                Brimeto.Types.Globals.UnPack(reader, out _ledId);
                // Complete is set only after all three reads succeed.
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Any failed read marks the instance Failed before rethrowing, and fields unpacked
                // before the failing read keep their new values.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
        #endregion   // DeviceValueType Specific
    }
}
