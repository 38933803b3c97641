using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Gnss.RadioConfigurationGnss;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// The RadioConfigurationBase class.
    /// </summary>
    public abstract class RadioConfigurationBase : IRadioConfigurationGnss
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationBase"/> class.
        /// </summary>
        protected RadioConfigurationBase(RadioProtocolType type)
        {
            // The protocol type is fixed at construction and cannot be changed afterwards.
            Type = type;
        }

        #region IRadioConfiguration Interface

        /// <summary>
        /// Gets the type of the radio.
        /// </summary>
        /// <value>The type.</value>
        public RadioProtocolType Type { get; private set; }

        #endregion
    }

    /// <summary>
    /// The RadioConfigurationPacificCrest class.
    /// </summary>
    public class RadioConfigurationPacificCrest : RadioConfigurationBrimeto, IRadioConfigurationPacificCrest
    {
        /// <summary>
        /// Stored as given without copying, so IsSupported sees any later change to the caller's
        /// collection and is enumerated again on each call.
        /// </summary>
        private readonly IEnumerable<RadioSensitivityMode> _supportedModeList;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationPacificCrest" /> class.
        /// </summary>
        /// <param name="supportedSpeedRates">The supported speed rates.</param>
        /// <param name="speed">The speed.</param>
        /// <param name="supportedOutputPower">The supported output power values.</param>
        /// <param name="outputPower">The output power value.</param>
        /// <param name="supportedSensitivityModes">The supported sensitivity modes.</param>
        /// <param name="sensitivity">The sensitivity.</param>
        /// <param name="scramblerOn">if set to <c>true</c> [scrambler on].</param>
        /// <param name="errorCorrectionOn">if set to <c>true</c> [error correction on].</param>
        public RadioConfigurationPacificCrest(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower, IEnumerable<RadioSensitivityMode> supportedSensitivityModes, RadioSensitivityMode sensitivity, bool scramblerOn, bool errorCorrectionOn)
            : this(supportedSpeedRates, speed, supportedOutputPower, outputPower, supportedSensitivityModes, sensitivity, scramblerOn, errorCorrectionOn, RadioProtocolType.Pacific_Crest)
        { }

        /// <summary>
        /// Internal overload that lets derived radio classes reuse this setup under their own
        /// protocol type.
        /// </summary>
        internal RadioConfigurationPacificCrest(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower, IEnumerable<RadioSensitivityMode> supportedSensitivityModes, RadioSensitivityMode sensitivity, bool scramblerOn, bool errorCorrectionOn, RadioProtocolType type)
            : base(supportedSpeedRates, speed, supportedOutputPower, outputPower, type)
        {
            _supportedModeList = supportedSensitivityModes;
            // The sensitivity is not checked against the supported modes; callers can use
            // IsSupported before assigning it.
            Sensitivity = sensitivity;
            ScramblerOn = scramblerOn;
            ErrorCorrectionOn = errorCorrectionOn;
        }

        #endregion Constructor

        #region IRadioConfigurationSensitivity Interface

        /// <summary>
        /// Lists the supported sensitivity modes.
        /// </summary>
        /// <returns>The list of supported sensitivity modes.</returns>
        public IEnumerable<RadioSensitivityMode> ListSupportedSensitivityModes()
        {
            return _supportedModeList;
        }

        /// <summary>
        /// Determines whether the specified sensitivity is supported.
        /// </summary>
        /// <param name="sensitivity">The sensitivity.</param>
        /// <returns>True if the specified sensitivity is supported, otherwise false.</returns>
        public bool IsSupported(RadioSensitivityMode sensitivity)
        {
            // Throws if the constructor received a null list of modes.
            return _supportedModeList.Contains(sensitivity);
        }

        /// <summary>
        /// Gets or sets the sensitivity.
        /// </summary>
        /// <value>The sensitivity.</value>
        public RadioSensitivityMode Sensitivity { get; set; }

        #endregion IRadioConfigurationSensitivity Interface

        #region IRadioConfigurationScrambler Interface

        /// <summary>
        /// Gets or sets a value indicating whether [scrambler on].
        /// </summary>
        /// <value><c>true</c> if [scrambler on]; otherwise, <c>false</c>.</value>
        public bool ScramblerOn { get; set; }

        #endregion IRadioConfigurationScrambler Interface

        #region IRadioConfigurationForwardErrorCorrection Interface

        /// <summary>
        /// Gets or sets a value indicating whether [error correction on].
        /// </summary>
        /// <value><c>true</c> if [error correction on]; otherwise, <c>false</c>.</value>
        public bool ErrorCorrectionOn { get; set; }

        #endregion IRadioConfigurationForwardErrorCorrection Interface
    }

    /// <summary>
    /// Satel RadioConfiguration.
    /// </summary>
    public class RadioConfigurationSatel : RadioConfigurationPacificCrest, IRadioConfigurationSatel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationSatel" /> class.
        /// </summary>
        /// <param name="supportedSpeedRates">The supported speed rates.</param>
        /// <param name="speed">The speed rate.</param>
        /// <param name="supportedOutputPower">The supported output power values.</param>
        /// <param name="outputPower">The output power value.</param>
        /// <param name="supportedSensitivityModes">The supported sensitivity modes.</param>
        /// <param name="sensitivity">The sensitivity.</param>
        /// <param name="scramblerOn">if set to <c>true</c> [scrambler on].</param>
        /// <param name="errorCorrectionOn">if set to <c>true</c> [error correction on].</param>
        public RadioConfigurationSatel(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower, IEnumerable<RadioSensitivityMode> supportedSensitivityModes, RadioSensitivityMode sensitivity, bool scramblerOn, bool errorCorrectionOn)
            : base(supportedSpeedRates, speed, supportedOutputPower, outputPower, supportedSensitivityModes, sensitivity, scramblerOn, errorCorrectionOn, RadioProtocolType.Satel)
        { }

    }

    /// <summary>
    /// Transparent RadioConfiguration.
    /// </summary>
    public class RadioConfigurationTransparent : RadioConfigurationPacificCrest, IRadioConfigurationTransparent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationTransparent" /> class.
        /// </summary>
        /// <param name="supportedSpeedRates">The supported speed rates.</param>
        /// <param name="speed">The speed rate.</param>
        /// <param name="supportedOutputPower">The supported output power values.</param>
        /// <param name="outputPower">The output power value.</param>
        /// <param name="supportedSensitivityModes">The supported sensitivity modes.</param>
        /// <param name="sensitivity">The sensitivity.</param>
        /// <param name="scramblerOn">if set to <c>true</c> [scrambler on].</param>
        /// <param name="errorCorrectionOn">if set to <c>true</c> [error correction on].</param>
        public RadioConfigurationTransparent(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower, IEnumerable<RadioSensitivityMode> supportedSensitivityModes, RadioSensitivityMode sensitivity, bool scramblerOn, bool errorCorrectionOn)
            : base(supportedSpeedRates, speed, supportedOutputPower, outputPower, supportedSensitivityModes, sensitivity, scramblerOn, errorCorrectionOn, RadioProtocolType.Pacific_Crest)
        { }

    }

    /// <summary>
    /// Transparent FST RadioConfiguration.
    /// </summary>
    public class RadioConfigurationTransparentFst : RadioConfigurationPacificCrest, IRadioConfigurationTransparentFST
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationTransparentFst" /> class.
        /// </summary>
        /// <param name="supportedSpeedRates">The supported speed rates.</param>
        /// <param name="speed">The speed rate.</param>
        /// <param name="supportedOutputPower">The supported output power values.</param>
        /// <param name="outputPower">The output power value.</param>
        /// <param name="supportedSensitivityModes">The supported sensitivity modes.</param>
        /// <param name="sensitivity">The sensitivity.</param>
        /// <param name="scramblerOn">if set to <c>true</c> [scrambler on].</param>
        /// <param name="errorCorrectionOn">if set to <c>true</c> [error correction on].</param>
        public RadioConfigurationTransparentFst(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower, IEnumerable<RadioSensitivityMode> supportedSensitivityModes, RadioSensitivityMode sensitivity, bool scramblerOn, bool errorCorrectionOn)
            : base(supportedSpeedRates, speed, supportedOutputPower, outputPower, supportedSensitivityModes, sensitivity, scramblerOn, errorCorrectionOn, RadioProtocolType.TransparentFST)
        { }
    }

    /// <summary>
    /// Brimeto internal RadioConfiguration.
    /// </summary>
    public class RadioConfigurationBrimeto : RadioConfigurationBase, IRadioConfigurationBrimeto
    {
        /// <summary>
        /// Both lists are kept by reference without copying, so they are enumerated again on every
        /// IsSupported call.
        /// </summary>
        private readonly IEnumerable<int> _supportedSpeedRates;
        private readonly IEnumerable<double> _supportedOutputPower;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationBrimeto" /> class.
        /// </summary>
        /// <param name="supportedSpeedRates">The supported speed rates.</param>
        /// <param name="speed">The speed rate.</param>
        /// <param name="supportedOutputPower">The supported output power values.</param>
        /// <param name="outputPower">The output power value.</param>
        /// <param name="type">Radio configuration type.</param>
        internal RadioConfigurationBrimeto(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower, RadioProtocolType type)
            : base(type)
        {
            _supportedSpeedRates = supportedSpeedRates;
            _supportedOutputPower = supportedOutputPower;

            // Speed and OutputPower are stored without being checked against the supported lists.
            Speed = speed;
            OutputPower = outputPower;
        }

        #endregion Constructor

        #region IRadioConfigurationAirLinkSpeed Interface

        /// <summary>
        /// Lists the supported speed rates.
        /// </summary>
        /// <returns>The list of supported speed rates.</returns>
        public IEnumerable<int> ListSupportedSpeedRates()
        {
            return _supportedSpeedRates;
        }

        /// <summary>
        /// Determines whether the specified speed is supported.
        /// </summary>
        /// <param name="speed">The speed.</param>
        /// <returns>True if the specified speed is supported, otherwise false.</returns>
        public bool IsSupported(int speed)
        {
            return _supportedSpeedRates.Contains(speed);
        }

        /// <summary>
        /// Gets or sets the speed.
        /// </summary>
        /// <value>The speed.</value>
        public int Speed { get; set; }

        #endregion IRadioConfigurationAirLinkSpeed Interface

        #region IRadioConfigurationOutputPower Interface

        /// <summary>
        /// Lists the supported output power modes.
        /// </summary>
        /// <returns>The list of supported output powers.</returns>
        public IEnumerable<double> ListSupportedOutputPowerModes()
        {
            return _supportedOutputPower;
        }

        /// <summary>
        /// Determines whether the specified output power is supported.
        /// </summary>
        /// <param name="outputPower">The output power.</param>
        /// <returns>True if the specified output power is supported, otherwise false.</returns>
        public bool IsSupported(double outputPower)
        {
            // Uses exact double equality, so a value such as 0.5 matches only when it equals an
            // entry exactly, not when it is merely close after arithmetic.
            return _supportedOutputPower.Contains(outputPower);
        }

        /// <summary>
        /// Gets or sets the output power.
        /// </summary>
        /// <value>The output power.</value>
        public double OutputPower { get; set; }

        #endregion IRadioConfigurationOutputPower Interface
    }

    /// <summary>
    /// TrimMark2 RadioConfiguration.
    /// </summary>
    public class RadioConfigurationTrimMark2 : RadioConfigurationBrimeto, IRadioConfigurationTrimMark2
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadioConfigurationTrimMark2" /> class.
        /// </summary>
        /// <param name="supportedSpeedRates">The supported speed rates.</param>
        /// <param name="speed">The speed rate.</param>
        /// <param name="supportedOutputPower">The supported output power values.</param>
        /// <param name="outputPower">The output power value.</param>
        public RadioConfigurationTrimMark2(IEnumerable<int> supportedSpeedRates, int speed, IEnumerable<double> supportedOutputPower, double outputPower)
            : base(supportedSpeedRates, speed, supportedOutputPower, outputPower, RadioProtocolType.TrimMark2)
        { }
    }
}
