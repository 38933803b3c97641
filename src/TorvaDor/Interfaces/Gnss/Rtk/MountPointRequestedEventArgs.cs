using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Asks the application to pick an NTRIP mount point; the source table is loaded on demand.
    /// </summary>
    public class MountPointRequestedEventArgs : EventArgs
    {
        private readonly Func<IEnumerable<string[]>> _loadSourceTable;

        public MountPointRequestedEventArgs(Func<IEnumerable<string[]>> loadSourceTable)
        {
            _loadSourceTable = loadSourceTable;
        }

        public IEnumerable<string[]> LoadSourceTable()
        {
            return _loadSourceTable();
        }

        public string MountPoint { get; set; }
        public bool Cancel { get; set; }
    }
}
