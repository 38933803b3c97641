/*
 * Declares servo control of the instrument's turning: joystick motion by JoystickDirection and
 * JoystickSpeed, absolute turns by both angles or by one axis, a face flip, and reads of
 * ServoState and FaceState. ServoState changes are also delivered to registered callbacks. The
 * Angle alias binds that name to the Model.Raw type, whatever other namespaces are imported.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.InstrumentControl.Unit.Servo
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    public interface IServoUnitControl : IUnitControl, IDisposable
    {
        #region Properties

        ServoState ServoState { get; }

        FaceState FaceState { get; }

        #endregion

        #region Methods

        bool StartJoystick(JoystickDirection direction, JoystickSpeed speed);
        Task<bool> StartJoystickAsync(JoystickDirection direction, JoystickSpeed speed);

        bool StopJoystick();
        Task<bool> StopJoystickAsync();

        /// <summary>
        /// The TurnTo methods return void, unlike the bool-returning joystick calls, so no success
        /// value comes back from a turn.
        /// </summary>
        void TurnToAngles(Angle horizontalAngle, Angle verticalAngle);
        void TurnToAngles(Angles angles);

        void TurnToHorizontal(Angle horizontalAngle);
        void TurnToHorizontal(Angles angles);

        void TurnToVertical(Angle verticalAngle);
        void TurnToVertical(Angles angles);

        void FlipFace();

        bool HasJoystickFeature();

        /// <summary>
        /// TurnType members Angles, Horizontal and Vertical match by name the three TurnTo method
        /// pairs.
        /// </summary>
        bool IsSupported(TurnType turnType);
        IEnumerable<TurnType> ListSupportedTurnTypes();

        bool HasFaceFeature();

        #endregion

        #region Events

        void RegisterEvent(Action<ServoState> eventAction, bool doInitNotify = true);
        void UnregisterEvent(Action<ServoState> eventAction);

        #endregion
    }
}
