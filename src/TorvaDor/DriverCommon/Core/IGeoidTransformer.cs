/*
 * Contract for a disposable geoid model that loads a grid file by path and returns undulation at a
 * position through an out value.
 */
using System;

namespace TorvaDor.DriverCommon.Core
{
    public interface IGeoidTransformer : IDisposable
    {
        int Initialize(string geoidGridFileFullPath);
        bool IsGeoidModelWGS84Based();
        string GeoidModelName { get; }
        int CalculateGeoidUndulation(in double latitude, in double longitude, in double height, out double undulation);
    }
}
