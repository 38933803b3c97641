using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Corrections from an NTRIP caster.
    /// </summary>
    public interface ICorrectionDataSourceNTRIPSettings : ICorrectionDataSourceTCPSettings, ICorrectionDataSourceAdvanced
    {
        event EventHandler<MountPointRequestedEventArgs> MountPointRequested;
        string User { get; set; }
        string Password { get; set; }
        string MountPoint { get; set; }
    }
}
