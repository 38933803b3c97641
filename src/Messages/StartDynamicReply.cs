namespace Messages;

/// <summary>
/// Class representing the StartDynamic command (CommandId = 2).
/// </summary>
[Mapping]
class StartDynamicReply : ReadableValue<StartDynamicReply>
{

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 2;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public StartDynamicReply()
    {
    }

    /// <summary>
    /// This reply shares code 2 with StartDynamicRequest and carries no payload.
    /// </summary>
    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "StartDynamic";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
    }

    public override void Read(System.IO.BinaryReader reader, int payloadSize)
    {
        try
        {

            // No bytes are read, so the reply is marked Loaded whatever payloadSize is.
            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
