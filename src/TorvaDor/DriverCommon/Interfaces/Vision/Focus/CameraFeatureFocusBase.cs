/*
 * Serves as an abstract base for a camera's focus control. Derived drivers supply the synchronous
 * work: setting and reading the focus position, focusing to a distance, switching focus mode and
 * handling capture parameters. The base class wraps each focus operation in a Begin/End
 * asynchronous pair through AsyncHelper. It also stores the current mode and focus state and
 * raises FocusStateChanged whenever the state is assigned. Derived classes set the stepper range
 * bounds through protected setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Focus;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Focus
{
    /// <summary>
    /// Implementation of ICameraFeatureFocus interface - camera features are used to control individual
    /// settings of camera capture parameters.
    ///
    /// Base class for camera features with role Focus (ICameraFeatureFocus).  Example of such feature: manual lens focus control or automatic lens focus (autofocus).
    /// </summary>
    public abstract class CameraFeatureFocusBase : ICameraFeatureFocus
    {
        /// <summary>
        /// Starts as Idle; assign through CurrentFocusState rather than this field so that
        /// subscribers hear about the change.
        /// </summary>
        FocusState currentState = FocusState.Idle;

        /// <summary>
        /// Keeps the enum's default value until the FocusMode setter receives a different mode.
        /// </summary>
        FocusMode mode;

        public event EventHandler<FocusStateChangedEventArgs> FocusStateChanged;
        public event EventHandler<FocusChangedEventArgs> FocusChanged;
        public event EventHandler<FocusModeChangedEventArgs> FocusModeChanged;

      
        /// <summary>
        /// Both bounds stay zero until a derived class assigns them through the protected property
        /// setters.
        /// </summary>
        int minimalStepperPosition;

       
        int maximalStepperPosition;

       
        public virtual FocusState CurrentFocusState
        {
            get => currentState;
            // Raises FocusStateChanged on every assignment, even when the new state equals the old
            // one.
            protected set
            {
                currentState = value;
                FocusStateChanged?.Invoke(this, new FocusStateChangedEventArgs(currentState));
            }
        }

       
        public FocusMode FocusMode
        {
            get => mode;
            set
            {
                // Assigning the current mode again does nothing. ChangeFocusMode runs before the
                // field is updated, so if it throws, the stored mode keeps its old value.
                if (mode != value)
                {
                    ChangeFocusMode(value);
                    mode = value;
                }
            }
        }

        public abstract IEnumerable<FocusMode> ListSupportedFocusModes();

       
        public bool IsSupported(FocusMode focusMode)
        {
            // Asks the derived class for its list on every call and compares the entries with
            // default enum equality.
            return ListSupportedFocusModes().Contains(focusMode);
        }

        public abstract void SetFocus(int stepperPosition);

        public abstract int GetFocus();

       
        protected abstract void ChangeFocusMode(FocusMode mode);

      

        
        public int MinimalStepperPosition
        {
            get => minimalStepperPosition;
            protected set => minimalStepperPosition = value;
        }

       
        public int MaximalStepperPosition
        {
            get => maximalStepperPosition;
            protected set => maximalStepperPosition = value;
        }

        /// <summary>
        /// Runs SetFocus with the given position through AsyncHelper; pass the returned
        /// IAsyncResult to EndSetFocus to complete the call.
        /// </summary>
        public IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<int>(SetFocus, stepperPosition, callback, state);
        }

        public IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback)
        {
            // Same as the three-argument overload, with a null user state.
            return BeginSetFocus(stepperPosition, callback, null);
        }

        public void EndSetFocus(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }


        public IAsyncResult BeginGetFocus(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<int>(GetFocus, callback, state);
        }

        public IAsyncResult BeginGetFocus(AsyncCallback callback)
        {
            return BeginGetFocus(callback, null);
        }

        /// <summary>
        /// Completes a BeginGetFocus call and returns the stepper position that GetFocus produced.
        /// </summary>
        public int EndGetFocus(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<int>(asyncResult);
        }

        public abstract void FocusToDistance(double distance);

        /// <summary>
        /// Virtual, unlike the other Begin/End methods, so a derived class can replace the
        /// asynchronous path for distance focusing.
        /// </summary>
        public virtual IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<double>(FocusToDistance, distance, callback, state);
        }

        public virtual IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback)
        {
            return BeginFocusToDistance(distance, callback, null);
        }

        public virtual void EndFocusToDistance(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public abstract double GetCurrentFocusDistance();

        public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<double>(GetCurrentFocusDistance, callback, state);
        }

        public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback)
        {
            return BeginGetCurrentFocusDistance(callback, null);
        }

        /// <summary>
        /// Completes a BeginGetCurrentFocusDistance call and returns the distance that
        /// GetCurrentFocusDistance produced.
        /// </summary>
        public double EndGetCurrentFocusDistance(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<double>(asyncResult);
        }

        /// <summary>
        /// Fixed for every derived class, which marks this feature as the focus role.
        /// </summary>
        public CameraFeatureType FeatureType => CameraFeatureType.Focus;

        /// <summary>
        /// Works on capture parameter types and is separate from IsSupported(FocusMode), which
        /// checks the focus mode list.
        /// </summary>
        public abstract bool IsSupported(CaptureParameterType captureParameterType);

        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
    }
}
