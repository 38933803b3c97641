/*
 * Gives a device channel file and folder operations within a FileArea: listing, walking a folder
 * tree, writing, reading, downloading and deleting. Each operation builds a request, sends it
 * through IDeviceChannel.Request, and turns a failed result into an exception or a false return.
 * Instance methods share the channel and an optional toggle source used for logging; static
 * methods take the channel as a parameter. File contents move in chunks of at most 60000 bytes,
 * addressed by a running byte offset.
 */
using Brimeto.Core.FileTransfer;

namespace Messages
{
    internal class DeviceFileOperations
    {
        /// <summary>
        /// Target of every instance request; ListFiles, ListFolders and WriteFileToDevice throw
        /// before sending anything when it is null.
        /// </summary>
        private readonly IDeviceChannel channel;

        /// <summary>
        /// Optional; when null, Log does nothing and the operations run without progress messages.
        /// </summary>
        private readonly IToggleSource toggleSource;

        public DeviceFileOperations(IDeviceChannel channel, IToggleSource toggleSource)
        {
            this.channel = channel;
            this.toggleSource = toggleSource;
        }

        /// <summary>
        /// Passes the text on as a PendingCommand of kind LogMessage by assigning it to the toggle
        /// source's Secondary property.
        /// </summary>
        private void Log(string message)
        {
            if (this.toggleSource != null)
            {
                this.toggleSource.Secondary = new PendingCommand(message, PendingCommandKind.LogMessage);
            }
        }

        /// <summary>
        /// Appends the file names returned for path to the caller's list in the order received;
        /// existing entries stay and duplicates are not filtered.
        /// </summary>
        public void ListFiles(FileArea area, string path, System.Collections.Generic.List<string> files)
        {
            if (this.channel == null)
            {
                throw new System.Exception("No valid/registered device handler present for selected device.");
            }

            ListFilesRequest request = new ListFilesRequest(area, path);
            ListFilesRequest2 response;
            IOperationResult result = this.channel.Request<ListFilesRequest2>(request, out response);

            if (!result.Succeeded)
            {
                throw new System.Exception("ListFiles: FileOpen_Request failed " + ((result != null) ? result.ToString() : null));
            }

            for (int i = 0; i < response.Files.Length; i++)
            {
                AsciiStringValue file = response.Files[i];
                files.Add(file);
            }
        }

        /// <summary>
        /// Returns path followed by every folder beneath it, depth first: for a root a with
        /// children b and c, and d inside b, the result is a, a/b, a/b/d, a/c, joined by
        /// Path.Combine. Each folder costs one request with a fresh handle, and a failed listing at
        /// any depth throws and discards the partial list.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> ListFoldersRecursive(IDeviceChannel deviceChannel, FileArea area, string path)
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>
            {
                path
            };

            ListFoldersDescriptor descriptor;
            if (!deviceChannel.Request(deviceChannel.NextHandle(), new ListFoldersRequest(area, path), out descriptor).Succeeded)
            {
                throw new System.Exception("ListFolders failed");
            }

            for (int i = 0; i < descriptor.Entries.Length; i++)
            {
                string folder = descriptor.Entries[i];
                list.AddRange(ListFoldersRecursive(deviceChannel, area, System.IO.Path.Combine(path, folder)));
            }

            return list;
        }

        /// <summary>
        /// Lists only the top level of area, using an empty path, and appends the names without
        /// recursion.
        /// </summary>
        public void ListFolders(FileArea area, System.Collections.Generic.List<string> folders)
        {
            if (this.channel == null)
            {
                throw new System.Exception("No valid/registered device handler present for selected device.");
            }

            ListFoldersRequest request = new ListFoldersRequest(area, "");
            ListFoldersDescriptor descriptor;
            IOperationResult result = this.channel.Request<ListFoldersDescriptor>(request, out descriptor);

            if (!result.Succeeded)
            {
                throw new System.Exception("ListFolders: FileOpen_Request failed " +((result != null) ? result.ToString() : null));
            }

            for (int i = 0; i < descriptor.Entries.Length; i++)
            {
                string folder = descriptor.Entries[i];
                folders.Add(folder);
            }
        }

