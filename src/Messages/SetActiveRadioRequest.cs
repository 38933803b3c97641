/*
 * Sends command 13 with a body that is one list of SingleValueRecord entries. The list writes
 * itself in Write and is read back whole in Read through TypeCodes.ReadInstance, so the list type
 * alone decides the element count and layout on the wire.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Sequence]
internal class SetActiveRadioRequest : ValueRecord<SetActiveRadioRequest>
{
	private ItemList<SingleValueRecord> activeRadios_;

	public const byte CommandIdValue = 13;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "SetActiveRadio";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	public SingleValueRecord[] ActiveRadios
	{
		get
		{
			// The getter and setter convert between the ItemList field and an array through
			// explicit casts, so callers see an array while serialization uses the list.
			return (SingleValueRecord[])activeRadios_;
		}
		set
		{
			activeRadios_ = (ItemList<SingleValueRecord>)value;
		}
	}

	public SetActiveRadioRequest()
	{
		// Defaults to an empty list, so a request sent without assigning ActiveRadios carries no
		// entries.
		activeRadios_ = new ItemList<SingleValueRecord>();
	}

	public SetActiveRadioRequest(ItemList<SingleValueRecord> activeRadios)
	{
		this.activeRadios_ = activeRadios;
	}

	public override void Write(BinaryWriter message_stream)
	{
		try
		{
			activeRadios_.Write(message_stream);
		}
		catch (Exception)
		{
			throw;
		}
	}

	public override void Read(BinaryReader message_stream, int message_size)
	{
		try
		{
			TypeCodes.ReadInstance(message_stream, out activeRadios_);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
