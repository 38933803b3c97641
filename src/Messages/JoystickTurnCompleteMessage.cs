/*
 * Signals a completed joystick turn under type code 7 with no payload: Write emits nothing, and
 * Read consumes nothing from the reader, only marking the message Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
  [Element]
  internal class JoystickTurnCompleteMessage : ValueKindTwo<JoystickTurnCompleteMessage>
  {
    public const byte JoystickTypeCode = 7;

    public JoystickTurnCompleteMessage()
    {
    }

    public override byte Port => JoystickTypeCode;

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override string Label => "JoystickTurnComplete";

    public override byte Level => 14;

    /// <summary>
    /// The empty body means this message adds no bytes of its own to the writer.
    /// </summary>
    public override void Write(BinaryWriter writer)
    {
    }

    public override void Read(BinaryReader reader, int length)
    {
      try
      {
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
