using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Calibration;
using System.Threading;
using System.Linq;

namespace TorvaDor.DriverCommon.Interfaces.Calibration
{
    /// <summary>
    /// Step lifecycle: None, Scheduled, ReadyToStart, then Cancelled or Running, then Finished. Run
    /// blocks its caller until Confirm or Cancel is called from another thread.
    /// </summary>
    public abstract class CalibrationStep : ICalibrationStep
    {
        private bool _confirmed = false;
        private bool _canceled = false;
        private Action _cancelAction = () => { };
        private EventHandler<CalibrationStateChangedEventArgs> _stateChanged;

        public virtual event EventHandler<CalibrationStateChangedEventArgs> StateChanged
        {
            // Lock-free add: retry until no other thread replaced the handler list between the
            // read and the swap.
            add
            {
                EventHandler<CalibrationStateChangedEventArgs> oldHandlers;
                EventHandler<CalibrationStateChangedEventArgs> currentHandlers;
                do
                {
                    oldHandlers = _stateChanged;
                    EventHandler<CalibrationStateChangedEventArgs> newHandlers = (EventHandler<CalibrationStateChangedEventArgs>)Delegate.Combine( oldHandlers, value );
                    currentHandlers = System.Threading.Interlocked.CompareExchange( ref _stateChanged, newHandlers, oldHandlers );
                } while ( !System.Object.ReferenceEquals( currentHandlers, oldHandlers ) );
            }
            remove
            {
                EventHandler<CalibrationStateChangedEventArgs> oldHandlers;
                EventHandler<CalibrationStateChangedEventArgs> currentHandlers;
                do
                {
                    oldHandlers = _stateChanged;
                    EventHandler<CalibrationStateChangedEventArgs> newHandlers = (EventHandler<CalibrationStateChangedEventArgs>)Delegate.Remove( oldHandlers, value );
                    currentHandlers = System.Threading.Interlocked.CompareExchange( ref _stateChanged, newHandlers, oldHandlers );
                } while ( !System.Object.ReferenceEquals( currentHandlers, oldHandlers ) );
            }
        }

        /// <summary>
        /// C'tor
        /// </summary>
        protected CalibrationStep( CalibrationStepType type )
        {
            Type = type;

            // reset state to the beginning
            Reset();
        }

        public void Reset()
        {
            _confirmed = false;
            _canceled = false;
            updateState( CalibrationState.None );
        }

        public virtual void Confirm()
        {
            _confirmed = true;
        }

        /// <summary>
        /// The cancel action only fires while the step is Scheduled or Running; in other states it
        /// only sets the flag.
        /// </summary>
        public virtual void Cancel()
        {
            // If backcall triggered cancel then fire external Cancel-Handler
            if ( State == CalibrationState.Scheduled || State == CalibrationState.Running )
            {
                _cancelAction();
            }

            // Set after the action so that Run sees the cancel only once the device reaction has
            // been triggered.
            _canceled = true;
        }

        /// <summary>
        /// A certain action or reaction of the calibration is to be performed when the step is cancelled (like stop device position filter).
        /// For automatic steps that only applies if the step is in 'running' state - in all other states there can
        /// not be any pending action to be done for cancelling the step.
        /// For cancelling manual steps there is no device-specific action. The implementing driver of the step may
        /// use this method to install his own implementation that the triggering frontend could call later.
        /// </summary>
        public void SetCancelAction( Action cancelAction )
        {
            _cancelAction = cancelAction;
        }

        public CalibrationState Run( IEnumerable<ICalibrationParameter> parameters )
        {
            // Update state bevore doing anything
            updateState( CalibrationState.Scheduled );

            // ReSharper disable PossibleMultipleEnumeration
            ICalibrationParameter[] parameterArray = parameters as ICalibrationParameter[];

            // Copies only when the input is not already an array, so Prepare and RunAction see the
            // same items without enumerating twice.
            if ( !( parameters is ICalibrationParameter[] ) )
            {
                parameterArray = parameters.ToArray();
            }

            Prepare( parameterArray );

            updateState( CalibrationState.ReadyToStart );

            // Wait for being confirmed or canceled
            while ( !_confirmed && !_canceled )
            {
                // Polls every 50 ms; with neither Confirm nor Cancel this loop never ends.
                Thread.Sleep( 50 );
            }

            if ( _canceled )
            {
                updateState( CalibrationState.Cancelled );
            }

            // Run step-function if confirmed
            if ( !_confirmed )
            {
                return State;
            }

            updateState( CalibrationState.Running );

            try
            {
                RunAction( parameterArray );
            }
            catch ( Exception )
            {
                // A failure after a cancel reports Cancelled; any other failure drops back to None
                // before the exception goes on.
                updateState( _canceled ? CalibrationState.Cancelled : CalibrationState.None );
                throw;
            }

            updateState( CalibrationState.Finished );
            // ReSharper restore PossibleMultipleEnumeration
            return State;
        }

        abstract protected void RunAction( IEnumerable<ICalibrationParameter> parameters );
        abstract protected void Prepare( IEnumerable<ICalibrationParameter> parameters );

        /// <summary>
        /// Returns false once cancelled so a long RunAction can stop early; calling it outside
        /// Running throws.
        /// </summary>
        public bool OnProgress( int progress )
        {
            if ( State != CalibrationState.Running )
            {
                throw new System.InvalidOperationException( "Progress only allowed in running state." );
            }

            if ( _stateChanged != null )
            {
                _stateChanged( this, new CalibrationStateChangedEventArgs( State, progress ) );
            }

            // Cancel? Then return false
            if ( _canceled )
            {
                return false;
            }

            return true;
        }

        private void updateState( CalibrationState state )
        {
            // Finished and Cancelled report 100 percent, every other state 0, e.g. Running starts
            // at 0.
            int percent = ( state == CalibrationState.Finished || state == CalibrationState.Cancelled ) ? 100 : 0;

            // update state before send message "towards inside"
            State = state;

            if ( _stateChanged != null )
            {
                _stateChanged( this, new CalibrationStateChangedEventArgs( state, percent ) );
            }
        }

        /// <summary>
        /// Lets a driver set a state from outside Run; it raises StateChanged like any normal
        /// change.
        /// </summary>
        public void InjectState( CalibrationState state )
        {
            updateState( state );
        }

        public virtual CalibrationState State { get; private set; }

        public CalibrationStepType Type { get; private set; }
    }
}
