using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Vision.Focus;

namespace TorvaDor.Interfaces.Vision.Camera
{
    /// <summary>
    /// Focuses the camera, by stepper position or by distance.
    /// </summary>
    public interface ICameraFeatureFocus : ICameraFeature
    {
        event EventHandler<FocusStateChangedEventArgs> FocusStateChanged;
        event EventHandler<FocusChangedEventArgs> FocusChanged;
        event EventHandler<FocusModeChangedEventArgs> FocusModeChanged;

        FocusState CurrentFocusState { get; }
        FocusMode FocusMode { get; set; }
        IEnumerable<FocusMode> ListSupportedFocusModes();
        bool IsSupported(FocusMode focusMode);

        int MinimalStepperPosition { get; }
        int MaximalStepperPosition { get; }

        void SetFocus(int stepperPosition);
        IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback, object state);
        IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback);
        void EndSetFocus(IAsyncResult asyncResult);

        int GetFocus();
        IAsyncResult BeginGetFocus(AsyncCallback callback, object state);
        IAsyncResult BeginGetFocus(AsyncCallback callback);
        int EndGetFocus(IAsyncResult asyncResult);

        double GetCurrentFocusDistance();
        IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback, object state);
        IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback);
        double EndGetCurrentFocusDistance(IAsyncResult asyncResult);

        void FocusToDistance(double distance);
        IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback, object state);
        IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback);
        void EndFocusToDistance(IAsyncResult asyncResult);
    }
}
