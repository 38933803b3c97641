/*
 * Carries a single TargetKind value, exposed as Quality, under code 7 on the ValueKindTwo base.
 * Write serializes it with the shared enum writer and Read restores it with the matching enum
 * reader. Read marks the instance Loaded on success, or Faulted before rethrowing any exception.
 */
namespace Messages;

/// <summary>
/// Class representing the ReportStaticControlQuality command (CommandId = 7).
/// </summary>
[Element]
class ReportStaticControlQualityMessage : ValueKindTwo<ReportStaticControlQualityMessage>
{
    private TargetKind _pExtendedResults;

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 7;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public ReportStaticControlQualityMessage()
    {
        // A new message holds Basic until Quality is set or Read replaces it.
        _pExtendedResults = TargetKind.Basic;
    }

    public ReportStaticControlQualityMessage(TargetKind pExtendedResults)
    {
        _pExtendedResults = pExtendedResults;
    }

    public TargetKind Quality
    {
        get { return _pExtendedResults; }
        set { _pExtendedResults = value; }
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override string Label => "ReportStaticControlQuality";

    public override byte Level => 17;

    
    
    public override void Write(System.IO.BinaryWriter writer)
    {
        try
        {
            // This enum is the whole payload, and Read must decode it as the same TargetKind type.
            SerializableObject.WriteEnum<TargetKind>(_pExtendedResults, writer);
        }
        catch (System.Exception)
        {
            throw;
        }
    }

    public override void Read(System.IO.BinaryReader reader, int payloadSize)
    {
        try
        {
            // The result of ReadEnum is cast back to TargetKind and replaces the stored value only
            // if the read succeeds.
            _pExtendedResults = (TargetKind)SerializableObject.ReadEnum<TargetKind>(reader);

            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
