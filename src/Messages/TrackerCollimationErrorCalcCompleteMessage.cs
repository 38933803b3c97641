/*
 * Carries the outcome of a tracker collimation error calculation under type code 12. The six
 * fields are a SeriesKind status, a SlotPair result, a UInt32Value of scan data, a DoubleValue of
 * error info, and two BoolValue flags for offset info and tolerance. Write emits them in that
 * order and Read takes them back in the same order, so any change to one list must be mirrored in
 * the other. Kind becomes Loaded only after the last flag is read, and Faulted if any step throws.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
  [Element]
  internal class TrackerCollimationErrorCalcCompleteMessage : ValueKindTwo<TrackerCollimationErrorCalcCompleteMessage>
  {
    private SeriesKind collimationStatus;
    private SlotPair collimationResult;
    private UInt32Value scanData;
    private DoubleValue errorInfo;
    private BoolValue offsetInfo;
    private BoolValue tolerance;
    public const byte TrackerCollimationTypeCode = 12;

    public TrackerCollimationErrorCalcCompleteMessage()
    {
      // Only the status starts at a named enum member; the other five fields start as new empty
      // values.
      this.collimationStatus = SeriesKind.Measured;
      this.collimationResult = new SlotPair();
      this.scanData = new UInt32Value();
      this.errorInfo = new DoubleValue();
      this.offsetInfo = new BoolValue();
      this.tolerance = new BoolValue();
    }

    public TrackerCollimationErrorCalcCompleteMessage(SeriesKind collimationStatus, SlotPair collimationResult, UInt32Value scanData, DoubleValue errorInfo, BoolValue offsetInfo, BoolValue tolerance)
    {
      this.collimationStatus = collimationStatus;
      this.collimationResult = collimationResult;
      this.scanData = scanData;
      this.errorInfo = errorInfo;
      this.offsetInfo = offsetInfo;
      this.tolerance = tolerance;
    }

    public SeriesKind CollimationStatus
    {
      get => this.collimationStatus;
      set => this.collimationStatus = value;
    }

    public SlotPair CollimationResult
    {
      get => this.collimationResult;
      set => this.collimationResult = value;
    }

    public UInt32Value ScanData
    {
      get => this.scanData;
      set => this.scanData = value;
    }

    public DoubleValue ErrorInfo
    {
      get => this.errorInfo;
      set => this.errorInfo = value;
    }

    public BoolValue OffsetInfo
    {
      get => this.offsetInfo;
      set => this.offsetInfo = value;
    }

    public BoolValue Tolerance
    {
      get => this.tolerance;
      set => this.tolerance = value;
    }

    public override byte Port => TrackerCollimationTypeCode;

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override string Label
    {
      get => "TrackerCollimationErrorCalcComplete";
    }

    public override byte Level => 14;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        // The status is the one field written through SerializableObject. It goes first, and Read
        // expects it first.
        SerializableObject.WriteObject<SeriesKind>(collimationStatus, writer);
        this.collimationResult.Write(writer);
        this.scanData.Write(writer);
        this.errorInfo.Write(writer);
        this.offsetInfo.Write(writer);
        this.tolerance.Write(writer);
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
        // If this cast fails, none of the later fields are read, so they keep the values they held
        // before while Kind becomes Faulted.
        this.collimationStatus = (SeriesKind) SerializableObject.ReadObject<SeriesKind>(reader);
        TypeCodes.ReadInto<SlotPair>(reader, out this.collimationResult);
        TypeCodes.ReadInto<UInt32Value>(reader, out this.scanData);
        TypeCodes.ReadInto<DoubleValue>(reader, out this.errorInfo);
        // The two BoolValue fields share a type, so swapping offset info and tolerance here or in
        // Write would not be noticed at read time and would quietly exchange their values.
        TypeCodes.ReadInto<BoolValue>(reader, out this.offsetInfo);
        TypeCodes.ReadInto<BoolValue>(reader, out this.tolerance);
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
