/*
 * Carries the reply to a ValidateFile command: a boolean result followed by a 32-bit value. Write
 * emits the result first and Read reads it first, so both methods must keep that order. Kind is
 * set to Loaded after both values are read, or to Faulted before a read error is rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Brimeto.Core.FileTransfer;
using Brimeto.Types;
namespace Messages
{
  [Mapping]
  internal class ValidateFileResponse : ReadableValue<ValidateFileResponse>
  {
    /// <summary>
    /// Result exposes this field and Options exposes mSign.
    /// </summary>
    private BoolValue mValidResult;
    private UInt32Value mSign;

    public const byte CommandCode = 19;
    public ValidateFileResponse()
    {
      this.mValidResult = new BoolValue();
      this.mSign = new UInt32Value();
    }

    /// <summary>
    /// Both objects are stored as given and must be non-null before Write runs.
    /// </summary>
    public ValidateFileResponse(BoolValue ValidResult, UInt32Value Sign)
    {
      this.mValidResult = ValidResult;
      this.mSign = Sign;
    }

    public BoolValue Result
    {
      get
      {
        return this.mValidResult;
      }
      set
      {
        this.mValidResult = value;
      }
    }

    public UInt32Value Options
    {
      get
      {
        return this.mSign;
      }
      set
      {
        this.mSign = value;
      }
    }

    [DefaultValue(false)]
    public override bool IsDefault
    {
      get
      {
        return false;
      }
    }

    public override byte Port
    {
      get
      {
        return ValidateFileResponse.CommandCode;
      }
    }

    public override string Label
    {
      get
      {
        return "ValidateFile";
      }
    }

    public override byte Level
    {
      get
      {
        return 16;
      }
    }

    public override UInt16Value Descriptor
    {
      get
      {
        return (UInt16Value)30;
      }
    }

    public override void Write(BinaryWriter _oBw)
    {
      try
      {
        this.mValidResult.Write(_oBw);
        this.mSign.Write(_oBw);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public override void Read(BinaryReader _oBr, int _uiSize)
    {
      try
      {
        // If the second read throws, mValidResult already holds the new value while mSign keeps
        // its old one.
        TypeCodes.ReadInstance<BoolValue>(_oBr, out this.mValidResult);
        TypeCodes.ReadInstance<UInt32Value>(_oBr, out this.mSign);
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
