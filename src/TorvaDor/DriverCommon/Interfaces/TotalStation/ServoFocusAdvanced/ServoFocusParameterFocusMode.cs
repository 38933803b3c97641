using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.ServoFocusAdvanced
{
    /// <summary>
    ///     Represents the focus mode parameter. 
    /// </summary>
    /// <seealso cref="IServoFocusAdvancedParameterFocusMode" />
    public class ServoFocusParameterFocusMode : IServoFocusAdvancedParameterFocusMode
    {
        #region Fields

        private FocusMode mode;
        private readonly IEnumerable<FocusMode> supportedFocusModes;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="supportedFocusModes">Supported focus modes.</param>
        /// <param name="focusMode">Initial focus mode.</param>
        public ServoFocusParameterFocusMode(IEnumerable<FocusMode> supportedFocusModes, FocusMode focusMode)
        {
            // Assigned straight to the field, without a check against the supported list.
            mode = focusMode;
            this.supportedFocusModes = supportedFocusModes;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the focus mode.
        /// </summary>
        /// <value>
        ///     Focus mode.
        /// </value>
        public virtual FocusMode Mode
        {
            get { return mode; }
            set
            {
                // The value is not checked against supportedFocusModes; callers use IsSupported
                // when they need that check.
                mode = value;
            }
        }

        /// <summary>
        ///     Gets the type of the parameter.
        /// </summary>
        /// <value>
        ///     Parameter type.
        /// </value>
        public ServoFocusParameterType Type => ServoFocusParameterType.FocusMode;

        #endregion

        #region Methods

        /// <summary>
        ///     Lists all focus modes supported by the <see cref="ISsiServoFocusAdvanced" />.
        /// </summary>
        /// <returns>
        /// All supported focus modes.
        /// </returns>
        public IEnumerable<FocusMode> ListSupportedFocusModes()
        {
            // Returns the sequence passed to the constructor, without copying it.
            return supportedFocusModes;
        }

        /// <summary>
        ///     Determines whether the specified focus mode is supported.
        /// </summary>
        /// <param name="focusMode">The focus mode.</param>
        /// <returns>
        /// <c>true</c> if the specified focus mode is supported; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSupported(FocusMode focusMode)
        {
            // A linear scan on each call; a null list throws ArgumentNullException here.
            return ListSupportedFocusModes().Contains(focusMode);
        }

        #endregion
    }
}
