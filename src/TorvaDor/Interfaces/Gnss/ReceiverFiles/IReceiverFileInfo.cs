using System;

namespace TorvaDor.Interfaces.Gnss.ReceiverFiles
{
    /// <summary>
    /// A file stored on the receiver.
    /// </summary>
    public interface IReceiverFileInfo
    {
        string FileName { get; }
        DateTime Created { get; }
        uint Size { get; }
    }
}
