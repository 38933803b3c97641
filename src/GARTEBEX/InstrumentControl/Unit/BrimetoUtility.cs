/*
 * Translates between this program's own enums (buttons, camera resolution and type, lights,
 * frames, white balance, joystick and servo, scan density) and the matching TorvaDor interface
 * enums. Each Convert maps an app value to the interface value, and each Revert maps an interface
 * value back. Where both directions exist, the two switches are exact mirrors, so a round trip
 * returns the original value. Any value with no case throws ArgumentOutOfRangeException instead of
 * falling back to a default. The methods are static and keep no state, so call order does not
 * matter; overloads are chosen by argument type, and those declared with this can also be called
 * as extension methods.
 */
using System;
using CVision = GARTEBEX.InstrumentControl.Unit.Vision;
using ISVisionCamera = TorvaDor.Interfaces.Vision.Camera;
using ISVisionImage = TorvaDor.Interfaces.Vision.Image;
using IUtilityTypes = TorvaDor.Interfaces.Utilities.Types;
using JStick = TorvaDor.Interfaces.Joystick;
using LModel = GARTEBEX.InstrumentControl.Unit.Light;
using SDisplay = TorvaDor.Interfaces.Display;
using ServoModel = GARTEBEX.InstrumentControl.Unit.Servo;
using SServo = TorvaDor.Interfaces.Servo;
using SStatusLight = TorvaDor.Interfaces.StatusLight;
using STotalStation = TorvaDor.Interfaces.TotalStation;
namespace GARTEBEX.InstrumentControl.Unit
{
    /// <summary>
    /// Being internal and static, the class is reachable only inside this assembly and holds
    /// nothing but pure mapping functions.
    /// </summary>
    internal static class BrimetoUtility
    {
        #region "Input"

        /// <summary>
        /// Maps the five app buttons to SDisplay buttons of the same name; Revert below is its
        /// inverse, so adding a button means adding a case to both switches.
        /// </summary>
        public static SDisplay.ButtonType Convert(Input.ButtonType buttonType)
        {
            switch (buttonType)
            {
                case Input.ButtonType.Clear:
                    return SDisplay.ButtonType.Clear;

                case Input.ButtonType.Enter:
                    return SDisplay.ButtonType.Enter;

                case Input.ButtonType.F:
                    return SDisplay.ButtonType.F;

                case Input.ButtonType.C:
                    return SDisplay.ButtonType.C;
                case Input.ButtonType.NavMode:
                    return SDisplay.ButtonType.NavMode;
                default:
                    // Reached for any value outside the five cases, including an integer cast to
                    // the enum that has no named member.
                    throw new ArgumentOutOfRangeException("buttonType", "Invalid button type was specified.");
            }
        }

        /// <summary>
        /// Mirrors Convert above: SDisplay.ButtonType.Enter gives back Input.ButtonType.Enter, and
        /// any button type the app does not model throws.
        /// </summary>
        public static Input.ButtonType Revert(SDisplay.ButtonType buttonType)
        {
            switch (buttonType)
            {
                case SDisplay.ButtonType.Clear:
                    return Input.ButtonType.Clear;

                case SDisplay.ButtonType.Enter:
                    return Input.ButtonType.Enter;

                case SDisplay.ButtonType.F:
                    return Input.ButtonType.F;

                case SDisplay.ButtonType.C:
                    return Input.ButtonType.C;
                case SDisplay.ButtonType.NavMode:
                    return Input.ButtonType.NavMode;
                default:
                    throw new ArgumentOutOfRangeException("buttonType", "Invalid button type was specified.");
            }
        }
        #endregion

