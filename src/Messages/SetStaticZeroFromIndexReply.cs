/*
 * Defines the reply to SetStaticZeroFromIndex under code 1, which carries no payload: Write emits
 * nothing and Read consumes nothing. IssueReadTransfersMessage also returns 1 from Port but
 * derives from a different base.
 */
namespace Messages;

/// <summary>
/// Class representing the SetStaticZeroFromIndex command (CommandId = 1).
/// </summary>
[Mapping]
class SetStaticZeroFromIndexReply : ReadableValue<SetStaticZeroFromIndexReply>
{

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 1;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public SetStaticZeroFromIndexReply()
    {
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "SetStaticZeroFromIndex";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
    }

    public override void Read(System.IO.BinaryReader reader, int payloadSize)
    {
        try
        {

            // With no fields to read, payloadSize is not used and the reply is marked Loaded at
            // once.
            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
