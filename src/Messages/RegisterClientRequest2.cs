/*
 * Defines the request for command code 9, whose body is one ASCII string stored as Registration.
 * Write emits the string and Read replaces the field with the string read from the stream, then
 * sets Kind to Loaded; a failed read sets Faulted and rethrows. Like RegisterClientReply it
 * reports IsDefault as true and the label RegisterClientToSupervisor.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	class RegisterClientRequest2 : ValueRecord<RegisterClientRequest2>
	{
		private AsciiStringValue _registration;
		public const byte CommandCode = 9;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public RegisterClientRequest2()
		{
			
			// The default constructor gives Registration a new AsciiStringValue, so Write on a
			// default-built request has a string to serialize.
			_registration = new AsciiStringValue();
			
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="registration">The AsciiStringValue to be placed</param>
		public RegisterClientRequest2(AsciiStringValue registration)
		{

			_registration = registration;

		}

		#region Properties
		
		public AsciiStringValue Registration
		{
			get { return _registration; }
			set { _registration = value; }
		}
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return true; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "RegisterClientToSupervisor"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }
		#endregion

		#region Actions
		

		public override void Write(BinaryWriter writer)
		{
			try
			{
				_registration.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}

		}

		public override void Read(BinaryReader reader, int dataLength)
		{
			try
			{
				
				TypeCodes.ReadInstance(reader, out _registration);
				Kind = PacketKind.Loaded;
				
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion

		
	}
}
