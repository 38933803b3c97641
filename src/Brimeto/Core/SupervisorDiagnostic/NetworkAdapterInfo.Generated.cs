/*
 * Describes one network adapter as a device value: an ANSI name, a wide friendly name and
 * description, a TU8 array, and four TU32 values for address, mask, gateway and flags. Instances
 * travel through a binary stream in a fixed field order. ToBinaryStream writes that order, and
 * ParseBinaryStream reads it back with Globals.UnPack and then marks Parsed. Equals compares all
 * eight fields in the same order and stops at the first mismatch. The == and != operators build on
 * Equals, and GetHashCode returns a constant.
 */
namespace Brimeto.Core.SupervisorDiagnostic {
	
	[global::Brimeto.Types.Data()]
	internal class NetworkAdapterInfo : global::Brimeto.Types.Devices.DeviceValueType{
		
		private global::Brimeto.Types.TStringA name;
		
		private global::Brimeto.Types.TStringW friendlyName;
		
		private global::Brimeto.Types.TStringW description;
		
		private global::Brimeto.Types.TArray<global::Brimeto.Types.TU8> mediaAccessControl;
		
		private global::Brimeto.Types.TU32 tcpIpAddress;
		
		private global::Brimeto.Types.TU32 tcpIpMask;
		
		private global::Brimeto.Types.TU32 gateway;
		
		private global::Brimeto.Types.TU32 flags;
		
		public const ushort TypeId  = 65029;
		
		/// <summary>
		/// Gives every field a fresh object, so a default-built adapter can be compared or
		/// serialized without any field being null.
		/// </summary>
		public NetworkAdapterInfo() {
			this.name = new global::Brimeto.Types.TStringA(); 
		
			this.friendlyName = new global::Brimeto.Types.TStringW(); 
		
			this.description = new global::Brimeto.Types.TStringW(); 
		
			this.mediaAccessControl = new global::Brimeto.Types.TArray<global::Brimeto.Types.TU8>(); 
		
			this.tcpIpAddress = new global::Brimeto.Types.TU32(); 
		
			this.tcpIpMask = new global::Brimeto.Types.TU32(); 
		
			this.gateway = new global::Brimeto.Types.TU32(); 
		
			this.flags = new global::Brimeto.Types.TU32(); 
		
			
		}
		
		/// <summary>
		/// Stores the given objects as they are, without checks. A null argument makes Equals or
		/// ToBinaryStream throw when it reaches that field.
		/// </summary>
		public NetworkAdapterInfo(global::Brimeto.Types.TStringA name, global::Brimeto.Types.TStringW friendlyName, global::Brimeto.Types.TStringW description, global::Brimeto.Types.TArray<global::Brimeto.Types.TU8> mediaAccessControl, global::Brimeto.Types.TU32 tcpIpAddress, global::Brimeto.Types.TU32 tcpIpMask, global::Brimeto.Types.TU32 gateway, global::Brimeto.Types.TU32 flags) {
			this.name = name; 
		
			this.friendlyName = friendlyName; 
		
			this.description = description; 
		
			this.mediaAccessControl = mediaAccessControl; 
		
			this.tcpIpAddress = tcpIpAddress; 
		
			this.tcpIpMask = tcpIpMask; 
		
			this.gateway = gateway; 
		
			this.flags = flags; 
		
			
		}
		
		public global::Brimeto.Types.TStringA Name {
			 get{
				return this.name;
			 }
			set{
				this.name = value;
			}
		}
		
		public global::Brimeto.Types.TStringW FriendlyName {
			 get{
				return this.friendlyName;
			 }
			set{
				this.friendlyName = value;
			}
		}
		
		public global::Brimeto.Types.TStringW Description {
			 get{
				return this.description;
			 }
			set{
				this.description = value;
			}
		}
		
		/// <summary>
		/// Exposes the array as TU8[] and converts assigned arrays back to TArray&lt;TU8&gt;, so
		/// the field keeps the type that ToBinaryStream, ParseBinaryStream and Equals work with.
		/// </summary>
		public global::Brimeto.Types.TU8[] MediaAccessControl {
			 get{
				return ((global::Brimeto.Types.TU8[])(this.mediaAccessControl));
			 }
			set{
				this.mediaAccessControl = ((global::Brimeto.Types.TArray<global::Brimeto.Types.TU8>)(value));
			}
		}
		
		public global::Brimeto.Types.TU32 TcpIpAddress {
			 get{
				return this.tcpIpAddress;
			 }
			set{
				this.tcpIpAddress = value;
			}
		}
		
		public global::Brimeto.Types.TU32 TcpIpMask {
			 get{
				return this.tcpIpMask;
			 }
			set{
				this.tcpIpMask = value;
			}
		}
		
