/*
 * Pairs two 16-bit values, first and second, as a serializable record. Write and Read handle first
 * before second, and that shared order is the binary layout. Equals compares the two fields, and
 * Read sets Kind to Loaded on success or Faulted on failure.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class EndpointPair : SerializableValue
	{
		public const ushort Code = 64622;

		/// <summary>
		/// Both fields start as new empty values rather than null.
		/// </summary>
		public EndpointPair()
		{
			this.first = new UInt16Value();
			this.second = new UInt16Value();
		}

		/// <summary>
		/// The given objects are stored by reference, so later changes to them show through First
		/// and Second.
		/// </summary>
		public EndpointPair(UInt16Value first, UInt16Value second)
		{
			this.first = first;
			this.second = second;
		}

		public UInt16Value First
		{
			get
			{
				return this.first;
			}
			set
			{
				this.first = value;
			}
		}

		public UInt16Value Second
		{
			get
			{
				return this.second;
			}
			set
			{
				this.second = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return EndpointPair.Code;
			}
		}

		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// With first equal and second different, the first check passes and the second returns
		/// false. An object of any other exact type goes to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				Type type = obj.GetType();
				bool flag = type == typeof(EndpointPair);
				if (flag)
				{
					EndpointPair other = (EndpointPair)obj;
					bool flag2 = !this.first.Equals(other.first);
					if (flag2)
					{
						result = false;
					}
					else
					{
						bool flag3 = !this.second.Equals(other.second);
						if (flag3)
						{
							result = false;
						}
						else
						{
							result = true;
						}
					}
				}
				else
				{
					result = base.Equals(obj);
				}
			}
			return result;
		}

		/// <summary>
		/// Trace: (null, null) gives true; (null, x) gives false; (x, null) calls x.Equals(null),
		/// which gives false.
		/// </summary>
		public static bool operator ==(EndpointPair a, EndpointPair b)
		{
			bool flag = (object)a == null;
			bool result;
			if (flag)
			{
				bool flag2 = (object)b == null;
				if (flag2)
				{
					result = true;
					return result;
				}
			}
			bool flag3 = (object)a == null;
			if (flag3)
			{
				result = false;
			}
			else
			{
				result = a.Equals(b);
			}
			return result;
		}

		public static bool operator !=(EndpointPair a, EndpointPair b)
		{
			return !(a == b);
		}

		/// <summary>
		/// The catch rethrows unchanged, so callers see the writer's own exception.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.first.Write(writer);
				this.second.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads first and then second, matching Write; the length argument plays no part in
		/// parsing here.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<UInt16Value>(reader, out this.first);
				TypeCodes.ReadInstance<UInt16Value>(reader, out this.second);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}

		private UInt16Value first;

		private UInt16Value second;
	}
}
