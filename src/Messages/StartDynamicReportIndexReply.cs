/*
 * Defines the reply to StartDynamicReportIndex under code 3, which carries no payload. Write emits
 * nothing. Read consumes nothing and marks the instance Loaded, and its Faulted branch mirrors the
 * messages that do read fields.
 */
namespace Messages;

/// <summary>
/// Class representing the StartDynamicReportIndex command (CommandId = 3).
/// </summary>
[Mapping]
class StartDynamicReportIndexReply : ReadableValue<StartDynamicReportIndexReply>
{

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 3;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public StartDynamicReportIndexReply()
    {
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "StartDynamicReportIndex";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
    }

    public override void Read(System.IO.BinaryReader reader, int payloadSize)
    {
        try
        {

            // payloadSize is not checked, so this method leaves any bytes the caller reports
            // unread.
            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
