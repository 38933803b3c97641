/*
 * Holds the reply for command code 11 as a single list of ReadingRecord entries, exposed as an
 * array through Clients. Write serializes the list and Read replaces it through
 * TypeCodes.ReadInstance, then sets Kind to Loaded, or to Faulted before rethrowing when reading
 * fails.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	class GetClientInfoReply : ReadableValue<GetClientInfoReply>
	{
		private ItemList<ReadingRecord> _clients;
		public const byte CommandCode = 11;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public GetClientInfoReply()
		{
			
			// An empty list rather than null lets Write run on a default-built reply.
			_clients = new ItemList<ReadingRecord>();
			
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="clients">The ReadingRecord list to be placed</param>
		public GetClientInfoReply(ItemList<ReadingRecord> clients)
		{

			// The list is stored as given; passing null makes a later Write throw
			// NullReferenceException.
			_clients = clients;

		}

		#region Properties
		
		public ReadingRecord[] Clients
		{
			get { return (ReadingRecord[])_clients; }
			set { _clients = (ItemList<ReadingRecord>)value; }
		}
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "GetClientInfo"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		#endregion

		#region Actions

		public override void Write(BinaryWriter writer)
		{
			try
			{
				_clients.Write(writer);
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
				
				TypeCodes.ReadInstance(reader, out _clients);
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
