/*
 * Sends a single ScopeKind under opcode 32, encoded through SerializableObject.WriteEnum and
 * decoded with ReadEnum. The reply class for the same opcode has an empty payload.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  [Sequence]
  internal class SetCameraTransformModeCommand : ValueRecord<SetCameraTransformModeCommand>
  {
    private ScopeKind mode;
    public const byte OpCode = 32;

    public SetCameraTransformModeCommand()
    {
      // Without an argument the mode is ScopeKind.Default.
      this.mode = ScopeKind.Default;
    }

    public SetCameraTransformModeCommand(ScopeKind mode)
    {
      this.mode = mode;
    }

    public ScopeKind Mode
    {
      get
      {
        return this.mode;
      }
      set
      {
        this.mode = value;
      }
    }

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override byte Port => OpCode;

    public override string Label => "SetCameraTransformMode";

    public override byte Level => 48;

    public override UInt16Value Descriptor => (UInt16Value)0;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        // The enum's width on the wire is whatever WriteEnum chooses; Read must use the matching
        // ReadEnum.
        SerializableObject.WriteEnum<ScopeKind>(mode, writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public override void Read(BinaryReader reader, int dataLength)
    {
      try
      {
        // ReadEnum's result is cast back to ScopeKind. Kind turns Loaded only after that succeeds,
        // and a failure sets Faulted and rethrows.
        this.mode = (ScopeKind) SerializableObject.ReadEnum<ScopeKind>(reader);
        this.Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
        this.Kind = PacketKind.Faulted;
        throw;
      }
    }
  }
}