        #region "Vision"
        /// <summary>
        /// Maps each of the eleven app resolutions to the interface resolution with the identical
        /// name; no resolution is renamed, merged or dropped.
        /// </summary>
        public static ISVisionImage.Resolution Convert(CVision.ResolutionType resolution)
        {
            switch (resolution)
            {
                case CVision.ResolutionType.QQVGA160x120:
                    return ISVisionImage.Resolution.QQVGA160x120;
                case CVision.ResolutionType.QVGA320x240:
                    return ISVisionImage.Resolution.QVGA320x240;
                case CVision.ResolutionType.VGA640x480:
                    return ISVisionImage.Resolution.VGA640x480;
                case CVision.ResolutionType.WVGA16TH184x120:
                    return ISVisionImage.Resolution.WVGA16TH184x120;
                case CVision.ResolutionType.WVGA4TH376x240:
                    return ISVisionImage.Resolution.WVGA4TH376x240;
                case CVision.ResolutionType.WVGA752x480:
                    return ISVisionImage.Resolution.WVGA752x480;
                case CVision.ResolutionType.XGA16TH256x192:
                    return ISVisionImage.Resolution.XGA16TH256x192;
                case CVision.ResolutionType.XGA4TH512x384:
                    return ISVisionImage.Resolution.XGA4TH512x384;
                case CVision.ResolutionType.XGA1024x768:
                    return ISVisionImage.Resolution.XGA1024x768;
                case CVision.ResolutionType.QXGA2048x1536:
                    return ISVisionImage.Resolution.QXGA2048x1536;
                case CVision.ResolutionType.FiveMP2592x1944:
                    return ISVisionImage.Resolution.FiveMP2592x1944;
                default:
                    throw new ArgumentOutOfRangeException("resolution", "Invalid camera type was specified.");
            }
        }
        /// <summary>
        /// Uses a chain of == comparisons instead of a switch, but gives the same result: the first
        /// match returns the same-named app resolution, and only when all eleven comparisons fail
        /// does control reach the throw at the end.
        /// </summary>
        public static CVision.ResolutionType Revert(ISVisionImage.Resolution resolution)
        {
            if (resolution == ISVisionImage.Resolution.QQVGA160x120)
                return CVision.ResolutionType.QQVGA160x120;
            if (resolution == ISVisionImage.Resolution.QVGA320x240)
                return CVision.ResolutionType.QVGA320x240;
            if (resolution == ISVisionImage.Resolution.VGA640x480)
                return CVision.ResolutionType.VGA640x480;
            if (resolution == ISVisionImage.Resolution.WVGA16TH184x120)
                return CVision.ResolutionType.WVGA16TH184x120;
            if (resolution == ISVisionImage.Resolution.WVGA4TH376x240)
                return CVision.ResolutionType.WVGA4TH376x240;
            if (resolution == ISVisionImage.Resolution.WVGA752x480)
                return CVision.ResolutionType.WVGA752x480;
            if (resolution == ISVisionImage.Resolution.XGA16TH256x192)
                return CVision.ResolutionType.XGA16TH256x192;
            if (resolution == ISVisionImage.Resolution.XGA4TH512x384)
                return CVision.ResolutionType.XGA4TH512x384;
            if (resolution == ISVisionImage.Resolution.XGA1024x768)
                return CVision.ResolutionType.XGA1024x768;
            if (resolution == ISVisionImage.Resolution.QXGA2048x1536)
                return CVision.ResolutionType.QXGA2048x1536;
            if (resolution == ISVisionImage.Resolution.FiveMP2592x1944)
                return CVision.ResolutionType.FiveMP2592x1944;
            throw new ArgumentOutOfRangeException("resolution", "Invalid camera type was specified.");
        }

        /// <summary>
        /// The names do not line up one-to-one: RGB becomes NIR, Color becomes RGB,
        /// SecondaryOverview becomes Zoom and Zoom becomes RGBZoom; only Overview keeps its name.
        /// Callers must go by this table, not by matching names.
        /// </summary>
        public static ISVisionCamera.CameraInformation Convert(CVision.CameraType cameraType)
        {
            switch (cameraType)
            {
                case CVision.CameraType.RGB:
                    return ISVisionCamera.CameraInformation.NIR;
                case CVision.CameraType.Color:
                    return ISVisionCamera.CameraInformation.RGB;
                case CVision.CameraType.Overview:
                    return ISVisionCamera.CameraInformation.Overview;
                case CVision.CameraType.SecondaryOverview:
                    return ISVisionCamera.CameraInformation.Zoom;
                case CVision.CameraType.Zoom:
                    return ISVisionCamera.CameraInformation.RGBZoom;
                default:
                    throw new ArgumentOutOfRangeException("cameraType", "Invalid camera type was specified.");
            }
        }

