/*
 * Interface for a disposable unit that returns Pressure and Temperature readings, each in a
 * blocking and a Task form, with one boolean feature query per reading.
 */
using GARTEBEX.Model.Raw;
using System;
using System.Threading.Tasks;

namespace GARTEBEX.InstrumentControl.Unit.Sensor
{
    public interface ISensorUnitControl : IUnitControl, IDisposable
    {
        #region Method

        Pressure GetPressure();
        Task<Pressure> GetPressureAsync();

        Temperature GetTemperature();
        Task<Temperature> GetTemperatureAsync();

        bool HasPressureFeature();
        bool HasTemperatureFeature();

        #endregion
    }
}
