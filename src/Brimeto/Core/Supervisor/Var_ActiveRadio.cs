/*
 * Wraps a list of LinkTypeWrap entries as the variable 0xFF11 in category 16. It compares by list
 * contents, writes the list in binary and parses a replacement list. It has the same shape as
 * Var_Links, which holds the same element type under 0xFF10 in category 2.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
	[Variable]
	internal class Var_ActiveRadio : VariableType
	{
		public const UInt16 VariableId = 0xFF11;

		private TArray<LinkTypeWrap> radioList;

        public Var_ActiveRadio()
        {
			this.radioList = new TArray<LinkTypeWrap>();
        }

		public Var_ActiveRadio(TArray<LinkTypeWrap> radios)
		{
			// Stores the given list as passed, with no check of its contents.
			this.radioList = radios;
		}
      
		public LinkTypeWrap[] Radios
		{
			get { return this.radioList; }
			set { this.radioList = value; }
		}

		public override UInt16 Variable_Id
		{
			// Literal that must match VariableId.
			get { return 0xFF11; }
		}
       
        public override UInt16 Category
		{
			get { return 16; }
		}
        
        public override byte Func_InterfaceId
        {
			get { return 255; }
		}

        /// <summary>
        /// A constant hash stays consistent with list-content equality for any contents.
        /// </summary>
        public override Int32 GetHashCode(){ return 0; }
		public override bool Equals(object obj) 
        { 
            if (obj == null) return false; 
            // Other runtime types, subclasses included, are handed to the base comparison.
            if (obj.GetType() != typeof(Var_ActiveRadio)) return base.Equals(obj);

			Var_ActiveRadio TObj = (Var_ActiveRadio)obj;

			if(!this.radioList.Equals(TObj.radioList)) return false;

			return true; 
        }

		public static bool operator ==(Var_ActiveRadio a, Var_ActiveRadio b)
		{
			// check if both aren't null
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return ReferenceEquals(a, b);

			return a.Equals(b);
		}

		public static bool operator !=(Var_ActiveRadio a, Var_ActiveRadio b) { return !(a == b); }

        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.radioList.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
        }
        
        public override void ParseBinaryStream(BinaryReader reader
			 , Int32 count)
		{
			try
			{
                // UnPack overwrites radioList through out. Parsed becomes Complete only after
                // UnPack returns, and Failed before the exception is rethrown.
                Globals.UnPack(reader, out this.radioList);
				
                this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
        }
    }
}
