/*
 * Wraps a list of LinkTypeWrap entries as the variable 0xFF10 in category 2. It compares by list
 * contents, writes the list to a binary stream and parses a replacement list from one, tracking
 * the outcome in Parsed.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
	[Variable]
	internal class Var_Links : VariableType
	{
		public const UInt16 VariableId = 0xFF10;

		private TArray<LinkTypeWrap> linkList;

        public Var_Links()
        {
            // Starts with an empty list until the setter, the other constructor or a parse
            // replaces it.
            this.linkList = new TArray<LinkTypeWrap>();
        }

		public Var_Links(TArray<LinkTypeWrap> links)
		{
			this.linkList = links;
		}
      
		public LinkTypeWrap[] Links
		{
			get { return this.linkList; }
            set { this.linkList = value; }  
		}
       
        public override UInt16 Variable_Id
		{
			// Literal that must match VariableId.
			get { return 0xFF10; }
		}
        
        public override UInt16 Category
		{
			get { return 2; }
		}
        
        public override byte Func_InterfaceId
        {
			get { return 255; }
		}

        public override Int32 GetHashCode(){ return 0; }
		public override bool Equals(object obj) 
        { 
            if (obj == null) return false; 
            if (obj.GetType() != typeof(Var_Links)) return base.Equals(obj);

			Var_Links TObj = (Var_Links)obj;

			// Equality rests entirely on TArray's Equals for the two lists.
			if(!this.linkList.Equals(TObj.linkList)) return false;

			return true; 
        }

		public static bool operator ==(Var_Links a, Var_Links b)
		{
			// check if both aren't null
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return ReferenceEquals(a, b);

			return a.Equals(b);
		}

		public static bool operator !=(Var_Links a, Var_Links b) { return !(a == b); }

        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			    // Only the list is written; no id or category goes into the stream from this
			    // method.
			    this.linkList.ToBinaryStream(writer);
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
				// The out argument replaces linkList wholesale. On an exception, Parsed becomes
				// Failed and the exception is rethrown unchanged.
				Globals.UnPack(reader, out this.linkList);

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
