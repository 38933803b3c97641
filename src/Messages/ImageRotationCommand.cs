/*
 * Holds one image-rotation request, a transfer mode and a ResultFlag rotation, and converts it to
 * and from bytes. Both fields are enums, so the payload is two SerializableObject enum entries:
 * mode first, then rotation. Read restores them in that order and sets Kind to Loaded, or to
 * Faulted before rethrowing. Its code 8 and label match ImageRotationDescriptor's.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Sequence]
internal class ImageRotationCommand : ValueRecord<ImageRotationCommand>
{
	private TransferMode source;

	private ResultFlag rotation;

	public const byte CommandCodeValue = 8;

	public TransferMode Source
	{
		get
		{
			return source;
		}
		set
		{
			source = value;
		}
	}

	public ResultFlag Rotation
	{
		get
		{
			return rotation;
		}
		set
		{
			rotation = value;
		}
	}

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandCodeValue;

	public override string Label => "SetImageRotation";

	public override byte Level => 51;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public ImageRotationCommand()
	{
		source = TransferMode.Idle;
		// The no-argument default rotation is ResultFlag.Failure, and a caller must set Rotation
		// explicitly to send any other value.
		rotation = ResultFlag.Failure;
	}

	public ImageRotationCommand(TransferMode source, ResultFlag rotation)
	{
		this.source = source;
		this.rotation = rotation;
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			SerializableObject.WriteEnum<TransferMode>(source, writer);
			SerializableObject.WriteEnum<ResultFlag>(rotation, writer);
		}
		catch (Exception)
		{
			throw;
		}
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			source = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
			rotation = (ResultFlag)SerializableObject.ReadEnum<ResultFlag>(reader);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
