/*
 * Carries a SoloMode value, exposed as Mode, as the request for StartDynamicReportIndex under code
 * 3. Write sends it through the shared enum writer and Read decodes it with the matching reader.
 * Read marks the instance Loaded on success, or Faulted before rethrowing on an exception.
 * StartDynamicRequest uses the same payload layout under code 2.
 */
namespace Messages;

/// <summary>
/// Class representing the StartDynamicReportIndex command (CommandId = 3).
/// </summary>
[Sequence]
class StartDynamicReportIndexRequest : ValueRecord<StartDynamicReportIndexRequest>
{
    private SoloMode _pMeasureType;

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 3;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public StartDynamicReportIndexRequest()
    {
        // Normal is the mode that gets sent if none is set.
        _pMeasureType = SoloMode.Normal;
    }

    public StartDynamicReportIndexRequest(SoloMode pMeasureType)
    {
        _pMeasureType = pMeasureType;
    }

    public SoloMode Mode
    {
        get { return _pMeasureType; }
        set { _pMeasureType = value; }
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override byte Level => 17;

    public override string Label => "StartDynamicReportIndex";

    public override UInt16Value Descriptor => (UInt16Value)0;
    
    public override void Write(System.IO.BinaryWriter writer)
    {
        try
        {
            SerializableObject.WriteEnum<SoloMode>(_pMeasureType, writer);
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
            // The decoded value is cast back to SoloMode and replaces the stored mode only if
            // ReadEnum returns normally.
            _pMeasureType = (SoloMode)SerializableObject.ReadEnum<SoloMode>(reader);

            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
