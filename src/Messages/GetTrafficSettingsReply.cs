/*
 * Holds the reply for command code 13, a list of SettingsBundle entries exposed as an array
 * through Settings. Write serializes the list, and Read replaces it with the list read from the
 * stream before marking Kind Loaded; on any exception Kind becomes Faulted and the exception is
 * rethrown. Its descriptor is 1, matching GetTrafficSettingsRequest.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	class GetTrafficSettingsReply : ReadableValue<GetTrafficSettingsReply>
	{
		private ItemList<SettingsBundle> _settings;
		public const byte CommandCode = 13;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public GetTrafficSettingsReply()
		{
			
			_settings = new ItemList<SettingsBundle>();
			
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="settings">The SettingsBundle list to be placed</param>
		public GetTrafficSettingsReply(ItemList<SettingsBundle> settings)
		{

			_settings = settings;

		}

		#region Properties
		
		public SettingsBundle[] Settings
		{
			// Getting converts the ItemList to an array and setting converts an array back to an
			// ItemList, both through explicit casts.
			get { return (SettingsBundle[])_settings; }
			set { _settings = (ItemList<SettingsBundle>)value; }
		}
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "GetTrafficSettings"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)1; } }

		#endregion

		#region Actions

		public override void Write(BinaryWriter writer)
		{
			try
			{
				_settings.Write(writer);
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
				
				TypeCodes.ReadInstance(reader, out _settings);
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