        /// <summary>
        /// Undoes exactly the pairings in Convert above, so NIR returns CVision.CameraType.RGB and
        /// Zoom returns SecondaryOverview. Changing one pairing without the other breaks the round
        /// trip.
        /// </summary>
        public static CVision.CameraType Revert(ISVisionCamera.CameraInformation camInfo)
        {
            switch (camInfo)
            {
                case ISVisionCamera.CameraInformation.NIR:
                    return CVision.CameraType.RGB;
                case ISVisionCamera.CameraInformation.RGB:
                    return CVision.CameraType.Color;
                case ISVisionCamera.CameraInformation.Overview:
                    return CVision.CameraType.Overview;
                case ISVisionCamera.CameraInformation.Zoom:
                    return CVision.CameraType.SecondaryOverview;
                case ISVisionCamera.CameraInformation.RGBZoom:
                    return CVision.CameraType.Zoom;
                default:
                    throw new ArgumentOutOfRangeException("camInfo", "Invalid camera information was specified.");
            }
        }
        #endregion

        #region "Light"

        /// <summary>
        /// The app's On state is sent as Flashing, so this method never asks for a steady light.
        /// There is no Revert for track light state here.
        /// </summary>
        public static STotalStation.TrackLightState Convert(LModel.TrackLightState trackLightState)
        {
            switch (trackLightState)
            {
                case LModel.TrackLightState.On:
                    return STotalStation.TrackLightState.Flashing;
                case LModel.TrackLightState.Off:
                    return STotalStation.TrackLightState.Off;
                default:
                    throw new ArgumentOutOfRangeException("Invalid track light state was specified.");
            }
        }

        /// <summary>
        /// Accepts only WhiteLED, which becomes PanelPrecise; every other status light type throws.
        /// </summary>
        public static SStatusLight.StatusLightType Convert(LModel.StatusLightType statusLightType)
        {
            if (statusLightType == LModel.StatusLightType.WhiteLED)
                return SStatusLight.StatusLightType.PanelPrecise;
            throw new ArgumentOutOfRangeException("Invalid status light type was specified.");
        }

        /// <summary>
        /// Only these seven SDK states can be set from the app. Revert below accepts the same seven
        /// and throws on any other state the SDK reports.
        /// </summary>
        public static SStatusLight.StatusLightState Convert(LModel.StatusLightState statusLightState)
        {
            switch (statusLightState)
            {
                case LModel.StatusLightState.Off:
                    return SStatusLight.StatusLightState.Off;
                case LModel.StatusLightState.On:
                    return SStatusLight.StatusLightState.On;
                case LModel.StatusLightState.SlowFlash:
                    return SStatusLight.StatusLightState.SlowFlash;
                case LModel.StatusLightState.FastFlash:
                    return SStatusLight.StatusLightState.FastFlash;
                case LModel.StatusLightState.RedFixed:
                    return SStatusLight.StatusLightState.RedFixed;
                case LModel.StatusLightState.YellowFixed:
                    return SStatusLight.StatusLightState.YellowFixed;
                case LModel.StatusLightState.GreenFlashing:
                    return SStatusLight.StatusLightState.GreenFlashing;
                default:
                    throw new ArgumentOutOfRangeException("Invalid status light state was specified.");
            }
        }

