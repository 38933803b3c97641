/*
 * Holds the reply for command code 14, an ASCII string payload followed by a file-area enum, and
 * moves it to and from a binary stream. Write emits the payload first and the enum second, and
 * Read consumes them in that same order, so the two methods must change together. Read reports its
 * outcome through Kind.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.FileTransfer;

namespace Messages
{
	[Mapping][Obsolete]
	class CollectLogDataReply : ReadableValue<CollectLogDataReply>
	{
		private AsciiStringValue _payload;
		private FileArea _fileArea;
		public const byte CommandCode = 14;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public CollectLogDataReply()
		{
			
			_payload = new AsciiStringValue();
			
			// Until Area is set or Read runs, a newly built reply writes FileArea.None as its
			// area.
			_fileArea = FileArea.None;
			
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="payload">The AsciiStringValue to be placed</param>
		/// <param name="fileArea">The FileArea to be placed</param>
		public CollectLogDataReply(AsciiStringValue payload, FileArea fileArea)
		{

			// Arguments are stored as given, without checks; a null payload makes a later Write
			// throw NullReferenceException.
			_payload = payload;
			_fileArea = fileArea;

		}

		#region Properties
		
		public AsciiStringValue Payload
		{
			get { return _payload; }
			set { _payload = value; }
		}
		
		public FileArea Area
		{
			get { return _fileArea; }
			set { _fileArea = value; }
		}
		
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte Port { get { return CommandCode; } }

		public override string Label { get { return "CollectLogData"; } }

		public override byte Level { get { return 255; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)30; } }

		#endregion

		#region Actions


		public override void Write(BinaryWriter writer)
		{
			try
			{
				_payload.Write(writer);
				SerializableObject.WriteEnum<FileArea>(_fileArea, writer);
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
				
				TypeCodes.ReadInstance(reader, out _payload);
				
				_fileArea = (FileArea)SerializableObject.ReadEnum<FileArea>(reader);
				Kind = PacketKind.Loaded;
				
			}
			catch (Exception)
			{
				// If the enum read fails, _payload already holds the newly read string; Kind
				// becomes Faulted and the original exception is rethrown unchanged.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion
	}
}
