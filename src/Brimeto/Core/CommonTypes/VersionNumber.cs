/*
 * Holds a four-part version number as a data value with identifier 55: TU32 major, minor, build
 * and revision. Two instances are equal when all four parts are equal. The == and != operators sit
 * on top of Equals and first handle nulls and shared references. ToBinaryStream writes the parts
 * in the order major, minor, build, revision.
 */
using System;

using Brimeto.Types;
using Brimeto.Types.Data;
namespace Brimeto.Core.CommonTypes
{
    [Data]
    class VersionNumber : Devices.DeviceValueType
    {
        #region ===============================  Major  ===========================================================
        private TU32 major;
        public TU32 Major
        {
            get { return major; }
            set { major = value; }
        }
        #endregion

        #region ===============================  Minor  ===========================================================
        private TU32 minor;
        public TU32 Minor
        {
            get { return minor; }
            set { minor = value; }
        }
        #endregion

        #region ===============================  Build  ===========================================================
        private TU32 build;
        public TU32 Build
        {
            get { return build; }
            set { build = value; }
        }
        #endregion

        #region ===============================  Revision  ========================================================
        private TU32 revision;
        public TU32 Revision
        {
            get { return revision; }
            set { revision = value; }
        }
        #endregion

        /// <summary>
        /// Identifier 55 can be read from this constant without an instance, and through the
        /// overridden Type_Id.
        /// </summary>
        public const ushort TypeId = 55;
        public override ushort Type_Id { get { return TypeId; } }

        /// <summary>
        /// Gives each part a fresh default value, so a default instance can be compared or written
        /// without any part being unset.
        /// </summary>
        public VersionNumber()
        {
            major = new TU32();
            minor = new TU32();
            build = new TU32();
            revision = new TU32();
        }

        /// <summary>
        /// Assigns the four parts as given, without checks.
        /// </summary>
        public VersionNumber(TU32 major, TU32 minor, TU32 build, TU32 revision)
        {
            this.major = major;
            this.minor = minor;
            this.build = build;
            this.revision = revision;
        }

        public override int GetHashCode()
        {
            // Every instance hashes to 0, which keeps hashing consistent with the part-by-part
            // Equals whatever the values.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Only an object whose runtime type is exactly VersionNumber is compared part by part;
            // other types, including subclasses, go to the base Equals.
            if (obj.GetType() != typeof(VersionNumber))
                return base.Equals(obj);

            VersionNumber o = (VersionNumber)obj;
            if (!this.major.Equals(o.major)) return false;
            if (!this.minor.Equals(o.minor)) return false;
            if (!this.build.Equals(o.build)) return false;
            if (!this.revision.Equals(o.revision)) return false;
            return true;
        }

        public static bool operator ==(VersionNumber a, VersionNumber b)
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

            // Both operands are non-null and distinct here, so the result comes from the four-part
            // comparison.
            return (a.Equals(b));
        }

        public static bool operator !=(VersionNumber a, VersionNumber b)
        {
            return (!(a == b));
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The parts go out as major, minor, build, revision, and anything reading them
                // back must take them in this order.
                major.ToBinaryStream(writer);
                minor.ToBinaryStream(writer);
                build.ToBinaryStream(writer);
                revision.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                // A bare throw rethrows the writer's exception unchanged, with its stack trace, to
                // the caller.
                throw;
            }
        }
    }
}
