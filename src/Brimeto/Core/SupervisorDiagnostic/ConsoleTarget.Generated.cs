/*
 * Holds a console output target as a device value made of an append mode and a wide-string file
 * name, and moves it to and from a binary stream. ToBinaryStream writes the mode through
 * CalrivoSerializeRoot.WriteEnum and then the name. ParseBinaryStream reads them back in that same
 * order and records in Parsed whether it succeeded. Equality compares both fields, and the == and
 * != operators route through Equals.
 */
namespace Brimeto.Core.SupervisorDiagnostic {
	
	[global::Brimeto.Types.Data()]
	internal class ConsoleTarget : global::Brimeto.Types.Devices.DeviceValueType{
		
		private global::Brimeto.Core.SupervisorDiagnostic.ConsoleAppendMode appendMode;
		
		private global::Brimeto.Types.TStringW filename;
		
		public const ushort TypeId  = 65030;
		
		/// <summary>
		/// Starts with ConsoleAppendMode.None and a new TStringW, so Equals and ToBinaryStream,
		/// which call members on filename, have an object to work on.
		/// </summary>
		public ConsoleTarget() {
			this.appendMode = ConsoleAppendMode.None;
		
			this.filename = new global::Brimeto.Types.TStringW(); 
		
			
		}
		
		public ConsoleTarget(global::Brimeto.Core.SupervisorDiagnostic.ConsoleAppendMode appendMode, global::Brimeto.Types.TStringW filename) {
			this.appendMode = appendMode;
		
			this.filename = filename; 
		
			
		}
		
		public global::Brimeto.Core.SupervisorDiagnostic.ConsoleAppendMode AppendMode {
			 get{
				return this.appendMode;
			 }
			set{
				this.appendMode = value;
			}
		}
		
		public global::Brimeto.Types.TStringW Filename {
			 get{
				return this.filename;
			 }
			set{
				this.filename = value;
			}
		}
		
		public override ushort Type_Id{
			get {
				return global::Brimeto.Core.SupervisorDiagnostic.ConsoleTarget.TypeId;
			}
		}
		
		/// <summary>
		/// Every instance hashes to 0, so the hash stays consistent with Equals even after a setter
		/// changes a field.
		/// </summary>
		public override int  GetHashCode() {
			return ((int)(0));
		}
		
		public override bool  Equals(object obj) {
			if ((obj == null)) {
				return false;
			}
			// Only an exact ConsoleTarget is compared field by field; a derived type or any other
			// type is handed to base.Equals.
			if ((obj.GetType() != typeof(global::Brimeto.Core.SupervisorDiagnostic.ConsoleTarget))) {
				return base.Equals(obj);
			}
			global::Brimeto.Core.SupervisorDiagnostic.ConsoleTarget other = ((global::Brimeto.Core.SupervisorDiagnostic.ConsoleTarget)(obj));
			if ((this.appendMode.Equals(((object)(other.appendMode))) == false)) {
				return false;
			}
			if ((this.filename.Equals(((object)(other.filename))) == false)) {
				return false;
			}
			return true;
		}
		
		public static bool  operator ==(global::Brimeto.Core.SupervisorDiagnostic.ConsoleTarget left, global::Brimeto.Core.SupervisorDiagnostic.ConsoleTarget right) {
			if (((object)(left) == null)
						&& ((object)(right) == null)) {
				return true;
			}
			if (((object)(left) == null)) {
				return false;
			}
			return left.Equals(((object)(right)));
		}
		
		public static bool  operator !=(global::Brimeto.Core.SupervisorDiagnostic.ConsoleTarget left, global::Brimeto.Core.SupervisorDiagnostic.ConsoleTarget right) {
			return !(left == right);
		}
		
		public override void  ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				// The enum goes first and the name second, and ParseBinaryStream reads in the same
				// order; swapping only one side would read the name from the enum's bytes.
				global::Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<ConsoleAppendMode>(((object)(this.appendMode)), writer);
				this.filename.ToBinaryStream(writer);
			}
			catch (System.Exception ) {
				throw;
			}
		}
		
		public override void  ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				this.appendMode = ((global::Brimeto.Core.SupervisorDiagnostic.ConsoleAppendMode)(global::Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<global::Brimeto.Core.SupervisorDiagnostic.ConsoleAppendMode>(reader)));
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TStringW>(reader, out this.filename);
				// Parsed becomes Complete only after both reads return. If either read throws,
				// Failed is set and the exception propagates, and appendMode may already have been
				// overwritten.
				this.Parsed = global::Brimeto.Types.ParsedStatus.Complete;
			}
			catch (System.Exception ) {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
			}
		}
	}
}
