using System;

namespace TorvaDor
{
    /// <summary>
    /// Identifies a driver. The driver host registers and finds drivers by UniqueId and Version;
    /// the licence check matches LicenseName.
    /// </summary>
    public interface IDriverInformation
    {
        Guid UniqueId { get; }

        string DisplayName { get; }

        string Version { get; }

        string Copyright { get; }

        string LicenseName { get; }
    }
}
