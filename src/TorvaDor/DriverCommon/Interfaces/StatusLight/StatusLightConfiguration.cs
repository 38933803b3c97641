using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.StatusLight;

namespace TorvaDor.DriverCommon.Interfaces.StatusLight
{
    /// <summary>
    /// Converts configuration between light state types/instances.
    /// </summary>
    public class StatusLightConfiguration : IStatusLightConfiguration
    {
        private readonly List<StatusLightState> _supportedStates;
        private StatusLightState _currentState;
        private int _brightness;

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusLightConfiguration"/> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="newType">New type.</param>
        public StatusLightConfiguration(IStatusLightConfiguration configuration, StatusLightType newType)
        {
            // The supported list is copied first because the LightState setter checks against it.
            // Setting LightState before this line would reject every state.
            _supportedStates = new List<StatusLightState>(configuration.ListSupportedStatusLightStates());
            // This is re-validated against the copied list, so the source's current state must be
            // among its own supported states.
            LightState = configuration.LightState;
            LightType = newType;
            Brightness = configuration.Brightness;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusLightConfiguration"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="brightness">The brightness.</param>
        /// <param name="defaultState">The default state.</param>
        /// <param name="supportedStates">The supported states.</param>
        public StatusLightConfiguration(StatusLightType type, int brightness, StatusLightState defaultState, IEnumerable<StatusLightState> supportedStates)
        {
            // Copying the sequence means later changes to the caller's collection do not affect
            // which states are supported.
            _supportedStates = new List<StatusLightState>(supportedStates);
            LightType = type;
            Brightness = brightness;
            // The default state must be in supportedStates, or the constructor throws
            // ArgumentException. An empty sequence therefore always fails here.
            LightState = defaultState;
        }

        /// <summary>
        /// Gets or sets the type of the light.
        /// </summary>
        /// <value>
        /// The type of the light.
        /// </value>
        public StatusLightType LightType { get; private set; }

        /// <summary>
        /// Lists the supported status light states.
        /// </summary>
        /// <returns>The supported values for <see cref="LightState" />.</returns>
        public IEnumerable<StatusLightState> ListSupportedStatusLightStates()
        {
            // This returns the internal list itself rather than a copy.
            return _supportedStates;
        }

        /// <summary>
        /// Determines whether the specified state is supported.
        /// </summary>
        /// <param name="state">The state to check.</param>
        /// <returns>
        ///   <c>true</c> if the specified state is supported; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSupported(StatusLightState state)
        {
            // Uses the default equality of StatusLightState, so duplicates in the list have no
            // effect.
            return _supportedStates.Contains(state);
        }

        /// <summary>
        /// Gets or sets the state of the light.
        /// </summary>
        /// <value>
        /// The state of the light.
        /// </value>
        public StatusLightState LightState
        {
            get { return _currentState; }
            set
            {
                // Every assignment goes through this check, including the ones made by the
                // constructors.
                if (false == IsSupported(value))
                {
                    throw new ArgumentException("LightState is not supported", "value");
                }
                _currentState = value;
            }
        }

        /// <summary>
        /// Gets or sets the brightness.
        /// </summary>
        /// <value>
        /// The brightness.
        /// </value>
        /// <exception cref="System.ArgumentOutOfRangeException">value;Only values between 0 and 100 allowed for Brightness</exception>
        public int Brightness
        {
            get
            {
                return _brightness;
            }
            set
            {
                // The documented range is 0 to 100 inclusive, for example 0 and 100 pass and 101
                // does not.
                if (value < 0 || value > 100)
                {
                    throw new ArgumentOutOfRangeException("value", "Only values between 0 and 100 allowed for Brightness");
                }
                _brightness = value;
            }
        }
    }
}
