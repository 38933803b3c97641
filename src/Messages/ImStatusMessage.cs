/*
 * Carries a FlagKind flag, a status value and a details value under type code 17. Write emits them
 * in the order flag, status, details, and Read must take them back in exactly that sequence
 * because each call consumes the next field from the stream. Read marks the message Loaded only
 * when all three arrive, and Faulted if any step throws.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
  [Element]
  internal class ImStatusMessage : ValueKindTwo<ImStatusMessage>
  {
    private FlagKind imStatus;
    private Int16Value status;
    private UInt16Value details;
    public const byte ImStatusTypeCode = 17;

    public ImStatusMessage()
    {
      // FlagKind starts at its member Cleared; the numeric fields start as fresh empty values.
      this.imStatus = FlagKind.Cleared;
      this.status = new Int16Value();
      this.details = new UInt16Value();
    }

    public ImStatusMessage(FlagKind imStatus, Int16Value status, UInt16Value details)
    {
      this.imStatus = imStatus;
      this.status = status;
      this.details = details;
    }

    public FlagKind ImStatus
    {
      get => this.imStatus;
      set => this.imStatus = value;
    }

    public Int16Value Status
    {
      get => this.status;
      set => this.status = value;
    }

    public UInt16Value Details
    {
      get => this.details;
      set => this.details = value;
    }

    public override byte Port => ImStatusTypeCode;

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override string Label => "ImStatus";

    public override byte Level => 14;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        // The enum goes through SerializableObject rather than a Write method of its own; Read
        // undoes it with ReadObject and a cast, so the two calls must stay paired.
        SerializableObject.WriteObject<FlagKind>(imStatus, writer);
        this.status.Write(writer);
        this.details.Write(writer);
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
        // A returned value that is not a FlagKind makes the cast throw, leaving Kind Faulted.
        this.imStatus = (FlagKind) SerializableObject.ReadObject<FlagKind>(reader);
        TypeCodes.ReadInto<Int16Value>(reader, out this.status);
        TypeCodes.ReadInto<UInt16Value>(reader, out this.details);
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
