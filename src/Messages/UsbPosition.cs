/*
 * Pairs a 32-bit stamp with a nested DeviceInstance, writing the stamp and then the instance to a
 * binary stream and reading them back in that order. Read sets Kind to Loaded after both parts, or
 * to Faulted and rethrows if either fails.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	/// <summary>
	/// Record with type id 65282 holding a stamp followed by a nested DeviceInstance.
	/// </summary>
	[Data]
	internal class UsbPosition : SerializableValue
	{
		public const ushort ClassId = 65282;

		private UInt32Value stamp;

		private DeviceInstance detail;

		public UInt32Value Stamp
		{
			get
			{
				return stamp;
			}
			set
			{
				stamp = value;
			}
		}

		public DeviceInstance Detail
		{
			get
			{
				return detail;
			}
			set
			{
				detail = value;
			}
		}

		public override ushort TypeId => ClassId;

		public UsbPosition()
		{
			stamp = new UInt32Value();
			detail = new DeviceInstance();
		}

		public UsbPosition(UInt32Value stamp, DeviceInstance detail)
		{
			this.stamp = stamp;
			this.detail = detail;
		}

		/// <summary>
		/// Every instance hashes to zero, which stays consistent with the part-by-part Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Only an exact UsbPosition is compared field by field.
			if (obj.GetType() == typeof(UsbPosition))
			{
				UsbPosition other = (UsbPosition)obj;
				if (!stamp.Equals(other.stamp))
				{
					return false;
				}
				if (!detail.Equals(other.detail))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// Null on both sides is equal; a null left against a non-null right is not.
		/// </summary>
		public static bool operator ==(UsbPosition left, UsbPosition right)
		{
			if (object.Equals(left, null) && object.Equals(right, null))
			{
				return true;
			}
			if (object.Equals(left, null))
			{
				return false;
			}
			return left.Equals(right);
		}

		public static bool operator !=(UsbPosition left, UsbPosition right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				stamp.Write(writer);
				detail.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// If the DeviceInstance read throws, the stamp already read stays in place while Kind
		/// turns Faulted.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<UInt32Value>(reader, out stamp);
				TypeCodes.ReadInstance<DeviceInstance>(reader, out detail);
				base.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				base.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
