/*
 * Reads and writes an instrument's radio settings as RadioConfigurration values, each in a
 * blocking and a Task-returning form, alongside a HasRadioConfigurationFeature check.
 */
using System;
using System.Threading.Tasks;

namespace GARTEBEX.InstrumentControl.Unit.Configuration
{
    public interface IConfigurationUnitControl : IUnitControl, IDisposable
    {
        bool HasRadioConfigurationFeature();

        RadioConfigurration GetRadioConfiguration();
        Task<RadioConfigurration> GetRadioConfigurationAsync();

        bool SetRadioConfiguration(RadioConfigurration radioConfiguration);
        Task<bool> SetRadioConfigurationAsync(RadioConfigurration radioConfiguration);
    }
}
