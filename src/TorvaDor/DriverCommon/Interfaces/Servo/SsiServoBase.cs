using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Servo;

namespace TorvaDor.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Base implementation for <see cref="ISsiServo"/>
    /// </summary>
    public abstract class SsiServoBase:ISsiServo
    {

        #region Fields
        /// <summary>
        /// The field is written only through the TurnToState setter after construction, so each
        /// change raises TurnToStateChanged.
        /// </summary>
        private TurnToState _currentState;
        #endregion

        #region Constructors

        /// <summary>
        /// Default ctor.
        /// </summary>
        protected SsiServoBase()
        {
            // The field is written directly so that no TurnToStateChanged event fires while the
            // object is still being constructed.
            _currentState = TurnToState.Stopped;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Retrieves collection of supported <see cref="TurnToParameterType"/>
        /// </summary>
        /// <returns>Supported <see cref="TurnToParameterType"/></returns>
        public abstract IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes();

        /// <summary>
        /// Retrieves collection of <see cref="TurnToFeatureType"/> supported for a given turn to parameter type.
        /// </summary>
        /// <param name="turnToParameterType"><see cref="TurnToParameterType"/></param>
        /// <returns><see cref="TurnToFeatureType"/></returns>
        public abstract IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(TurnToParameterType turnToParameterType);

        /// <summary>
        /// Creates instance of <see cref="ITurnToParameter"/> given a turn to parameter type.
        /// </summary>
        /// <param name="turnToParameterType"><see cref="TurnToParameterType"/></param>
        /// <returns><see cref="ITurnToParameter"/></returns>
        public abstract ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType);

        /// <summary>
        /// Creates instance of <see cref="ITurnToFeature"/> given a turn to feature type.
        /// </summary>
        /// <param name="turnToFeatureType"><see cref="TurnToFeatureType"/></param>
        /// <returns><see cref="ITurnToFeature"/></returns>
        public abstract ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType);

        /// <summary>
        /// Starts TurnTo process.
        /// </summary>
        /// <param name="parameter"><see cref="ITurnToParameter"/></param>
        public abstract void TurnTo(ITurnToParameter parameter);

        /// <summary>
        /// Starts TurnTo process.
        /// </summary>
        /// <param name="turnToSettings">Settings with features.</param>
        public abstract void TurnTo(TurnToSettings turnToSettings);

        /// <summary>
        /// Indicates support for a given turn to parameter type.
        /// </summary>
        /// <param name="turnToParameterType"><see cref="TurnToParameterType"/></param>
        /// <returns>Indicates support for a given turn to parameter type.</returns>
        public virtual bool IsSupported(TurnToParameterType turnToParameterType)
        {
            // Support comes only from the derived class's list. Turn-to calls with an unlisted
            // type are not rejected here.
            return ListSupportedTurnToParameterTypes().Contains(turnToParameterType);
        }

        /// <summary>
        /// Indicates support for a given parameter type and a given feature type.
        /// </summary>
        /// <param name="turnToParameterType"><see cref="TurnToParameterType"/></param>
        /// <param name="turnTofeaturetype"><see cref="TurnToFeatureType"/></param>
        /// <returns>Indicates support for a given parameter type and a given feature type.</returns>
        public virtual bool IsSupported(TurnToParameterType turnToParameterType, TurnToFeatureType turnTofeaturetype)
        {
            // The feature list is asked for the given parameter type. A feature supported for one
            // parameter type may be unsupported for another.
            return ListSupportedTurnToFeatureTypes(turnToParameterType).Contains(turnTofeaturetype);
        }

        /// <summary>
        /// Cancels current turn to opereation if any.
        /// </summary>
        public abstract void CancelTurnTo();

        #endregion

        #region Async methods

        /// <summary>
        /// Begin method to start TurnTo process.
        /// </summary>
        /// <param name="parameter"><see cref="ITurnToParameter"/></param>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">State.</param>
        /// <returns>Result of asynch operation.</returns>
        public virtual IAsyncResult BeginTurnTo(ITurnToParameter parameter, AsyncCallback callback, object state)
        {
            // The ITurnToParameter overload of TurnTo is chosen here by the parameter's static
            // type. Finish the operation with EndTurnTo.
            return AsyncHelper.BeginMethod(TurnTo, parameter, callback, state);
        }

        /// <summary>
        /// Begin method to start TurnTo process.
        /// </summary>
        /// <param name="parameter"><see cref="ITurnToParameter"/></param>
        /// <param name="callback">Async callback.</param>
        /// <returns>Result of asynch operation.</returns>
        public virtual IAsyncResult BeginTurnTo(ITurnToParameter parameter, AsyncCallback callback)
        {
            // Overload without caller state; it passes null as the state object.
            return BeginTurnTo(parameter, callback, null);
        }

        /// <summary>
        /// Begin method to start TurnTo process.
        /// </summary>
        /// <param name="settings">Settings with features.</param>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">State.</param>
        /// <returns>Result of asynch operation.</returns>
        public virtual IAsyncResult BeginTurnTo(TurnToSettings settings, AsyncCallback callback, object state)
        {
            // This resolves to the TurnToSettings overload of TurnTo, unlike the ITurnToParameter
            // Begin method above.
            return AsyncHelper.BeginMethod(TurnTo, settings, callback, state);
        }

        /// <summary>
        /// Begin method to start TurnTo process.
        /// </summary>
        /// <param name="settings">Settings with features.</param>
        /// <param name="callback">Async callback.</param>
        /// <returns>Result of asynch operation.</returns>
        public virtual IAsyncResult BeginTurnTo(TurnToSettings settings, AsyncCallback callback)
        {
            // Overload without caller state; it passes null as the state object.
            return BeginTurnTo(settings, callback, null);
        }

        /// <summary>
        /// End method to end turn to process.
        /// </summary>
        /// <param name="asyncResult">return value from call to BeginXxxxx</param>
        public virtual void EndTurnTo(IAsyncResult asyncResult)
        {
            // One End method serves both TurnTo overloads. Pass the IAsyncResult from whichever
            // BeginTurnTo started the operation.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begin method to cancel turn to process.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <param name="state">State.</param>
        /// <returns>Result of asynch operation.</returns>
        public virtual IAsyncResult BeginCancelTurnTo(AsyncCallback callback, object state)
        {
            // Cancellation runs through the same helper, so it is a separate asynchronous
            // operation from the turn it cancels.
            return AsyncHelper.BeginMethod(CancelTurnTo, callback, state);
        }

        /// <summary>
        /// Begin method to cancel turn to process.
        /// </summary>
        /// <param name="callback">Async callback.</param>
        /// <returns>Result of asynch operation.</returns>
        public virtual IAsyncResult BeginCancelTurnTo(AsyncCallback callback)
        {
            // Overload without caller state; it passes null as the state object.
            return BeginCancelTurnTo(callback, null);
        }

        /// <summary>
        /// End method to cancel turn to process.
        /// </summary>
        /// <param name="asyncResult">return value from call to BeginXxxxx</param>
        public virtual void EndCancelTurnTo(IAsyncResult asyncResult)
        {
            // Give this the IAsyncResult returned by BeginCancelTurnTo.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        #region ISsiServo members
        /// <summary>
        /// Event raised when TurnToState changes.
        /// </summary>
        public virtual event EventHandler<TurnToStateChangedEventArgs> TurnToStateChanged;

        /// <summary>
        /// Reports current turn to state.
        /// </summary>
        public virtual TurnToState TurnToState
        {
            get { return _currentState; }
            protected set
            {
                // The field is stored before the event is raised, so handlers that read
                // TurnToState see the new value.
                _currentState = value;
                // The event is raised on every assignment, even when the value is unchanged. It
                // runs synchronously on the thread that set the state.
                OnTurnToStateChanged(this, new TurnToStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Reports the interface type that driver must implement.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return InterfaceType.Servo; }
        }

        #endregion

        #region Private members
        /// <summary>
        /// Method to raise TurnToStateChanged event.
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="e">TurnToStateChangedEventArgs</param>
        private void OnTurnToStateChanged(object sender, TurnToStateChangedEventArgs e)
        {
            // The delegate is copied to a local so an unsubscribe between the null check and the
            // call cannot leave a null to invoke.
            var handler = TurnToStateChanged;
            if (handler != null) handler(sender, e);
        }
        #endregion
    }
}
