/*
 * Defines the request and response message pair for the FileSize call, function 0x14 on interface
 * 0x10. The request carries a file area and a file name, and the response carries eight
 * single-byte values. Each class writes its fields to a BinaryWriter in a fixed order and reads
 * them back in that same order, so its two stream methods must change together. Parsing records
 * Complete only after every field has been read, and on any exception records Failed and rethrows.
 */
namespace Brimeto.Core.FileTransfer
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

[Request]
    internal class FileSize_Request : DeviceRequest<FileSize_Request>
    {
        /// <summary>
        /// Same value that Func_Id returns; change both together or the two will disagree.
        /// </summary>
        public const byte Id = 0x14;

        private FileArea fileArea; // FileArea

        private TStringA fileName; // FileName

        public FileSize_Request()
        {
// A default instance starts with FileArea.None and an empty name until the setters or
// ParseBinaryStream fill it.
this.fileArea = Brimeto.Core.FileTransfer.FileArea.None;
this.fileName = new TStringA();
        }

        public FileSize_Request(
    FileArea fileArea , TStringA fileName)
{
this.fileArea = fileArea;
this.fileName = fileName;
}
        public FileArea FileArea
{
get { return this.fileArea; }
set { this.fileArea = value; }
}
public TStringA FileName
{
get { return this.fileName; }
set { this.fileName = value; }
}
        [DefaultValue(false)]
public override bool IsInternal
{
get { return false; }
}
public override byte Func_Id
{
get { return 0x14; }
}
public override string Func_Name
{
get { return "FileSize"; }
}
public override byte Func_InterfaceId
{
get { return 0x10; }
}
public override TU16 DefaultTimeOut
{
// Same value as the response's DefaultTimeOut; ValidateFile uses 30 for both of its messages.
get { return (TU16)2; }
}
public override void ToBinaryStream(BinaryWriter writer)
{
// Wire order is the enum, then the name. ParseBinaryStream reads in this order, so reordering only
// one side shifts every later field.
try {
CalrivoSerializeRoot.WriteEnum<FileArea>(this.fileArea, writer);
this.fileName.ToBinaryStream(writer);
} catch(Exception) {
throw;
}
}
public override void ParseBinaryStream(BinaryReader reader, int count)
{
try {
// ReadEnum's result is cast back to FileArea before it is stored in the field.
this.fileArea = (Brimeto.Core.FileTransfer.FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
Globals.UnPack(reader, out this.fileName);
// Reached only if both unpacks succeed, so an exception from the name read still lands in Failed.
this.Parsed = ParsedStatus.Complete;
} catch(Exception) {
this.Parsed = ParsedStatus.Failed;
throw;
}
}
}

[Response]
    internal class FileSize_Response : DeviceResponse<FileSize_Response>
    {
        public const byte Id = 0x14;

        /// <summary>
        /// Eight separate TU8 fields, each written and read as its own value; nothing here combines
        /// them into one number.
        /// </summary>
        private TU8 sizeA; // SizeA

        private TU8 sizeB; // SizeB

        private TU8 sizeC; // SizeC

        private TU8 sizeD; // SizeD

        private TU8 sizeE; // SizeE

        private TU8 sizeF; // SizeF

        private TU8 sizeG; // SizeG

        private TU8 sizeH; // SizeH

        public FileSize_Response()
        {
// Each field gets its own fresh TU8, so a default response has no shared instances among A to H.
this.sizeA = new TU8();
this.sizeB = new TU8();
this.sizeC = new TU8();
this.sizeD = new TU8();
this.sizeE = new TU8();
this.sizeF = new TU8();
this.sizeG = new TU8();
this.sizeH = new TU8();
        }

        public FileSize_Response(
    TU8 sizeA , TU8 sizeB , TU8 sizeC , TU8 sizeD , 
    TU8 sizeE , TU8 sizeF , TU8 sizeG , TU8 sizeH)
{
this.sizeA = sizeA;
this.sizeB = sizeB;
this.sizeC = sizeC;
this.sizeD = sizeD;
this.sizeE = sizeE;
this.sizeF = sizeF;
this.sizeG = sizeG;
this.sizeH = sizeH;
}
        public TU8 SizeA
{
get { return this.sizeA; }
set { this.sizeA = value; }
}
public TU8 SizeB
{
get { return this.sizeB; }
set { this.sizeB = value; }
}
public TU8 SizeC
{
get { return this.sizeC; }
set { this.sizeC = value; }
}
public TU8 SizeD
{
get { return this.sizeD; }
set { this.sizeD = value; }
}
public TU8 SizeE
{
get { return this.sizeE; }
set { this.sizeE = value; }
}
public TU8 SizeF
{
get { return this.sizeF; }
set { this.sizeF = value; }
}
public TU8 SizeG
{
get { return this.sizeG; }
set { this.sizeG = value; }
}
public TU8 SizeH
{
get { return this.sizeH; }
set { this.sizeH = value; }
}
        [DefaultValue(false)]
public override bool IsInternal
{
get { return false; }
}
public override byte Func_Id
{
get { return 0x14; }
}
public override string Func_Name
{
get { return "FileSize"; }
}
public override byte Func_InterfaceId
{
get { return 0x10; }
}
public override TU16 DefaultTimeOut
{
get { return (TU16)2; }
}
public override void ToBinaryStream(BinaryWriter writer)
{
try {
// Fields go out in order A through H, and that sequence is the wire layout.
this.sizeA.ToBinaryStream(writer);
this.sizeB.ToBinaryStream(writer);
this.sizeC.ToBinaryStream(writer);
this.sizeD.ToBinaryStream(writer);
this.sizeE.ToBinaryStream(writer);
this.sizeF.ToBinaryStream(writer);
this.sizeG.ToBinaryStream(writer);
this.sizeH.ToBinaryStream(writer);
} catch(Exception) {
throw;
}
}
public override void ParseBinaryStream(BinaryReader reader, int count)
{
try {
// Must read A through H in the same sequence ToBinaryStream writes them, or each value lands in
// the wrong field.
Globals.UnPack(reader, out this.sizeA);
Globals.UnPack(reader, out this.sizeB);
Globals.UnPack(reader, out this.sizeC);
Globals.UnPack(reader, out this.sizeD);
Globals.UnPack(reader, out this.sizeE);
Globals.UnPack(reader, out this.sizeF);
Globals.UnPack(reader, out this.sizeG);
Globals.UnPack(reader, out this.sizeH);
this.Parsed = ParsedStatus.Complete;
} catch(Exception) {
// Marks the response Failed before rethrowing, so callers can inspect Parsed after catching the
// exception.
this.Parsed = ParsedStatus.Failed;
throw;
}
}
}
}