        /// <summary>
        /// Sends the stream in order, one WriteFileRequest per chunk carrying its length and the
        /// offset confirmed so far; the reader is closed once every chunk succeeds.
        /// </summary>
        public void WriteFileToDevice(FileArea area, string fileName, System.IO.BinaryReader reader)
        {
            if (this.channel == null)
            {
                throw new System.Exception("No valid/registered device handler present for selected device.");
            }

            // The byte count comes from the stream's total length, not from its current position.
            long remaining = reader.BaseStream.Length;
            UInt32Value written = (UInt32Value)0;

            this.Log($"WriteFileToDevice: {fileName} size: {remaining}");

            BlobValue buffer = new BlobValue(new byte[60000L]);

            while (remaining > 0L)
            {
                // Chunks are 60000 bytes except the last: a 130000-byte stream goes as 60000,
                // 60000 and 10000.
                long chunkSize = (remaining < 60000L) ? remaining : 60000L;
                buffer.Data = reader.ReadBytes((int)chunkSize);
                WriteFileRequest request = new WriteFileRequest((UInt32Value)(int)chunkSize, buffer, area, fileName, written);

                WriteFileResponse response;
                IOperationResult result = this.channel.Request<WriteFileResponse>(request, out response);

                if (!result.Succeeded)
                {
                    throw new System.Exception("WriteFileToDevice: FileWrite_Request failed " + ((result != null) ? result.ToString() : null));
                }

                this.Log($"WriteFileToDevice: - FileWrite_Response: {result}Nr bytes written: {response.Header}");
                // remaining counts requested bytes, while written sums the sizes the device
                // reports in Header and becomes the next offset.
                remaining -= chunkSize;
                this.Log($"WriteFileToDevice: bytes left to process: {remaining}");
                written = (UInt32Value)((int)written + (int)response.Header);
            }

            reader.Close();
            this.Log($"WriteFileToDevice: total number of bytes written = {written}\n");
        }

        /// <summary>
        /// Requests 60000 bytes at a time from the running offset and appends each payload to
        /// writer, which stays open. The loop ends when a reply's Header is not exactly 60000: a
        /// 125000-byte file takes reads of 60000, 60000 and 5000. When the length is a multiple of
        /// 60000, one more request must report fewer bytes to end the loop.
        /// </summary>
        public void ReadFileFromDevice(FileArea area, string fileName, System.IO.BinaryWriter writer)
        {
            UInt32Value chunkSize = (UInt32Value)60000;

            UInt32Value totalRead = (UInt32Value)0;

            UInt32Value bytesRead;

            do
            {
                ReadFileRequest request = new ReadFileRequest(chunkSize, area, fileName, totalRead);
                ReadFileResponse response;

                IOperationResult result = this.channel.Request<ReadFileResponse>(request, out response);

                if (!result.Succeeded)
                {
                    throw new System.Exception("ReadFileFromDevice: FileRead_Request failed " +((result != null) ? result.ToString() : null));
                }

                this.Log($"ReadFileFromDevice: - FileRead_Response: {result}");
                bytesRead = response.Header;
                writer.Write(response.Payload.Data);
                // The offset advances by the count the device reports, not by the payload array
                // length.
                totalRead = (UInt32Value)((int)totalRead + (int)bytesRead);
            }
            while (bytesRead == chunkSize);

            this.Log($"ReadFileFromDevice: [{fileName}] bytes {totalRead}\n");
        }

        public void DeleteFileFromDevice(FileArea area, string fileName)
        {
            DeleteFileRequest request = new DeleteFileRequest(area, fileName);
            DeleteFileDescriptor descriptor;

            IOperationResult result = channel.Request(request, out descriptor);
            if (result.Succeeded)
            {
                this.Log($"DeleteFileFromDevice: - FileRead_Response: {(result != null ? result.ToString() : null)}");
            }
            else
            {
                throw new System.Exception($"DeleteFileFromDevice: FileRead_Request failed {(result != null ? result.ToString() : null)}");
            }

            this.Log($"DeleteFileFromDevice: Deleted file {area}\\{fileName}\n");
        }

