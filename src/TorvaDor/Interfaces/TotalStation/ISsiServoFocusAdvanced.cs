using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced;

namespace TorvaDor.Interfaces.TotalStation
{
    /// <summary>
    /// Servo focus driven by typed parameters (distance, position steps, focus mode).
    /// </summary>
    public interface ISsiServoFocusAdvanced : ISsiInterface
    {
        event EventHandler<ServoFocusStateChangedEventArgs> ServoFocusStateChanged;
        event EventHandler<ServoFocusChangedEventArgs> ServoFocusChanged;
        ServoFocusState ServoFocusState { get; }
        IEnumerable<ServoFocusParameterType> ListSupportedParameterTypes();
        bool IsSupported(ServoFocusParameterType servoFocusParameterType);
        IServoFocusAdvancedParameter CreateParameter(ServoFocusParameterType servoFocusParameterType);
        IServoFocusAdvancedParameter GetParameter(ServoFocusParameterType parameter);
        void SetParameter(IServoFocusAdvancedParameter parameter);
        IAsyncResult BeginGetParameter(ServoFocusParameterType parameter, AsyncCallback callback, object state);
        IAsyncResult BeginGetParameter(ServoFocusParameterType parameter, AsyncCallback callback);
        IServoFocusAdvancedParameter EndGetParameter(IAsyncResult asyncResult);
        IAsyncResult BeginSetParameter(IServoFocusAdvancedParameter parameter, AsyncCallback callback, object state);
        IAsyncResult BeginSetParameter(IServoFocusAdvancedParameter parameter, AsyncCallback callback);
        void EndSetParameter(IAsyncResult asyncResult);
    }
}
