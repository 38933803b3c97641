/*
 * Stores a download flag and folder path for the IDownloadOption interface, with no checks on
 * either value.
 */
using System.Net.NetworkInformation;
using TorvaDor.Interfaces.Scanner;

namespace TorvaDor.Driver.CSharpDrivers.XSeries.Implementation
{
    public class DownloadOption : IDownloadOption
    {
        /// <summary>
        /// Defaults to false, since the constructor sets nothing.
        /// </summary>
        private bool _autoDownloadFile;

        /// <summary>
        /// Stays null until DownloadFileFolder is assigned; the setter accepts any string, null or
        /// empty included.
        /// </summary>
        private string _downloadFileFolder;

        public DownloadOption()
        {

        }
        public bool AutoDownloadFile
        {
            get
            {
                return _autoDownloadFile;
            }

            set
            {
                _autoDownloadFile = value;
            }
        }

        public string DownloadFileFolder
        {
            get
            {
                return _downloadFileFolder;
            }

            set
            {
                _downloadFileFolder = value;
            }
        }
    }
}
