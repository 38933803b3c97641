/*
 * Byte identifiers for file storage areas used in file transfer. None is 0, and Temp takes the top
 * byte value, 255.
 */
namespace Brimeto.Core.FileTransfer
{
    internal enum FileArea : byte
    {
        None = 0,
        Scan = 1,
        Images = 2,
        Trace = 3,
        Service = 4,
        Variables = 5,
        Firmware = 6,
        ThumbDrive = 7,
        Memory = 8,
        Panorama = 9,
        DumpFiles = 10,
        Temp = byte.MaxValue
    }
}
