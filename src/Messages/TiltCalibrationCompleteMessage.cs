/*
 * Carries the result of a tilt calibration as one MeasurePair. Write emits the pair, and Read
 * replaces it from the reader, setting Kind to Loaded once the pair is read, or to Faulted before
 * the exception is rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
  /// <summary>
  /// Tilt calibration result message. Port and the type code are both 11.
  /// </summary>
  [Element]
  internal class TiltCalibrationCompleteMessage : ValueKindTwo<TiltCalibrationCompleteMessage>
  {
    private MeasurePair calibration;
    public const byte TiltCalibrationTypeCode = 11;

    public TiltCalibrationCompleteMessage()
    {
      // The parameterless constructor starts from a new MeasurePair; Read replaces it through an
      // out argument rather than filling it in place.
      this.calibration = new MeasurePair();
    }

    public TiltCalibrationCompleteMessage(MeasurePair calibration)
    {
      this.calibration = calibration;
    }

    public MeasurePair Calibration
    {
      get => this.calibration;
      set => this.calibration = value;
    }

    public override byte Port => TiltCalibrationTypeCode;

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override string Label => "TiltCalibrationComplete";

    public override byte Level => 14;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.calibration.Write(writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// The length argument is not consulted here.
    /// </summary>
    public override void Read(BinaryReader reader, int length)
    {
      try
      {
        TypeCodes.ReadInto<MeasurePair>(reader, out this.calibration);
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
