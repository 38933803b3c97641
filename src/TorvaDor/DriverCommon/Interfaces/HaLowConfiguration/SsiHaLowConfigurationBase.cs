using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.HaLowConfiguration;

namespace TorvaDor.DriverCommon.Interfaces.HaLowConfiguration
{
    /// <summary>
    /// Base class for HaLow configuration interfaces, like the WLAN configuration base: derived
    /// classes list the parameter types and read and write the settings.
    /// </summary>
    public abstract class SsiHaLowConfigurationBase : ISsiHaLowConfiguration
    {
        #region ISsiInterface Members

        /// <inheritdoc />
        public InterfaceType InterfaceType
        {
            get { return InterfaceType.HaLowConfiguration; }
        }

        #endregion

        #region ISsiHaLowConfiguration Members

        /// <inheritdoc />
        public virtual bool IsSupported(HaLowParameterType haLowParameterType)
        {
            return ListSupportedHaLowParameterTypes().Contains(haLowParameterType);
        }

        /// <inheritdoc />
        public abstract IEnumerable<HaLowParameterType> ListSupportedHaLowParameterTypes();

        /// <inheritdoc />
        public abstract IHaLowParameter CreateHaLowParameter(HaLowParameterType parameterType);

        /// <inheritdoc />
        public abstract void SetHaLowSettings(HaLowSettings settings);

        /// <inheritdoc />
        public abstract HaLowSettings GetHaLowSettings();

        #endregion
    }
}