        public static LModel.StatusLightState Revert(SStatusLight.StatusLightState statusLightState)
        {
            switch (statusLightState)
            {
                case SStatusLight.StatusLightState.Off:
                    return LModel.StatusLightState.Off;
                case SStatusLight.StatusLightState.On:
                    return LModel.StatusLightState.On;
                case SStatusLight.StatusLightState.SlowFlash:
                    return LModel.StatusLightState.SlowFlash;
                case SStatusLight.StatusLightState.FastFlash:
                    return LModel.StatusLightState.FastFlash;
                case SStatusLight.StatusLightState.RedFixed:
                    return LModel.StatusLightState.RedFixed;
                case SStatusLight.StatusLightState.YellowFixed:
                    return LModel.StatusLightState.YellowFixed;
                case SStatusLight.StatusLightState.GreenFlashing:
                    return LModel.StatusLightState.GreenFlashing;
                default:
                    throw new ArgumentOutOfRangeException("Invalid status light state was specified.");
            }
        }

        #endregion

        #region "Frame"

        /// <summary>
        /// Extension on the app frame type. FacingForward and FacingBack map one-to-one, while the
        /// remaining three cases share a single result.
        /// </summary>
        public static IUtilityTypes.FrameType Convert(this global::GARTEBEX.InstrumentControl.Unit.Frame.FrameType frameType)
        {
            switch (frameType)
            {
                case global::GARTEBEX.InstrumentControl.Unit.Frame.FrameType.FacingForward:
                    return IUtilityTypes.FrameType.FacingForward;
                case global::GARTEBEX.InstrumentControl.Unit.Frame.FrameType.FacingBack:
                    return IUtilityTypes.FrameType.FacingBack;
                case global::GARTEBEX.InstrumentControl.Unit.Frame.FrameType.PointingForward:
                // PointingForward, PointingBack and North all fall through to North, so the
                // original frame cannot be recovered from the result, and no Revert exists for
                // frames.
                case global::GARTEBEX.InstrumentControl.Unit.Frame.FrameType.PointingBack:
                case global::GARTEBEX.InstrumentControl.Unit.Frame.FrameType.North:
                    return IUtilityTypes.FrameType.North;
                default:
                    throw new ArgumentOutOfRangeException("Invalid frame type was specified.");
            }
        }

        #endregion

        #region "Whitebalance"

        /// <summary>
        /// Three values change name on the way: Customizable becomes Custom, Neon becomes
        /// Fluorescent and LightBulb becomes Incandescent; Auto and Cloudy keep theirs.
        /// </summary>
        public static ISVisionImage.WhiteBalanceType Convert(CVision.WhiteBalanceType whiteBalance)
        {
            switch (whiteBalance)
            {
                case CVision.WhiteBalanceType.Auto:
                    return ISVisionImage.WhiteBalanceType.Auto;
                case CVision.WhiteBalanceType.Customizable:
                    return ISVisionImage.WhiteBalanceType.Custom;
                case CVision.WhiteBalanceType.Cloudy:
                    return ISVisionImage.WhiteBalanceType.Cloudy;
                case CVision.WhiteBalanceType.Neon:
                    return ISVisionImage.WhiteBalanceType.Fluorescent;
                case CVision.WhiteBalanceType.LightBulb:
                    return ISVisionImage.WhiteBalanceType.Incandescent;
                default:
                    throw new ArgumentOutOfRangeException("Invalid white balance type was specified.");
            }
        }
        /// <summary>
        /// Exact inverse of Convert above, for example Incandescent gives back LightBulb, so the
        /// two switches must be edited together.
        /// </summary>
        public static CVision.WhiteBalanceType Revert(ISVisionImage.WhiteBalanceType whiteBalance)
        {
            switch (whiteBalance)
            {
                case ISVisionImage.WhiteBalanceType.Auto:
                    return CVision.WhiteBalanceType.Auto;
                case ISVisionImage.WhiteBalanceType.Custom:
                    return CVision.WhiteBalanceType.Customizable;
                case ISVisionImage.WhiteBalanceType.Cloudy:
                    return CVision.WhiteBalanceType.Cloudy;
                case ISVisionImage.WhiteBalanceType.Fluorescent:
                    return CVision.WhiteBalanceType.Neon;
                case ISVisionImage.WhiteBalanceType.Incandescent:
                    return CVision.WhiteBalanceType.LightBulb;
                default:
                    throw new ArgumentOutOfRangeException("Invalid white balance type was specified.");
            }
        }
        #endregion

