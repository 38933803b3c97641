using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.ReceiverFiles
{
    /// <summary>
    /// The files stored on the receiver.
    /// </summary>
    public class ReceiverFileListContainer
    {
        public ReceiverFileListContainer(IEnumerable<IReceiverFileInfo> receiverFileInfos)
        {
            ReceiverFileInfos = receiverFileInfos;
        }

        public IEnumerable<IReceiverFileInfo> ReceiverFileInfos { get; private set; }
    }
}