        /// <summary>
        /// This sends one list request for the path and reports whether it succeeded. Nothing on
        /// the device is changed, and a missing path returns false.
        /// </summary>
        public static bool PathExists(IDeviceChannel deviceChannel, FileArea area, string path)
        {
            ListFoldersDescriptor descriptor;
            IOperationResult listResult = deviceChannel.Request(deviceChannel.NextHandle(), new ListFoldersRequest(area, path), out descriptor);
            return listResult != null && listResult.Succeeded;
        }

        /// <summary>
        /// Lists path, then recurses into each child with depth one greater. result is reassigned
        /// per child, so after the loop it holds the final child's outcome, or true when there are
        /// none. Only the depth 0 call sends DeleteFolder, for the starting path. A failed listing
        /// throws rather than returning false.
        /// </summary>
        private static bool DeleteFolderTree(IDeviceChannel deviceChannel, FileArea area, string path, int depth)
        {
            bool result = true;
            ListFoldersDescriptor descriptor;

            IOperationResult listResult = deviceChannel.Request(deviceChannel.NextHandle(), new ListFoldersRequest(area, path), out descriptor);
            if (!listResult.Succeeded)
            {
                throw new System.Exception("ListFolders failed. " + (listResult != null ? listResult.ToString() : null));
            }

            for (int i = 0; i < descriptor.Entries.Length; i++)
            {
                string folder = descriptor.Entries[i];
                result = DeleteFolderTree(deviceChannel, area, System.IO.Path.Combine(path, folder), depth + 1);
            }

            if (result)
            {
                if (depth == 0)
                {
                    result = DeleteFolder(deviceChannel, area, path);
                }
            }

            return result;
        }

        /// <summary>
        /// Reports the delete result as a bool instead of throwing.
        /// </summary>
        private static bool DeleteFolder(IDeviceChannel deviceChannel, FileArea area, string path)
        {
            DeleteFolderRequest request = new DeleteFolderRequest(area, path);
            DeleteFolderDescriptor descriptor;

            if (!deviceChannel.Request(request, out descriptor).Succeeded)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies a device file to targetPath, creating or truncating it, with the same 60000-byte
        /// loop as ReadFileFromDevice. Any exception, including a failed read or an error opening
        /// the target, yields false; the writer is closed either way and bytes already written stay
        /// in the file.
        /// </summary>
        public static bool DownloadFile(IDeviceChannel deviceChannel, FileArea area, string fileName, string targetPath)
        {
            bool result = false;
            System.IO.BinaryWriter binaryWriter = null;
            UInt32Value chunkSize = (UInt32Value)60000;

            try
            {
                binaryWriter = new System.IO.BinaryWriter(System.IO.File.Open(targetPath, System.IO.FileMode.Create, System.IO.FileAccess.Write));
                UInt32Value totalRead = (UInt32Value)0;
                UInt32Value bytesRead;

                do
                {
                    ReadFileRequest request = new ReadFileRequest(chunkSize, area, fileName, totalRead);
                    ReadFileResponse response;

                    var readResult = deviceChannel.Request(request, out response);

                    if (!readResult.Succeeded)
                    {
                        throw new System.Exception("ReadFileFromDevice: FileRead_Request failed " + StatusExtensions.GetStatusText(readResult));
                    }

                    binaryWriter.Write(response.Payload.Data);
                    bytesRead = response.Header;
                    totalRead = (UInt32Value)((int)totalRead + (int)bytesRead);
                }
                while (bytesRead == chunkSize);

                result = true;
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (binaryWriter != null)
                {
                    binaryWriter.Close();
                }
            }

            return result;
        }
    }
}
