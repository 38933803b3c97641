namespace Messages;

/// <summary>
/// Class representing the StopDynamic command (CommandId = 4).
/// </summary>
[Mapping]
class StopDynamicReply : ReadableValue<StopDynamicReply>
{

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 4;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public StopDynamicReply()
    {
    }

    /// <summary>
    /// This reply shares code 4 with StopDynamicRequest and carries no payload.
    /// </summary>
    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "StopDynamic";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
    }

    public override void Read(System.IO.BinaryReader reader, int payloadSize)
    {
        try
        {

            // Nothing is read, so payloadSize is ignored and Kind is always Loaded.
            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
