/*
 * Holds a list of Capability entries as variable 515 (category 4, interface 2) and moves that list
 * to and from a binary stream. The list lives in a TArray field, and the public property exposes
 * it as a plain array through TArray's conversions. ToBinaryStream writes the list, and
 * ParseBinaryStream reads it back with Globals.UnPack, recording in Parsed whether the read
 * finished. Equality compares the two lists, and the == operator settles null cases before calling
 * Equals.
 */
using System;
using System.IO;

using Brimeto.Types.Devices;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Exceptions;
using Brimeto.Core.SupervisorDiagnostic;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    /// Marked Obsolete, so any use of this type elsewhere draws a compiler warning.
    /// </summary>
    [VariableAttribute()]
    [Obsolete()]
    internal class Capabilities : VariableType
    {

        #region Constructors

        public Capabilities()
        {
            // Starts with an empty list rather than null, because Equals and ToBinaryStream call
            // straight into this field on a fresh instance.
            capabilityList = new TArray<Capability>();
        }

        public Capabilities(TArray<Capability> capabilityList)
        {
            this.capabilityList = capabilityList;
        }
    
        #endregion

        #region Public data types ...

        TArray<Capability> capabilityList;
        public Capability[] CapabilityList
        {
            get { return (Capability[])capabilityList; }
            set { capabilityList = (TArray<Capability>)value; }
        }

        #endregion

        #region VariableType members ...

        /// <summary>
        /// Returns the literal 515 instead of VariableId, so both places must change together.
        /// </summary>
        public override ushort Variable_Id
        {
            get { return 515; }
        }

        public const ushort VariableId = 515;

        public override ushort Category
        {
            get { return 4; }    // From XNP Spec - Category
        }

        public override byte Func_InterfaceId
        {
            get { return 2; }  // From Var_VersionInfo.  It originates from XNP spec: Function.
        }

        /// <summary>
        /// A constant hash keeps any two equal instances on the same hash code, whatever their
        /// lists hold.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Only an exact Capabilities matches here; a derived type or any other object falls
            // through to base.Equals.
            if (obj.GetType() == typeof(Capabilities))
            {
                Capabilities cmp = (Capabilities)obj;
                if (!capabilityList.Equals(cmp.capabilityList))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        public static bool operator ==(Capabilities a, Capabilities b)
        {
            // Casting to object stops this check from calling the overloaded operator again. Two
            // nulls give true and one null gives false.
            if ((object)a == null || (object)b == null)
                if (((object)a == null) && ((object)b == null))
                    return true;
                else
                    return false;

            return a.Equals(b);
        }

        public static bool operator !=(Capabilities a, Capabilities b)
        {
            return !(a == b);
        }

        #endregion

        #region ToBinaryStream and ParseBinaryStream ...

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                capabilityList.ToBinaryStream(writer);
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
                // UnPack assigns the field through its out parameter, so the old list is replaced
                // before Parsed is set.
                Globals.UnPack(reader, out capabilityList);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
}
