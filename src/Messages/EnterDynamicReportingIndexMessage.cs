namespace Messages;

/// <summary>
/// Class representing the EnterDynamicReportingIndex command (CommandId = 4).
/// </summary>
[Element]
class EnterDynamicReportingIndexMessage : ValueKindTwo<EnterDynamicReportingIndexMessage>
{
    private DataPairRecord _pDynamicReportingKhz;

    /// <summary>
    /// Command ID for this command.
    /// </summary>
    public const byte Code = 4;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public EnterDynamicReportingIndexMessage()
    {
        // A fresh instance keeps Write from meeting null when the default constructor is used.
        _pDynamicReportingKhz = new DataPairRecord();
    }

    public EnterDynamicReportingIndexMessage(DataPairRecord pDynamicReportingKhz)
    {
        _pDynamicReportingKhz = pDynamicReportingKhz;
    }

    /// <summary>
    /// DynamicReportingKhz is backed by the single payload field, which Write emits and Read restores.
    /// </summary>
    public DataPairRecord DynamicReportingKhz
    {
        get { return _pDynamicReportingKhz; }
        set { _pDynamicReportingKhz = value; }
    }

    public override byte Port => Code;
    
    [System.ComponentModel.DefaultValue(false)]
    public override bool IsDefault => false;
    public override string Label => "EnterDynamicReportingIndex";

    public override byte Level => 17;

    
    
    public override void Write(System.IO.BinaryWriter writer)
    {
        try
        {
            // The only payload value; Read expects exactly this one instance.
            _pDynamicReportingKhz.Write(writer);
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
            // On failure Kind becomes Faulted and the exception is rethrown to the caller.
            TypeCodes.ReadInstance<DataPairRecord>(reader, out _pDynamicReportingKhz);

            Kind = PacketKind.Loaded;
        }
        catch (System.Exception)
        {
            Kind = PacketKind.Faulted;
            throw;
        }
    }
}
