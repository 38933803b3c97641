/*
 * Turns structured error reports from native code into managed exceptions from TorvaDor.Interfaces
 * and routes them by the reporting module's identifier. The static constructor of
 * SsiExceptionHelper builds one delegate per report shape, gives this module an identifier and an
 * exception setter, and only then registers the callbacks with native code. Each callback converts
 * the native int flags to bools, with nonzero meaning true, and passes the built exception with
 * the source module identifier to SetExceptionOfModule.
 */
using System;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public partial class TorvaDorCommonPINVOKE {
  public partial class SsiExceptionHelper {
    /// <summary>
    /// Type of the per-module setters stored in exceptionSetters, which receive an exception that
    /// is already built.
    /// </summary>
    public delegate void SsiExceptionSetDelegate(Exception exception);
    /// <summary>
    /// MonoNativeFunctionWrapper marks delegate types that wrap native function pointers, which
    /// Xamarin needs for such callbacks under ahead-of-time compilation.
    /// </summary>
    [ObjCRuntime.MonoNativeFunctionWrapper]
    public delegate void SsiExceptionDelegate(int sourceModuleIdentifier, string exceptionClass, string message, int errorCode);
    [ObjCRuntime.MonoNativeFunctionWrapper]
    public delegate void SsiGSMModemExceptionDelegate(int sourceModuleIdentifier, int isLinkDown, int isSimCardNotDetected, int isSimCardPinWrong, int isSimCardLocked);
    [ObjCRuntime.MonoNativeFunctionWrapper]
    public delegate void SsiInternetNotConnectedExceptionDelegate(int sourceModuleIdentifier);
    [ObjCRuntime.MonoNativeFunctionWrapper]
    public delegate void SsiGnssQualityRequirementForCalibrationExceptionDelegate(int sourceModuleIdentifier, int isInertialNavigationSystemDisabled, int isAntennaHeightInvalid, int isNumberOfSatellitesTooLow, int isSatelliteGeometryPoor, int isRTKNotIntialized, int isImuNotAligned, int isPrecisionPoor, int isTiltOutOfRange, int isSensorRotationIncomplete, int isPositionInstable, int errorCode);
    public delegate void SsiTiltCompensatorCalibrationExceptionDelegate(int sourceModuleIdentifier, int servoTurnFailed, int isTiltOutOfRange, int isTiltNotStable, int errorCode);
    public delegate void SsiInvalidCalibrationPositionExceptionDelegate(int sourceModuleIdentifier, double verticalAngle, double distance, int isVerticalAngleOutOfRange, int isDistanceOutOfRange, int isTargetTooSmall, int isTargetEnvironmentDisturbed, int isInternalAccuracyOutOfRange, int isInstrumentUnstable, int isInstrumentTooMuchTilted, int isLaserSignalTooWeak, int isStrongAmbientLightDetected, int errorCode);
    public delegate void SsiCalibrationResultExceptionDelegate(int sourceModuleIdentifier, int isNewCollimationErrorAboveLimit, int isNewTrunnionAxisErrorAboveLimit, int isNewCrossHairOffsetAboveLimit, int errorCode);
    /// <summary>
    /// MonoPInvokeCallback names the delegate type through which this static method is exposed to
    /// native code; any nonzero flag counts as true, so cardMissing = 2 still means the card is
    /// missing.
    /// </summary>
    [ObjCRuntime.MonoPInvokeCallback(typeof(SsiInternalStorageExceptionDelegate))]
    static void OnInternalStorageException(int sourceModuleIdentifier, int cardMissing, int cardReadonly, int fileSystemError, int cardFull) {
      SetExceptionOfModule(sourceModuleIdentifier,
        new global::TorvaDor.Interfaces.InternalStorageException(cardMissing != 0, cardReadonly != 0, fileSystemError != 0, cardFull != 0));
    }
    public delegate void SsiInternalStorageExceptionDelegate(int sourceModuleIdentifier, int cardMissing, int cardReadonly, int fileSystemError, int cardFull);
    [ObjCRuntime.MonoPInvokeCallback(typeof(SsiScanErrorExceptionDelegate))]
    static void OnScanErrorException(int sourceModuleIdentifier, string message, int instrumentMoved) {
      SetExceptionOfModule(sourceModuleIdentifier,
        new global::TorvaDor.Interfaces.ScanErrorException(message, instrumentMoved != 0));
    }
    public delegate void SsiScanErrorExceptionDelegate(int sourceModuleIdentifier, string message, int instrumentMoved);

    // Constructor registering exception callbacks
    static SsiExceptionHelper() {
      // The callback delegates and the setter dictionary are created first; holding the delegates
      // in static members keeps them reachable while native code holds pointers to them.
      exceptionCallback = new SsiExceptionDelegate(OnSsiException);
      exceptionSetters = new System.Collections.Generic.Dictionary<int, SsiExceptionSetDelegate>();
      gsmModemExceptionCallback = new SsiGSMModemExceptionDelegate(OnGSMModemException);
      internetNotConnectedExceptionCallback = new SsiInternetNotConnectedExceptionDelegate(OnInternetNotConnectedException);
      gnssQualityRequirementForCalibrationExceptionCallback = new SsiGnssQualityRequirementForCalibrationExceptionDelegate(OnGnssQualityRequirementForCalibrationException);
      tiltCompensatorCalibrationExceptionCallback = new SsiTiltCompensatorCalibrationExceptionDelegate(OnTiltCompensatorCalibrationException);
      invalidCalibrationPositionExceptionCallback = new SsiInvalidCalibrationPositionExceptionDelegate(OnInvalidCalibrationPositionException);
      calibrationResultExceptionCallback = new SsiCalibrationResultExceptionDelegate(OnCalibrationResultException);
      internalStorageExceptionCallback = new SsiInternalStorageExceptionDelegate(OnInternalStorageException);
      scanErrorExceptionCallback = new SsiScanErrorExceptionDelegate(OnScanErrorException);
      // The module identifier is the hash code of this object, read twice; the default hash of one
      // object stays the same, so the identifier set here equals the key of the setter added on
      // the next line.
      moduleIdentity = new object();
      SetModuleTypeIdentifier(moduleIdentity.GetHashCode());
      // The setter and identifier are in place before any callback is registered below, so this
      // module's setter is already added by the time native code can invoke a callback.
      AddExceptionSetter(moduleIdentity.GetHashCode(), new SsiExceptionSetDelegate(TorvaDorCommonPINVOKE.SWIGPendingException.Set));
      SsiExceptionRegisterCallback(exceptionCallback);
      SsiGSMModemExceptionRegisterCallback(gsmModemExceptionCallback);
      SsiGnssQualityRequirementForCalibrationExceptionRegisterCallback(gnssQualityRequirementForCalibrationExceptionCallback);
      SsiInternetNotConnectedExceptionRegisterCallback(internetNotConnectedExceptionCallback);
      SsiTiltCompensatorCalibrationExceptionRegisterCallback(tiltCompensatorCalibrationExceptionCallback);
      SsiInvalidCalibrationPositionExceptionRegisterCallback(invalidCalibrationPositionExceptionCallback);
      SsiCalibrationResultExceptionRegisterCallback(calibrationResultExceptionCallback);
      SsiInternalStorageExceptionRegisterCallback(internalStorageExceptionCallback);
      SsiScanErrorExceptionRegisterCallback(scanErrorExceptionCallback);
    }

    /// <summary>
    /// Instances hold no state; creating one only forces the static constructor, and with it the
    /// callback registration, to run.
    /// </summary>
    public SsiExceptionHelper() {
    }
  }
}

}