        #region "Servo"

        /// <summary>
        /// Turns screen-style directions into compass presets: Left to West, Right to East, Up to
        /// North, Down to South.
        /// </summary>
        public static JStick.DirectionPreset Convert(this ServoModel.JoystickDirection direction)
        {
            switch (direction)
            {
                case ServoModel.JoystickDirection.Left:
                    return JStick.DirectionPreset.West;
                case ServoModel.JoystickDirection.Right:
                    return JStick.DirectionPreset.East;
                case ServoModel.JoystickDirection.Up:
                    return JStick.DirectionPreset.North;
                case ServoModel.JoystickDirection.Down:
                    return JStick.DirectionPreset.South;
                default:
                    throw new ArgumentOutOfRangeException("direction", "Invalid joystick direction was specified.");
            }
        }

        /// <summary>
        /// Maps a discrete joystick speed step to a numeric speed that tops out at half of
        /// maxSpeed, in five equal steps. For example, with maxSpeed 10: halved to 5, factor 1, so
        /// Low gives 1, Second 2, Third 3, Top 4 and OverTop 5.
        /// </summary>
        public static double Convert(this ServoModel.JoystickSpeed speed, double maxSpeed)
        {
            // The halving applies only to the local copy of the argument; the caller's value is
            // unchanged because doubles are passed by value.
            maxSpeed /= 2;

            // One fifth of the halved maximum, so Low through Top are one to four fifths of it.
            var factor = maxSpeed / 5.0;
            switch (speed)
            {
                case ServoModel.JoystickSpeed.Low:
                    return factor;
                case ServoModel.JoystickSpeed.Second:
                    return factor * 2;
                case ServoModel.JoystickSpeed.Third:
                    return factor * 3;
                case ServoModel.JoystickSpeed.Top:
                    return factor * 4;
                case ServoModel.JoystickSpeed.OverTop:
                    // Returning maxSpeed after the halving equals factor * 5, the fifth and
                    // highest step.
                    return maxSpeed;
                default:
                    throw new ArgumentOutOfRangeException("speed", "Invalid joystick speed was specified.");
            }
        }

        /// <summary>
        /// Chooses which axes a turn drives: Angles moves both horizontal and vertical, while
        /// Horizontal and Vertical move only their own axis.
        /// </summary>
        public static SServo.TurnToParameterType Convert(this ServoModel.TurnType turnType)
        {
            switch (turnType)
            {
                case ServoModel.TurnType.Angles:
                    return SServo.TurnToParameterType.HorizontalVertical;
                case ServoModel.TurnType.Horizontal:
                    return SServo.TurnToParameterType.HorizontalOnly;
                case ServoModel.TurnType.Vertical:
                    return SServo.TurnToParameterType.VerticalOnly;
                default:
                    throw new ArgumentOutOfRangeException("turnType", "Invalid turn type was specified.");
            }
        }
        #endregion

        #region "Scanner"
        /// <summary>
        /// Orders the four densities from coarsest to finest onto the presets Low, Normal, High and
        /// Maximum; there is no Revert for scan density here.
        /// </summary>
        public static TorvaDor.Interfaces.Scanner.PresetType Convert(this Scan.DensityType density)
        {
            switch (density)
            {
                case Scan.DensityType.Coarse:
                    return TorvaDor.Interfaces.Scanner.PresetType.Low;
                case Scan.DensityType.Standard:
                    return TorvaDor.Interfaces.Scanner.PresetType.Normal;
                case Scan.DensityType.Fine:
                    return TorvaDor.Interfaces.Scanner.PresetType.High;
                case Scan.DensityType.Superfine:
                    return TorvaDor.Interfaces.Scanner.PresetType.Maximum;
                default:
                    throw new ArgumentOutOfRangeException("density", "Invalid density type was specified.");
            }
        }
        #endregion
    }
}
