/*
 * Wraps one device handler to list, write, read and delete files in a device file area, sending
 * one request per operation or per chunk and turning a failed result into an exception. Reads and
 * writes move data in chunks of at most 60000 bytes and advance the file offset by the count the
 * device reports in each response, not by the count requested. The only state kept between calls
 * is the handler given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Xnp.Wrapper;
using Brimeto.Types;
using Brimeto.Core.FileTransfer;

namespace Brimeto.Xnp.Common.HelpClasses
{
    internal class FileTransferDevice
    {
        private readonly IXnpDeviceHandler m_DeviceHandler;

        public FileTransferDevice(IXnpDeviceHandler device)
        {
            m_DeviceHandler = device;
        }

        private void DebugOut(string message)
        {
        }

        /// <summary>
        /// Appends the names the device returns to the caller's list without clearing it first, so
        /// earlier entries stay in place.
        /// </summary>
        public void ListFiles(FileArea fileArea, string folder, List<string> fileList)
        {
            if (m_DeviceHandler == null)
            {
                throw new Exception("No valid/registered device handler present for selected device.");
            }

            ListFiles_Request request = new ListFiles_Request(fileArea, (TStringA) folder);
            ListFiles_Response response;
            var result = m_DeviceHandler.SendRequest(request, out response);

            if (!result.IsOk)
            {
                throw new Exception("ListFiles: FileOpen_Request failed " + (result == null ? null : result.ToString()));
            }

            foreach (TStringA file in response.Files)
            {
                fileList.Add((string) file);
            }
        }

        public void ListFolders(FileArea fileArea, List<string> folderList)
        {
            if (m_DeviceHandler == null)
            {
                throw new Exception("No valid/registered device handler present for selected device.");
            }

            // The folder argument is always an empty string, so the whole area is queried rather
            // than a subfolder.
            ListFolders_Request request = new ListFolders_Request(fileArea, (TStringA) "");
            ListFolders_Response response;
            var result = m_DeviceHandler.SendRequest(request, out response);

            if (!result.IsOk)
            {
                throw new Exception("ListFolders: FileOpen_Request failed " + (result == null ? null : result.ToString()));
            }

            foreach (TStringA folder in response.Folders)
            {
                folderList.Add((string) folder);
            }
        }

        public void WriteFileToDevice(FileArea fileArea, string fileName, BinaryReader fileReader)
        {
            if (m_DeviceHandler == null)
            {
                throw new Exception("No valid/registered device handler present for selected device.");
            }

            TU32 writeOffset = (TU32) 0;
            // The total comes from the base stream's full length. The loop counts this down until
            // it reaches zero, so an empty stream sends no request.
            long lengthToInSend = fileReader.BaseStream.Length;

            DebugOut("WriteFileToDevice: " + fileName + " size: " + lengthToInSend.ToString());

            while (lengthToInSend > 0)
            {
                const long MaxLength = 60000;
                // For example, a 150000-byte stream is sent as 60000, 60000 and 30000 bytes.
                long lenInThisSend = (lengthToInSend >= MaxLength) ? MaxLength : lengthToInSend;

                TBlob buffer = new TBlob(new byte[MaxLength]);
                // The 60000-byte array is replaced here, so the blob sent holds exactly the bytes
                // this read returned.
                buffer.Data = fileReader.ReadBytes((int) lenInThisSend);

                WriteFile_Request request = new WriteFile_Request((TU32) (int) lenInThisSend, buffer, fileArea, (TStringA) fileName, writeOffset);

                WriteFile_Response response;
                var result = m_DeviceHandler.SendRequest(request, out response);

                if (result.IsOk == false)
                {
                    throw new Exception("WriteFileToDevice: FileWrite_Request failed " + (result == null ? null : result.ToString()));
                }

                DebugOut("WriteFileToDevice: - FileWrite_Response: " + (result == null ? null : result.ToString()) + "Nr bytes written: " + response.Count);
                lengthToInSend -= lenInThisSend;
                // The next offset uses the byte count the device reports. The remaining length
                // above is still reduced by the amount that was sent.
                writeOffset = (TU32) ((int) writeOffset + (int) response.Count);

                DebugOut("WriteFileToDevice: bytes left to process: " + lengthToInSend.ToString());
            }

            // The reader is disposed only after the last chunk succeeds. A failed request throws
            // before this line and leaves it open.
            fileReader.Dispose();

            DebugOut("WriteFileToDevice: total number of bytes written = " + writeOffset + "\n");
          }

        public void ReadFileFromDevice(FileArea fileArea, string fileName, BinaryWriter fileWriter)
        {
            TU32 maxLength = (TU32) 60000;
            TU32 readOffset = (TU32) 0;
            // Each request asks for a full 60000 bytes, and the requested length never changes
            // between iterations.
            TU32 lengthToRead = maxLength;
            TU32 totalLength = (TU32) 0;

            while (true)
            {
                ReadFile_Request request = new ReadFile_Request(lengthToRead, fileArea, (TStringA) fileName, readOffset);
                ReadFile_Response response;

                var result = m_DeviceHandler.SendRequest(request, out response);

                if (!result.IsOk)
                {
                    throw new Exception("ReadFileFromDevice: FileRead_Request failed " + result);
                }

                DebugOut("ReadFileFromDevice: - FileRead_Response: " + result);

                // Writes the whole returned buffer to the caller's writer, and the writer is left
                // open afterwards.
                fileWriter.Write(response.Buffer.Data);

                // Update offsets and counters!!
                readOffset = (TU32) ((int) readOffset + (int) response.Count);
                // Despite its name, this holds only the latest chunk's count, not a running total.
                totalLength = response.Count;

                // Reading continues only while a response returns exactly 60000 bytes. For
                // example, 130000 bytes arrive as 60000, 60000 and then 10000, and the short chunk
                // ends the loop.
                if (totalLength != maxLength)
                {
                    break;
                }
            }
            DebugOut("ReadFileFromDevice: total number of bytes read = " + readOffset + "\n");
        }

        public void DeleteFileFromDevice(FileArea fileArea, string fileName)
        {
            DeleteFile_Request request = new DeleteFile_Request(fileArea, (TStringA) fileName);
            DeleteFile_Response response;

            var result = m_DeviceHandler.SendRequest(request, out response);

            // A successful delete is only traced, while a failed one throws with the result text.
            if (result.IsOk)
            {
                DebugOut("DeleteFileFromDevice: - FileRead_Response: " + (result == null ? null : result.ToString()));
            }
            else
            {
                throw new Exception("DeleteFileFromDevice: FileRead_Request failed " + (result == null ? null : result.ToString()));
            }


            DebugOut("DeleteFileFromDevice: Deleted file " + fileArea + @"\" + fileName + "\n");
        }
    }
}
