/*
 * Holds the firmware package record for supervisor variable 0xFF06: the previous and current
 * version strings, the start and completion times of a load, and a comment. It is marked obsolete
 * and exposes its five fields only through constructors and get/set properties. Equality compares
 * fields one by one for objects of exactly this type, the operators go through Equals, and every
 * instance reports the same hash code.
 */
using System;

using Brimeto.Types;
using Brimeto.Types.Devices;

using Brimeto.Core.CommonTypes;


namespace Brimeto.Core.Supervisor
{
    [Obsolete]
    [Variable]
    class FirmwarePackageInfoV1 : VariableType
    {
        /// <summary>
        /// 0xFF06 General Supervisor / Firmware Information / Firmware Package Info
        /// </summary>
        public const ushort VariableId = 0xFF06;


        TStringA ea;
        TStringA eb;
        TSyncTime ec;
        TSyncTime ed;
        TStringA ee;
        /// <summary>
        /// Starts every field as a fresh empty instance so that Equals can call into each one
        /// without meeting a null.
        /// </summary>
        public FirmwarePackageInfoV1()
        {
            ea = new TStringA();
            eb = new TStringA();
            ec = new TSyncTime();
            ed = new TSyncTime();
            ee = new TStringA();
        }

        /// <summary>
        /// The argument order differs from the field layout because the completion time comes
        /// before the start time. loadCompleted lands in LoadCompleted and loadStarted in
        /// LoadStarted, and the given instances are stored as passed.
        /// </summary>
        public FirmwarePackageInfoV1(TStringA lastVersion, TStringA currentVersion, TSyncTime loadCompleted, TSyncTime loadStarted, TStringA comment)
        {
            this.ea = lastVersion;
            this.eb = currentVersion;
            this.ec = loadCompleted;
            this.ed = loadStarted;
            this.ee = comment;
        }


        public TStringA LastVersion
        {
            get { return this.ea; }
            set { this.ea = value; }
        }
        public TStringA CurrentVersion
        {
            get { return this.eb; }
            set { this.eb = value; }
        }
        public TSyncTime LoadCompleted
        {
            get { return this.ec; }
            set { this.ec = value; }
        }
        public TSyncTime LoadStarted
        {
            get { return this.ed; }
            set { this.ed = value; }
        }
        public TStringA Comment
        {
            get { return this.ee; }
            set { this.ee = value; }
        }



        public override ushort Variable_Id { get { return VariableId; } }
        public override UInt16 Category { get { return 2; } }
        public override byte Func_InterfaceId { get { return 255; } }


        /// <summary>
        /// Returning one constant for all instances keeps hash codes consistent with the
        /// field-based Equals, whatever the mutable fields hold.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            // Only an exact type match is compared by fields, in declaration order, stopping at
            // the first mismatch; any other type falls back to the base comparison.
            if (obj.GetType() == typeof(FirmwarePackageInfoV1))
            {
                FirmwarePackageInfoV1 value = (FirmwarePackageInfoV1)obj;

                if (!this.ea.Equals(value.ea)) { return false; }
                if (!this.eb.Equals(value.eb)) { return false; }
                if (!this.ec.Equals(value.ec)) { return false; }
                if (!this.ed.Equals(value.ed)) { return false; }
                if (!this.ee.Equals(value.ee)) { return false; }

                return true;
            }

            return base.Equals(obj);
        }
        /// <summary>
        /// Null on both sides counts as equal; a null right side reaches Equals, which returns
        /// false.
        /// </summary>
        public static bool operator ==(FirmwarePackageInfoV1 a, FirmwarePackageInfoV1 b)
        {
            // If both are null, return true.
            if (((object)a == null) && ((object)b == null)) { return true; }


            // If only the left one is null, return false.
            if ((object)a == null) { return false; }


            // Return true if the fields match:
            return a.Equals(b);
        }
        public static bool operator !=(FirmwarePackageInfoV1 a, FirmwarePackageInfoV1 b)
        {
            return !(a == b);
        }
    }
}
