/*
 * Carries a test-mode record as a device value: a TU8 device type, a TU32 serial and a TU32 mode
 * value, which round-trip through a binary stream. ToBinaryStream writes the three fields in
 * declaration order. ParseBinaryStream unpacks them in the same order and then sets Parsed. Equals
 * compares the three fields in turn, and the operators and constant hash code follow the same
 * pattern as the other device values.
 */
namespace Brimeto.Core.SupervisorDiagnostic {
	
	[global::Brimeto.Types.Data()]
	internal class TestModeInfo : global::Brimeto.Types.Devices.DeviceValueType{
		
		private global::Brimeto.Types.TU8 deviceType;
		
		private global::Brimeto.Types.TU32 deviceSerial;
		
		private global::Brimeto.Types.TU32 testMode;
		
		public const ushort TypeId  = 65028;
		
		/// <summary>
		/// Each field gets its own new object, so Equals and ToBinaryStream on a default-built
		/// instance find no null field.
		/// </summary>
		public TestModeInfo() {
			this.deviceType = new global::Brimeto.Types.TU8(); 
		
			this.deviceSerial = new global::Brimeto.Types.TU32(); 
		
			this.testMode = new global::Brimeto.Types.TU32(); 
		
			
		}
		
		public TestModeInfo(global::Brimeto.Types.TU8 deviceType, global::Brimeto.Types.TU32 deviceSerial, global::Brimeto.Types.TU32 testMode) {
			this.deviceType = deviceType; 
		
			this.deviceSerial = deviceSerial; 
		
			this.testMode = testMode; 
		
			
		}
		
		public global::Brimeto.Types.TU8 DeviceType {
			 get{
				return this.deviceType;
			 }
			set{
				this.deviceType = value;
			}
		}
		
		public global::Brimeto.Types.TU32 DeviceSerial {
			 get{
				return this.deviceSerial;
			 }
			set{
				this.deviceSerial = value;
			}
		}
		
		public global::Brimeto.Types.TU32 TestMode {
			 get{
				return this.testMode;
			 }
			set{
				this.testMode = value;
			}
		}
		
		public override ushort Type_Id{
			get {
				return global::Brimeto.Core.SupervisorDiagnostic.TestModeInfo.TypeId;
			}
		}
		
		/// <summary>
		/// A constant 0 hash stays consistent with Equals while the setters change fields.
		/// </summary>
		public override int  GetHashCode() {
			return ((int)(0));
		}
		
		public override bool  Equals(object obj) {
			if ((obj == null)) {
				return false;
			}
			// Only an exact TestModeInfo is compared field by field; anything else is passed to
			// base.Equals.
			if ((obj.GetType() != typeof(global::Brimeto.Core.SupervisorDiagnostic.TestModeInfo))) {
				return base.Equals(obj);
			}
			global::Brimeto.Core.SupervisorDiagnostic.TestModeInfo other = ((global::Brimeto.Core.SupervisorDiagnostic.TestModeInfo)(obj));
			if ((this.deviceType.Equals(((object)(other.deviceType))) == false)) {
				return false;
			}
			if ((this.deviceSerial.Equals(((object)(other.deviceSerial))) == false)) {
				return false;
			}
			if ((this.testMode.Equals(((object)(other.testMode))) == false)) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Null on both sides counts as equal, and null on the left alone counts as unequal.
		/// Otherwise Equals decides, and it returns false for a null right side.
		/// </summary>
		public static bool  operator ==(global::Brimeto.Core.SupervisorDiagnostic.TestModeInfo left, global::Brimeto.Core.SupervisorDiagnostic.TestModeInfo right) {
			if (((object)(left) == null)
						&& ((object)(right) == null)) {
				return true;
			}
			if (((object)(left) == null)) {
				return false;
			}
			return left.Equals(((object)(right)));
		}
		
		public static bool  operator !=(global::Brimeto.Core.SupervisorDiagnostic.TestModeInfo left, global::Brimeto.Core.SupervisorDiagnostic.TestModeInfo right) {
			return !(left == right);
		}
		
		public override void  ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				// This order fixes the layout that ParseBinaryStream reads back, so both methods
				// must change together.
				this.deviceType.ToBinaryStream(writer);
				this.deviceSerial.ToBinaryStream(writer);
				this.testMode.ToBinaryStream(writer);
			}
			catch (System.Exception ) {
				throw;
			}
		}
		
		public override void  ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU8>(reader, out this.deviceType);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.deviceSerial);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.testMode);
				// Parsed changes to Complete only if all three UnPack calls return. Otherwise
				// Failed is set and the exception is rethrown, and any field already unpacked
				// keeps its new value.
				this.Parsed = global::Brimeto.Types.ParsedStatus.Complete;
			}
			catch (System.Exception ) {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
			}
		}
	}
}