		public global::Brimeto.Types.TU32 Gateway {
			 get{
				return this.gateway;
			 }
			set{
				this.gateway = value;
			}
		}
		
		public global::Brimeto.Types.TU32 Flags {
			 get{
				return this.flags;
			 }
			set{
				this.flags = value;
			}
		}
		
		public override ushort Type_Id{
			get {
				return global::Brimeto.Core.SupervisorDiagnostic.NetworkAdapterInfo.TypeId;
			}
		}
		
		/// <summary>
		/// Every instance hashes to 0, which keeps the hash consistent with Equals even though all
		/// eight fields can be changed through setters.
		/// </summary>
		public override int  GetHashCode() {
			return ((int)(0));
		}
		
		public override bool  Equals(object obj) {
			if ((obj == null)) {
				return false;
			}
			// Only an exact NetworkAdapterInfo is compared field by field; a subclass or any other
			// type goes to base.Equals.
			if ((obj.GetType() != typeof(global::Brimeto.Core.SupervisorDiagnostic.NetworkAdapterInfo))) {
				return base.Equals(obj);
			}
			global::Brimeto.Core.SupervisorDiagnostic.NetworkAdapterInfo other = ((global::Brimeto.Core.SupervisorDiagnostic.NetworkAdapterInfo)(obj));
			if ((this.name.Equals(((object)(other.name))) == false)) {
				return false;
			}
			if ((this.friendlyName.Equals(((object)(other.friendlyName))) == false)) {
				return false;
			}
			if ((this.description.Equals(((object)(other.description))) == false)) {
				return false;
			}
			if ((this.mediaAccessControl.Equals(((object)(other.mediaAccessControl))) == false)) {
				return false;
			}
			if ((this.tcpIpAddress.Equals(((object)(other.tcpIpAddress))) == false)) {
				return false;
			}
			if ((this.tcpIpMask.Equals(((object)(other.tcpIpMask))) == false)) {
				return false;
			}
			if ((this.gateway.Equals(((object)(other.gateway))) == false)) {
				return false;
			}
			if ((this.flags.Equals(((object)(other.flags))) == false)) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Two null references are equal, and a null left side with a non-null right is unequal.
		/// Otherwise Equals decides, and it returns false for a null right side.
		/// </summary>
		public static bool  operator ==(global::Brimeto.Core.SupervisorDiagnostic.NetworkAdapterInfo left, global::Brimeto.Core.SupervisorDiagnostic.NetworkAdapterInfo right) {
			if (((object)(left) == null)
						&& ((object)(right) == null)) {
				return true;
			}
			if (((object)(left) == null)) {
				return false;
			}
			return left.Equals(((object)(right)));
		}
		
		public static bool  operator !=(global::Brimeto.Core.SupervisorDiagnostic.NetworkAdapterInfo left, global::Brimeto.Core.SupervisorDiagnostic.NetworkAdapterInfo right) {
			return !(left == right);
		}
		
		/// <summary>
		/// The order name, friendlyName, description, mediaAccessControl, tcpIpAddress, tcpIpMask,
		/// gateway, flags is the stream layout. ParseBinaryStream reads in the same order, and
		/// reordering only one side misaligns every field after the change.
		/// </summary>
		public override void  ToBinaryStream(System.IO.BinaryWriter writer) {
			try {
				this.name.ToBinaryStream(writer);
				this.friendlyName.ToBinaryStream(writer);
				this.description.ToBinaryStream(writer);
				this.mediaAccessControl.ToBinaryStream(writer);
				this.tcpIpAddress.ToBinaryStream(writer);
				this.tcpIpMask.ToBinaryStream(writer);
				this.gateway.ToBinaryStream(writer);
				this.flags.ToBinaryStream(writer);
			}
			catch (System.Exception ) {
				throw;
			}
		}
		
		public override void  ParseBinaryStream(System.IO.BinaryReader reader, int count) {
			try {
				// Each UnPack reads the next value straight into its backing field through out. If
				// a read fails part way, the fields before it have already been replaced.
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TStringA>(reader, out this.name);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TStringW>(reader, out this.friendlyName);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TStringW>(reader, out this.description);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TArray<global::Brimeto.Types.TU8>>(reader, out this.mediaAccessControl);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.tcpIpAddress);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.tcpIpMask);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.gateway);
				global::Brimeto.Types.Globals.UnPack<global::Brimeto.Types.TU32>(reader, out this.flags);
				// Complete is recorded only after all eight reads succeed. The catch marks Failed
				// and rethrows, so callers still see the original exception.
				this.Parsed = global::Brimeto.Types.ParsedStatus.Complete;
			}
			catch (System.Exception ) {
				this.Parsed = global::Brimeto.Types.ParsedStatus.Failed;
				throw;
			}
		}
	}
}
