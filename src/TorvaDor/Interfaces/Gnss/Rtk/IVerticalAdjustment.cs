using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Adds geoid undulations from a geoid grid file to the positions of a survey.
    /// </summary>
    public interface IVerticalAdjustment : IDisposable
    {
        string GeoidGridFileFullPath { get; set; }
        string GetGeoidModelName();
    }
}
