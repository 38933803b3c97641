/*
 * Holds a package version as a TStringA tag plus TU32 major, minor and revision numbers, and
 * compares two versions field by field. Equals requires all four fields to match. The == and !=
 * operators wrap Equals with handling for nulls and shared references. Identifier 56 can be read
 * both as a constant and through Type_Id.
 */
using System;

using Brimeto.Types;
using Brimeto.Types.Data;

namespace Brimeto.Core.CommonTypes
{
    [Data]
    class PackageVersion : Devices.DeviceValueType
    {
        #region ===============================  Tag  ===========================================================
        private TStringA tag;
        public TStringA Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        #endregion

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

        #region ===============================  Revision  ========================================================
        private TU32 revision;
        public TU32 Revision
        {
            get { return revision; }
            set { revision = value; }
        }
        #endregion

        public const ushort TypeId = 56;
        public override ushort Type_Id { get { return TypeId; } }

        /// <summary>
        /// Starts all four fields as fresh default values, so equality checks on a default instance
        /// do not meet an unset field.
        /// </summary>
        public PackageVersion()
        {
            tag = new TStringA();
            major = new TU32();
            minor = new TU32();
            revision = new TU32();
        }

        /// <summary>
        /// Assigns the arguments as given, without checks.
        /// </summary>
        public PackageVersion(TStringA tag, TU32 major, TU32 minor, TU32 revision)
        {
            this.tag = tag;
            this.major = major;
            this.minor = minor;
            this.revision = revision;
        }

        public override int GetHashCode()
        {
            // Every instance hashes to 0, so versions that Equals treats as equal always share a
            // hash code.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Only an object whose runtime type is exactly PackageVersion gets the field
            // comparison; anything else, including a subclass, goes to the base Equals.
            if (obj.GetType() != typeof(PackageVersion))
                return base.Equals(obj);

            PackageVersion o = (PackageVersion)obj;
            // Tag is compared first, then major, minor and revision, and the first differing field
            // returns false. For example, two versions with equal tags numbered 1.2.3 and 1.2.4
            // pass three checks and fail at revision.
            if (!this.tag.Equals(o.tag)) return false;
            if (!this.major.Equals(o.major)) return false;
            if (!this.minor.Equals(o.minor)) return false;
            if (!this.revision.Equals(o.revision)) return false;
            return true;
        }

        public static bool operator ==(PackageVersion a, PackageVersion b)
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

            // Reached only when both operands are non-null distinct objects, so the result is the
            // four-field comparison.
            return (a.Equals(b));
        }

        public static bool operator !=(PackageVersion a, PackageVersion b)
        {
            // Defined as the negation of ==, so the two operators give opposite answers for every
            // pair.
            return (!(a == b));
        }
    }
}
