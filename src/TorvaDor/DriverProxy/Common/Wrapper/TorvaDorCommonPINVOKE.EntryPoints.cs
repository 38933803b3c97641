using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public partial class TorvaDorCommonPINVOKE {
  private const string DllName = "TorvaDor.CSWrapped.Common.dll";

  /// <summary>
  /// Creating the helper runs its static constructor, which registers the exception callbacks with
  /// the native library before the first call into it.
  /// </summary>
  protected static SsiExceptionHelper ssiExceptionHelper = new SsiExceptionHelper();

  /// <summary>
  /// A byte buffer handed over by native code: a pointer to the first byte and the byte count.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct ArrayAndSizeBundle {
    public IntPtr _array;
    public nuint _size;
  }

  /// <summary>
  /// Holds the exception a native call raised until the wrapper that made the call throws it.
  /// </summary>
  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException = null;
    private static int numExceptionsPending = 0;
    private static object exceptionsLock = new object();

    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock (exceptionsLock) {
        numExceptionsPending++;
      }
    }

    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock (exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }

  public partial class SsiExceptionHelper {
    static SsiExceptionDelegate exceptionCallback;
    /// <summary>
    /// The exception setter of each module, keyed by the identifier the module registered natively.
    /// </summary>
    static Dictionary<int, SsiExceptionSetDelegate> exceptionSetters;
    static SsiGSMModemExceptionDelegate gsmModemExceptionCallback;
    static SsiInternetNotConnectedExceptionDelegate internetNotConnectedExceptionCallback;
    static SsiGnssQualityRequirementForCalibrationExceptionDelegate gnssQualityRequirementForCalibrationExceptionCallback;
    static SsiTiltCompensatorCalibrationExceptionDelegate tiltCompensatorCalibrationExceptionCallback;
    static SsiInvalidCalibrationPositionExceptionDelegate invalidCalibrationPositionExceptionCallback;
    static SsiCalibrationResultExceptionDelegate calibrationResultExceptionCallback;
    static SsiInternalStorageExceptionDelegate internalStorageExceptionCallback;
    static SsiScanErrorExceptionDelegate scanErrorExceptionCallback;
    static object moduleIdentity;

    /// <summary>
    /// Lets a module receive the exceptions native code raises for it.
    /// </summary>
    public static void AddExceptionSetter(int sourceModuleIdentifier, SsiExceptionSetDelegate setter) {
      lock (exceptionSetters) {
        exceptionSetters[sourceModuleIdentifier] = setter;
      }
    }

    /// <summary>
    /// Hands the exception to the module whose call raised it.
    /// </summary>
    static void SetExceptionOfModule(int sourceModuleIdentifier, Exception exception) {
      SsiExceptionSetDelegate setter;
      lock (exceptionSetters) {
        setter = exceptionSetters[sourceModuleIdentifier];
      }
      setter(exception);
    }

    /// <summary>
    /// exceptionClass names the managed exception class; an unknown name, or a class that cannot
    /// be built from a message, gives an SsiException.
    /// </summary>
    [ObjCRuntime.MonoPInvokeCallback(typeof(SsiExceptionDelegate))]
    static void OnSsiException(int sourceModuleIdentifier, string exceptionClass, string message, int errorCode) {
      Exception exception = null;
      Type type = null;
      foreach (Type candidate in typeof(global::TorvaDor.SsiException).Assembly.GetTypes()) {
        if (candidate.Name == exceptionClass && typeof(global::TorvaDor.SsiException).IsAssignableFrom(candidate)) {
          type = candidate;
          break;
        }
      }
      if (type != null) {
        if (type.GetConstructor(new Type[] { typeof(string), typeof(int) }) != null)
          exception = (Exception)Activator.CreateInstance(type, message, errorCode);
        else if (type.GetConstructor(new Type[] { typeof(string) }) != null)
          exception = (Exception)Activator.CreateInstance(type, message);
      }
      SetExceptionOfModule(sourceModuleIdentifier, exception ?? new global::TorvaDor.SsiException(message, errorCode));
    }

    [ObjCRuntime.MonoPInvokeCallback(typeof(SsiGSMModemExceptionDelegate))]
    static void OnGSMModemException(int sourceModuleIdentifier, int isLinkDown, int isSimCardNotDetected, int isSimCardPinWrong, int isSimCardLocked) {
      SetExceptionOfModule(sourceModuleIdentifier, new global::TorvaDor.Connection.ConnectionException(
        "GSM modem: link down " + (isLinkDown != 0) + ", SIM card not detected " + (isSimCardNotDetected != 0) +
        ", SIM card PIN wrong " + (isSimCardPinWrong != 0) + ", SIM card locked " + (isSimCardLocked != 0), 0));
    }

    [ObjCRuntime.MonoPInvokeCallback(typeof(SsiInternetNotConnectedExceptionDelegate))]
    static void OnInternetNotConnectedException(int sourceModuleIdentifier) {
      SetExceptionOfModule(sourceModuleIdentifier, new global::TorvaDor.Connection.ConnectionException("Internet not connected", 0));
    }

    [ObjCRuntime.MonoPInvokeCallback(typeof(SsiGnssQualityRequirementForCalibrationExceptionDelegate))]
    static void OnGnssQualityRequirementForCalibrationException(int sourceModuleIdentifier, int isInertialNavigationSystemDisabled, int isAntennaHeightInvalid, int isNumberOfSatellitesTooLow, int isSatelliteGeometryPoor, int isRTKNotIntialized, int isImuNotAligned, int isPrecisionPoor, int isTiltOutOfRange, int isSensorRotationIncomplete, int isPositionInstable, int errorCode) {
      SetExceptionOfModule(sourceModuleIdentifier, new global::TorvaDor.Interfaces.Calibration.CalibrationException(
        "GNSS quality requirement for calibration: inertial navigation disabled " + (isInertialNavigationSystemDisabled != 0) +
        ", antenna height invalid " + (isAntennaHeightInvalid != 0) + ", too few satellites " + (isNumberOfSatellitesTooLow != 0) +
        ", poor satellite geometry " + (isSatelliteGeometryPoor != 0) + ", RTK not initialized " + (isRTKNotIntialized != 0) +
        ", IMU not aligned " + (isImuNotAligned != 0) + ", poor precision " + (isPrecisionPoor != 0) +
        ", tilt out of range " + (isTiltOutOfRange != 0) + ", sensor rotation incomplete " + (isSensorRotationIncomplete != 0) +
        ", position instable " + (isPositionInstable != 0), errorCode));
    }

    [ObjCRuntime.MonoPInvokeCallback(typeof(SsiTiltCompensatorCalibrationExceptionDelegate))]
    static void OnTiltCompensatorCalibrationException(int sourceModuleIdentifier, int servoTurnFailed, int isTiltOutOfRange, int isTiltNotStable, int errorCode) {
      SetExceptionOfModule(sourceModuleIdentifier, new global::TorvaDor.Interfaces.Calibration.CalibrationException(
        "Tilt compensator calibration: servo turn failed " + (servoTurnFailed != 0) + ", tilt out of range " + (isTiltOutOfRange != 0) +
        ", tilt not stable " + (isTiltNotStable != 0), errorCode));
    }

    [ObjCRuntime.MonoPInvokeCallback(typeof(SsiInvalidCalibrationPositionExceptionDelegate))]
    static void OnInvalidCalibrationPositionException(int sourceModuleIdentifier, double verticalAngle, double distance, int isVerticalAngleOutOfRange, int isDistanceOutOfRange, int isTargetTooSmall, int isTargetEnvironmentDisturbed, int isInternalAccuracyOutOfRange, int isInstrumentUnstable, int isInstrumentTooMuchTilted, int isLaserSignalTooWeak, int isStrongAmbientLightDetected, int errorCode) {
      SetExceptionOfModule(sourceModuleIdentifier, new global::TorvaDor.Interfaces.Calibration.CalibrationException(
        "Invalid calibration position: vertical angle " + verticalAngle + ", distance " + distance +
        ", vertical angle out of range " + (isVerticalAngleOutOfRange != 0) + ", distance out of range " + (isDistanceOutOfRange != 0) +
        ", target too small " + (isTargetTooSmall != 0) + ", target environment disturbed " + (isTargetEnvironmentDisturbed != 0) +
        ", internal accuracy out of range " + (isInternalAccuracyOutOfRange != 0) + ", instrument unstable " + (isInstrumentUnstable != 0) +
        ", instrument too much tilted " + (isInstrumentTooMuchTilted != 0) + ", laser signal too weak " + (isLaserSignalTooWeak != 0) +
        ", strong ambient light " + (isStrongAmbientLightDetected != 0), errorCode));
    }

    [ObjCRuntime.MonoPInvokeCallback(typeof(SsiCalibrationResultExceptionDelegate))]
    static void OnCalibrationResultException(int sourceModuleIdentifier, int isNewCollimationErrorAboveLimit, int isNewTrunnionAxisErrorAboveLimit, int isNewCrossHairOffsetAboveLimit, int errorCode) {
      SetExceptionOfModule(sourceModuleIdentifier, new global::TorvaDor.Interfaces.Calibration.CalibrationException(
        "Calibration result: collimation error above limit " + (isNewCollimationErrorAboveLimit != 0) +
        ", trunnion axis error above limit " + (isNewTrunnionAxisErrorAboveLimit != 0) +
        ", cross hair offset above limit " + (isNewCrossHairOffsetAboveLimit != 0), errorCode));
    }

    [DllImport(DllName, EntryPoint = "CSharp_SetModuleTypeIdentifier")]
    public static extern void SetModuleTypeIdentifier(int identifier);

    [DllImport(DllName, EntryPoint = "CSharp_SsiExceptionRegisterCallback")]
    public static extern void SsiExceptionRegisterCallback(SsiExceptionDelegate callback);

    [DllImport(DllName, EntryPoint = "CSharp_SsiGSMModemExceptionRegisterCallback")]
    public static extern void SsiGSMModemExceptionRegisterCallback(SsiGSMModemExceptionDelegate callback);

    [DllImport(DllName, EntryPoint = "CSharp_SsiGnssQualityRequirementForCalibrationExceptionRegisterCallback")]
    public static extern void SsiGnssQualityRequirementForCalibrationExceptionRegisterCallback(SsiGnssQualityRequirementForCalibrationExceptionDelegate callback);

    [DllImport(DllName, EntryPoint = "CSharp_SsiInternetNotConnectedExceptionRegisterCallback")]
    public static extern void SsiInternetNotConnectedExceptionRegisterCallback(SsiInternetNotConnectedExceptionDelegate callback);

    [DllImport(DllName, EntryPoint = "CSharp_SsiTiltCompensatorCalibrationExceptionRegisterCallback")]
    public static extern void SsiTiltCompensatorCalibrationExceptionRegisterCallback(SsiTiltCompensatorCalibrationExceptionDelegate callback);

    [DllImport(DllName, EntryPoint = "CSharp_SsiInvalidCalibrationPositionExceptionRegisterCallback")]
    public static extern void SsiInvalidCalibrationPositionExceptionRegisterCallback(SsiInvalidCalibrationPositionExceptionDelegate callback);

    [DllImport(DllName, EntryPoint = "CSharp_SsiCalibrationResultExceptionRegisterCallback")]
    public static extern void SsiCalibrationResultExceptionRegisterCallback(SsiCalibrationResultExceptionDelegate callback);

    [DllImport(DllName, EntryPoint = "CSharp_SsiInternalStorageExceptionRegisterCallback")]
    public static extern void SsiInternalStorageExceptionRegisterCallback(SsiInternalStorageExceptionDelegate callback);

    [DllImport(DllName, EntryPoint = "CSharp_SsiScanErrorExceptionRegisterCallback")]
    public static extern void SsiScanErrorExceptionRegisterCallback(SsiScanErrorExceptionDelegate callback);
  }

  // Native entry points
  [DllImport(DllName, EntryPoint = "CSharp_CalibrationContainerVector_getitem")]
  public static extern IntPtr CalibrationContainerVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_CalibrationContainerVector_size")]
  public static extern uint CalibrationContainerVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_CalibrationParameterTypeVector_getitem")]
  public static extern int CalibrationParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_CalibrationParameterTypeVector_size")]
  public static extern uint CalibrationParameterTypeVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_CalibrationProgressProxy_getProgress")]
  public static extern int CalibrationProgressProxy_getProgress(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_CalibrationRequirementTypeVector_getitem")]
  public static extern int CalibrationRequirementTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_CalibrationRequirementTypeVector_size")]
  public static extern uint CalibrationRequirementTypeVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_CalibrationStateChangedEventProxy_getState")]
  public static extern int CalibrationStateChangedEventProxy_getState(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_CalibrationStepChangedEventProxy_getStep")]
  public static extern IntPtr CalibrationStepChangedEventProxy_getStep(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_CalibrationTypeEventProxy_getCalibrationType")]
  public static extern int CalibrationTypeEventProxy_getCalibrationType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_Cartesian2DPointProxy_SWIGUpcast")]
  public static extern IntPtr Cartesian2DPointProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_Cartesian2DPointProxy_getX")]
  public static extern double Cartesian2DPointProxy_getX(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_Cartesian2DPointProxy_getY")]
  public static extern double Cartesian2DPointProxy_getY(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_Cartesian2DPointProxy_setX")]
  public static extern void Cartesian2DPointProxy_setX(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_Cartesian2DPointProxy_setY")]
  public static extern void Cartesian2DPointProxy_setY(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_Cartesian3DPointProxy_SWIGUpcast")]
  public static extern IntPtr Cartesian3DPointProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_Cartesian3DPointProxy_getZ")]
  public static extern double Cartesian3DPointProxy_getZ(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_Cartesian3DPointProxy_setZ")]
  public static extern void Cartesian3DPointProxy_setZ(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelRestrictionProxy_getChannel")]
  public static extern int ChannelRestrictionProxy_getChannel(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelRestrictionProxy_getFrequency")]
  public static extern int ChannelRestrictionProxy_getFrequency(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelRestrictionProxy_isDfs600Required")]
  public static extern bool ChannelRestrictionProxy_isDfs600Required(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelRestrictionProxy_isDfs60Required")]
  public static extern bool ChannelRestrictionProxy_isDfs60Required(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelRestrictionProxy_isIndoorOnly")]
  public static extern bool ChannelRestrictionProxy_isIndoorOnly(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelRestrictionProxy_setChannel")]
  public static extern void ChannelRestrictionProxy_setChannel(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelRestrictionProxy_setFrequency")]
  public static extern void ChannelRestrictionProxy_setFrequency(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelRestrictionProxy_setIsDfs600Required")]
  public static extern void ChannelRestrictionProxy_setIsDfs600Required(HandleRef jarg1, bool jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelRestrictionProxy_setIsDfs60Required")]
  public static extern void ChannelRestrictionProxy_setIsDfs60Required(HandleRef jarg1, bool jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelRestrictionProxy_setIsIndoorOnly")]
  public static extern void ChannelRestrictionProxy_setIsIndoorOnly(HandleRef jarg1, bool jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelRestrictionVector_getitem")]
  public static extern IntPtr ChannelRestrictionVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelRestrictionVector_size")]
  public static extern uint ChannelRestrictionVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelVector_getitem")]
  public static extern int ChannelVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ChannelVector_size")]
  public static extern uint ChannelVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ConnectionParameterTypeVector_getitem")]
  public static extern int ConnectionParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ConnectionParameterTypeVector_size")]
  public static extern uint ConnectionParameterTypeVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ConnectionSettingsProxy_getConnectionParameter")]
  public static extern IntPtr ConnectionSettingsProxy_getConnectionParameter(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ConnectionSettingsProxy_getConnectionParameters")]
  public static extern IntPtr ConnectionSettingsProxy_getConnectionParameters(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ConnectionSettingsProxy_getConnectionType")]
  public static extern int ConnectionSettingsProxy_getConnectionType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ConnectionSettingsProxy_hasConnectionParameter")]
  public static extern bool ConnectionSettingsProxy_hasConnectionParameter(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ConnectionTypeVector_getitem")]
  public static extern int ConnectionTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ConnectionTypeVector_size")]
  public static extern uint ConnectionTypeVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_CorrectionValueTypeVector_getitem")]
  public static extern int CorrectionValueTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_CorrectionValueTypeVector_size")]
  public static extern uint CorrectionValueTypeVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_CountryCodeVector_getitem")]
  public static extern int CountryCodeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_CountryCodeVector_size")]
  public static extern uint CountryCodeVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_DisconnectModeVector_getitem")]
  public static extern int DisconnectModeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_DisconnectModeVector_size")]
  public static extern uint DisconnectModeVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_EncryptionTypeVector_getitem")]
  public static extern int EncryptionTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_EncryptionTypeVector_size")]
  public static extern uint EncryptionTypeVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_FileListContainerProxy_add")]
  public static extern void FileListContainerProxy_add(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_FileListContainerProxy_at")]
  public static extern IntPtr FileListContainerProxy_at(HandleRef jarg1, uint jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_FileListContainerProxy_clear")]
  public static extern void FileListContainerProxy_clear(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_FileListContainerProxy_getFolder")]
  public static extern IntPtr FileListContainerProxy_getFolder(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_FileListContainerProxy_hasFolder")]
  public static extern bool FileListContainerProxy_hasFolder(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_FileListContainerProxy_size")]
  public static extern uint FileListContainerProxy_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_FileSystemInformationProxy_getAvailableFreeSpace")]
  public static extern ulong FileSystemInformationProxy_getAvailableFreeSpace(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_FileSystemInformationProxy_getPermission")]
  public static extern int FileSystemInformationProxy_getPermission(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_FileSystemInformationProxy_getTotalSize")]
  public static extern ulong FileSystemInformationProxy_getTotalSize(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_FileSystemInformationProxy_setAvailableFreeSpace")]
  public static extern void FileSystemInformationProxy_setAvailableFreeSpace(HandleRef jarg1, ulong jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_FileSystemInformationProxy_setPermission")]
  public static extern void FileSystemInformationProxy_setPermission(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_FileSystemInformationProxy_setTotalSize")]
  public static extern void FileSystemInformationProxy_setTotalSize(HandleRef jarg1, ulong jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_HaVaAnglesProxy_getHorizontalAngle")]
  public static extern double HaVaAnglesProxy_getHorizontalAngle(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_HaVaAnglesProxy_getVerticalAngle")]
  public static extern double HaVaAnglesProxy_getVerticalAngle(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_HaVaAnglesVector_Add")]
  public static extern void HaVaAnglesVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_HaVaAnglesVector_getitem")]
  public static extern IntPtr HaVaAnglesVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_HaVaAnglesVector_size")]
  public static extern uint HaVaAnglesVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_I2DPointProxy_getCartesian2DPoint")]
  public static extern IntPtr I2DPointProxy_getCartesian2DPoint(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_I2DPointProxy_getColor")]
  public static extern IntPtr I2DPointProxy_getColor(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_I2DPointProxy_getLuminance")]
  public static extern IntPtr I2DPointProxy_getLuminance(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_I3DPointProxy_SWIGUpcast")]
  public static extern IntPtr I3DPointProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_I3DPointProxy_getCartesian3DPoint")]
  public static extern IntPtr I3DPointProxy_getCartesian3DPoint(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_I3DPointProxy_getSpherical3DPoint")]
  public static extern IntPtr I3DPointProxy_getSpherical3DPoint(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IActiveCalibrationChangedListenerProxy_activeCalibrationTypeChanged")]
  public static extern void IActiveCalibrationChangedListenerProxy_activeCalibrationTypeChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IActiveCalibrationChangedListenerProxy_director_connect")]
  public static extern void IActiveCalibrationChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.IActiveCalibrationChangedListenerProxy.SwigDelegateIActiveCalibrationChangedListenerProxy_0 jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IApplicationLicenseProxy_director_connect")]
  public static extern void IApplicationLicenseProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.IApplicationLicenseProxy.SwigDelegateIApplicationLicenseProxy_0 jarg2, global::TorvaDor.DriverProxy.Common.Wrapper.IApplicationLicenseProxy.SwigDelegateIApplicationLicenseProxy_1 jarg3, global::TorvaDor.DriverProxy.Common.Wrapper.IApplicationLicenseProxy.SwigDelegateIApplicationLicenseProxy_2 jarg4, global::TorvaDor.DriverProxy.Common.Wrapper.IApplicationLicenseProxy.SwigDelegateIApplicationLicenseProxy_3 jarg5);

  [DllImport(DllName, EntryPoint = "CSharp_IApplicationLicenseProxy_getApplicationId")]
  public static extern string IApplicationLicenseProxy_getApplicationId(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IApplicationLicenseProxy_getHostSerialNumber")]
  public static extern string IApplicationLicenseProxy_getHostSerialNumber(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IApplicationLicenseProxy_getLicenseType")]
  public static extern int IApplicationLicenseProxy_getLicenseType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IApplicationLicenseProxy_isSensorDriverAllowed")]
  public static extern bool IApplicationLicenseProxy_isSensorDriverAllowed(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IApplicationLicenseV2Proxy_SWIGUpcast")]
  public static extern IntPtr IApplicationLicenseV2Proxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IApplicationLicenseV2Proxy_addLicenseFileChangedNotificationCallback")]
  public static extern void IApplicationLicenseV2Proxy_addLicenseFileChangedNotificationCallback(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IApplicationLicenseV2Proxy_director_connect")]
  public static extern void IApplicationLicenseV2Proxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.IApplicationLicenseV2Proxy.SwigDelegateIApplicationLicenseV2Proxy_0 jarg2, global::TorvaDor.DriverProxy.Common.Wrapper.IApplicationLicenseV2Proxy.SwigDelegateIApplicationLicenseV2Proxy_1 jarg3, global::TorvaDor.DriverProxy.Common.Wrapper.IApplicationLicenseV2Proxy.SwigDelegateIApplicationLicenseV2Proxy_2 jarg4, global::TorvaDor.DriverProxy.Common.Wrapper.IApplicationLicenseV2Proxy.SwigDelegateIApplicationLicenseV2Proxy_3 jarg5, global::TorvaDor.DriverProxy.Common.Wrapper.IApplicationLicenseV2Proxy.SwigDelegateIApplicationLicenseV2Proxy_4 jarg6, global::TorvaDor.DriverProxy.Common.Wrapper.IApplicationLicenseV2Proxy.SwigDelegateIApplicationLicenseV2Proxy_5 jarg7, global::TorvaDor.DriverProxy.Common.Wrapper.IApplicationLicenseV2Proxy.SwigDelegateIApplicationLicenseV2Proxy_6 jarg8, global::TorvaDor.DriverProxy.Common.Wrapper.IApplicationLicenseV2Proxy.SwigDelegateIApplicationLicenseV2Proxy_7 jarg9);

  [DllImport(DllName, EntryPoint = "CSharp_IApplicationLicenseV2Proxy_getBrimetoId")]
  public static extern string IApplicationLicenseV2Proxy_getBrimetoId(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IApplicationLicenseV2Proxy_getEncryptedLicense")]
  public static extern string IApplicationLicenseV2Proxy_getEncryptedLicense(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IApplicationLicenseV2Proxy_removeLicenseFileChangedNotificationCallback")]
  public static extern void IApplicationLicenseV2Proxy_removeLicenseFileChangedNotificationCallback(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IBatteryProxy_SWIGUpcast")]
  public static extern IntPtr IBatteryProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBatteryProxy_getBatteryChargingState")]
  public static extern int IBatteryProxy_getBatteryChargingState(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBatteryProxy_getBatteryState")]
  public static extern int IBatteryProxy_getBatteryState(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBatteryProxy_getLevel")]
  public static extern int IBatteryProxy_getLevel(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBatteryStateBridgeProperty_SWIGUpcast")]
  public static extern IntPtr IBatteryStateBridgeProperty_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBoolSensorProperty_SWIGUpcast")]
  public static extern IntPtr IBoolSensorProperty_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBoolSensorProperty_getValue")]
  public static extern bool IBoolSensorProperty_getValue(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgeConnectedPropertyProxy_SWIGUpcast")]
  public static extern IntPtr IBridgeConnectedPropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgeConnectionTypePropertyProxy_SWIGUpcast")]
  public static extern IntPtr IBridgeConnectionTypePropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgeFirmwarePropertyProxy_SWIGUpcast")]
  public static extern IntPtr IBridgeFirmwarePropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePowerLevelPropertyProxy_SWIGUpcast")]
  public static extern IntPtr IBridgePowerLevelPropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePowerSourcePropertyProxy_SWIGUpcast")]
  public static extern IntPtr IBridgePowerSourcePropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePowerStatePropertyProxy_SWIGUpcast")]
  public static extern IntPtr IBridgePowerStatePropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePropertyChangedListenerProxy_director_connect")]
  public static extern void IBridgePropertyChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.IBridgePropertyChangedListenerProxy.SwigDelegateIBridgePropertyChangedListenerProxy_0 jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePropertyChangedListenerProxy_onBridgePropertyChanged")]
  public static extern void IBridgePropertyChangedListenerProxy_onBridgePropertyChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePropertyProxy_getBridgeConnectedProperty")]
  public static extern IntPtr IBridgePropertyProxy_getBridgeConnectedProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePropertyProxy_getBridgeConnectionTypeProperty")]
  public static extern IntPtr IBridgePropertyProxy_getBridgeConnectionTypeProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePropertyProxy_getBridgeFirmwareProperty")]
  public static extern IntPtr IBridgePropertyProxy_getBridgeFirmwareProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePropertyProxy_getBridgePowerLevelProperty")]
  public static extern IntPtr IBridgePropertyProxy_getBridgePowerLevelProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePropertyProxy_getBridgePowerSourceProperty")]
  public static extern IntPtr IBridgePropertyProxy_getBridgePowerSourceProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePropertyProxy_getBridgePowerStateProperty")]
  public static extern IntPtr IBridgePropertyProxy_getBridgePowerStateProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePropertyProxy_getBridgePropertyType")]
  public static extern int IBridgePropertyProxy_getBridgePropertyType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePropertyProxy_getBridgeSerialNumberProperty")]
  public static extern IntPtr IBridgePropertyProxy_getBridgeSerialNumberProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgePropertyProxy_getBridgeVersionProperty")]
  public static extern IntPtr IBridgePropertyProxy_getBridgeVersionProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgeSerialNumberPropertyProxy_SWIGUpcast")]
  public static extern IntPtr IBridgeSerialNumberPropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgeUpdateListenerProxy_director_connect")]
  public static extern void IBridgeUpdateListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.IBridgeUpdateListenerProxy.SwigDelegateIBridgeUpdateListenerProxy_0 jarg2, global::TorvaDor.DriverProxy.Common.Wrapper.IBridgeUpdateListenerProxy.SwigDelegateIBridgeUpdateListenerProxy_1 jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgeUpdateListenerProxy_onBridgeReady")]
  public static extern void IBridgeUpdateListenerProxy_onBridgeReady(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgeUpdateListenerProxy_onInstrumentReady")]
  public static extern void IBridgeUpdateListenerProxy_onInstrumentReady(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IBridgeVersionPropertyProxy_SWIGUpcast")]
  public static extern IntPtr IBridgeVersionPropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationContainerProxy_addCalibrationStepChangedListener")]
  public static extern void ICalibrationContainerProxy_addCalibrationStepChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationContainerProxy_createParameter")]
  public static extern IntPtr ICalibrationContainerProxy_createParameter(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationContainerProxy_getCalibrationRequirement")]
  public static extern IntPtr ICalibrationContainerProxy_getCalibrationRequirement(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationContainerProxy_getSteps")]
  public static extern IntPtr ICalibrationContainerProxy_getSteps(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationContainerProxy_getType")]
  public static extern int ICalibrationContainerProxy_getType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationContainerProxy_isSupported")]
  public static extern bool ICalibrationContainerProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationContainerProxy_listSupportedCalibrationParameterTypes")]
  public static extern IntPtr ICalibrationContainerProxy_listSupportedCalibrationParameterTypes(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationContainerProxy_listSupportedCalibrationRequirementTypes")]
  public static extern IntPtr ICalibrationContainerProxy_listSupportedCalibrationRequirementTypes(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationContainerProxy_onCalibrationStepChanged")]
  public static extern void ICalibrationContainerProxy_onCalibrationStepChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationContainerProxy_removeCalibrationStepChangedListener")]
  public static extern void ICalibrationContainerProxy_removeCalibrationStepChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationContainerProxy_runCalibrationBlocking")]
  public static extern void ICalibrationContainerProxy_runCalibrationBlocking(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationContainerProxy_setSteps")]
  public static extern void ICalibrationContainerProxy_setSteps(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterIgnoreWarningProxy_getCalibrationParameterType")]
  public static extern int ICalibrationParameterIgnoreWarningProxy_getCalibrationParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterIgnoreWarningProxy_getIgnore")]
  public static extern bool ICalibrationParameterIgnoreWarningProxy_getIgnore(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterIgnoreWarningProxy_setIgnore")]
  public static extern void ICalibrationParameterIgnoreWarningProxy_setIgnore(HandleRef jarg1, bool jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterProxy_getCalibrationParameterIgnoreWarning")]
  public static extern IntPtr ICalibrationParameterProxy_getCalibrationParameterIgnoreWarning(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterProxy_getCalibrationParameterReportFilePath")]
  public static extern IntPtr ICalibrationParameterProxy_getCalibrationParameterReportFilePath(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterProxy_getCalibrationParameterType")]
  public static extern int ICalibrationParameterProxy_getCalibrationParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterReportFilePathProxy_getCalibrationParameterType")]
  public static extern int ICalibrationParameterReportFilePathProxy_getCalibrationParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterReportFilePathProxy_getReportFilePath")]
  public static extern string ICalibrationParameterReportFilePathProxy_getReportFilePath(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterReportFilePathProxy_setReportFilePath")]
  public static extern void ICalibrationParameterReportFilePathProxy_setReportFilePath(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_Add")]
  public static extern void ICalibrationParameterVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_AddRange")]
  public static extern void ICalibrationParameterVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_Clear")]
  public static extern void ICalibrationParameterVector_Clear(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_Contains")]
  public static extern bool ICalibrationParameterVector_Contains(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_GetRange")]
  public static extern IntPtr ICalibrationParameterVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_IndexOf")]
  public static extern int ICalibrationParameterVector_IndexOf(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_Insert")]
  public static extern void ICalibrationParameterVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_InsertRange")]
  public static extern void ICalibrationParameterVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_LastIndexOf")]
  public static extern int ICalibrationParameterVector_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_Remove")]
  public static extern bool ICalibrationParameterVector_Remove(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_RemoveAt")]
  public static extern void ICalibrationParameterVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_RemoveRange")]
  public static extern void ICalibrationParameterVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_Repeat")]
  public static extern IntPtr ICalibrationParameterVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_Reverse__SWIG_0")]
  public static extern void ICalibrationParameterVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_Reverse__SWIG_1")]
  public static extern void ICalibrationParameterVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_SetRange")]
  public static extern void ICalibrationParameterVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_capacity")]
  public static extern uint ICalibrationParameterVector_capacity(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_getitem")]
  public static extern IntPtr ICalibrationParameterVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_getitemcopy")]
  public static extern IntPtr ICalibrationParameterVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_reserve")]
  public static extern void ICalibrationParameterVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_setitem")]
  public static extern void ICalibrationParameterVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationParameterVector_size")]
  public static extern uint ICalibrationParameterVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationProgressListenerProxy_director_connect")]
  public static extern void ICalibrationProgressListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.ICalibrationProgressListenerProxy.SwigDelegateICalibrationProgressListenerProxy_0 jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationProgressListenerProxy_onCalibrationProgressUpdate")]
  public static extern void ICalibrationProgressListenerProxy_onCalibrationProgressUpdate(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationRequirementProxy_getType")]
  public static extern int ICalibrationRequirementProxy_getType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationResultProxy_getCalibrationResultType")]
  public static extern int ICalibrationResultProxy_getCalibrationResultType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationResultVector_getitem")]
  public static extern IntPtr ICalibrationResultVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationResultVector_size")]
  public static extern uint ICalibrationResultVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationResultsListenerProxy_calibrationResults")]
  public static extern void ICalibrationResultsListenerProxy_calibrationResults(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationResultsListenerProxy_director_connect")]
  public static extern void ICalibrationResultsListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.ICalibrationResultsListenerProxy.SwigDelegateICalibrationResultsListenerProxy_0 jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStateChangedListenerProxy_calibrationStateChanged")]
  public static extern void ICalibrationStateChangedListenerProxy_calibrationStateChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStateChangedListenerProxy_director_connect")]
  public static extern void ICalibrationStateChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.ICalibrationStateChangedListenerProxy.SwigDelegateICalibrationStateChangedListenerProxy_0 jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepAutomaticProxy_SWIGUpcast")]
  public static extern IntPtr ICalibrationStepAutomaticProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepAutomaticProxy_getAutomaticAction")]
  public static extern int ICalibrationStepAutomaticProxy_getAutomaticAction(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepChangedListenerProxy_calibrationStepChanged")]
  public static extern void ICalibrationStepChangedListenerProxy_calibrationStepChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepChangedListenerProxy_director_connect")]
  public static extern void ICalibrationStepChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.ICalibrationStepChangedListenerProxy.SwigDelegateICalibrationStepChangedListenerProxy_0 jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepManualProxy_SWIGUpcast")]
  public static extern IntPtr ICalibrationStepManualProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepManualProxy_getManualAction")]
  public static extern int ICalibrationStepManualProxy_getManualAction(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_addCalibrationProgressListener")]
  public static extern void ICalibrationStepProxy_addCalibrationProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_addCalibrationStateChangedListener")]
  public static extern void ICalibrationStepProxy_addCalibrationStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_cancel")]
  public static extern void ICalibrationStepProxy_cancel(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_confirm")]
  public static extern void ICalibrationStepProxy_confirm(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_getCalibrationStepAutomatic")]
  public static extern IntPtr ICalibrationStepProxy_getCalibrationStepAutomatic(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_getCalibrationStepManual")]
  public static extern IntPtr ICalibrationStepProxy_getCalibrationStepManual(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_getCalibrationStepResult")]
  public static extern IntPtr ICalibrationStepProxy_getCalibrationStepResult(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_getState")]
  public static extern int ICalibrationStepProxy_getState(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_getType")]
  public static extern int ICalibrationStepProxy_getType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_isCanceled")]
  public static extern bool ICalibrationStepProxy_isCanceled(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_isConfirmed")]
  public static extern bool ICalibrationStepProxy_isConfirmed(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_isProgressUpdateSupported")]
  public static extern bool ICalibrationStepProxy_isProgressUpdateSupported(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_prepare")]
  public static extern void ICalibrationStepProxy_prepare(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_removeCalibrationProgressListener")]
  public static extern void ICalibrationStepProxy_removeCalibrationProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_removeCalibrationStateChangedListener")]
  public static extern void ICalibrationStepProxy_removeCalibrationStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_reset")]
  public static extern void ICalibrationStepProxy_reset(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_runAction")]
  public static extern void ICalibrationStepProxy_runAction(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepProxy_setState")]
  public static extern void ICalibrationStepProxy_setState(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepResultProxy_SWIGUpcast")]
  public static extern IntPtr ICalibrationStepResultProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepResultProxy_getCalibrationResult")]
  public static extern IntPtr ICalibrationStepResultProxy_getCalibrationResult(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepResultProxy_getCalibrationResults")]
  public static extern IntPtr ICalibrationStepResultProxy_getCalibrationResults(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepResultProxy_hasCalibrationResult")]
  public static extern bool ICalibrationStepResultProxy_hasCalibrationResult(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepVector_getitem")]
  public static extern IntPtr ICalibrationStepVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICalibrationStepVector_size")]
  public static extern uint ICalibrationStepVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IColorProxy_getRGBColorModel")]
  public static extern IntPtr IColorProxy_getRGBColorModel(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICommunicatorProxy_addConnectionStateChangedListener")]
  public static extern void ICommunicatorProxy_addConnectionStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICommunicatorProxy_cancelConnect")]
  public static extern bool ICommunicatorProxy_cancelConnect(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICommunicatorProxy_connect")]
  public static extern bool ICommunicatorProxy_connect(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICommunicatorProxy_director_connect")]
  public static extern void ICommunicatorProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.ICommunicatorProxy.ConnectCallback jarg2, global::TorvaDor.DriverProxy.Common.Wrapper.ICommunicatorProxy.CancelConnectCallback jarg3, global::TorvaDor.DriverProxy.Common.Wrapper.ICommunicatorProxy.DisconnectCallback jarg4, global::TorvaDor.DriverProxy.Common.Wrapper.ICommunicatorProxy.AddConnectionStateListenerCallback jarg5, global::TorvaDor.DriverProxy.Common.Wrapper.ICommunicatorProxy.RemoveConnectionStateListenerCallback jarg6, global::TorvaDor.DriverProxy.Common.Wrapper.ICommunicatorProxy.GetConnectionStateCallback jarg7, global::TorvaDor.DriverProxy.Common.Wrapper.ICommunicatorProxy.PushMessageCallback jarg8, global::TorvaDor.DriverProxy.Common.Wrapper.ICommunicatorProxy.SetMessageReceivedListenerCallback jarg9, global::TorvaDor.DriverProxy.Common.Wrapper.ICommunicatorProxy.OnNewMessageCallback jarg10);

  [DllImport(DllName, EntryPoint = "CSharp_ICommunicatorProxy_disconnect")]
  public static extern bool ICommunicatorProxy_disconnect(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICommunicatorProxy_getConnectionState")]
  public static extern int ICommunicatorProxy_getConnectionState(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICommunicatorProxy_onNewMessageReceived")]
  public static extern void ICommunicatorProxy_onNewMessageReceived(HandleRef jarg1, ArrayAndSizeBundle jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICommunicatorProxy_pushMessage")]
  public static extern void ICommunicatorProxy_pushMessage(HandleRef jarg1, ArrayAndSizeBundle jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICommunicatorProxy_removeConnectionStateChangedListener")]
  public static extern void ICommunicatorProxy_removeConnectionStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICommunicatorProxy_setMessageReceivedListener")]
  public static extern void ICommunicatorProxy_setMessageReceivedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterBluetoothSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterBluetoothSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterBluetoothSettingsProxy_getAddress")]
  public static extern string IConnectionParameterBluetoothSettingsProxy_getAddress(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterBluetoothSettingsProxy_getConnectionParameterType")]
  public static extern int IConnectionParameterBluetoothSettingsProxy_getConnectionParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterBluetoothSettingsProxy_setAddress")]
  public static extern void IConnectionParameterBluetoothSettingsProxy_setAddress(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterDiagnosticSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterDiagnosticSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterDiagnosticSettingsProxy_getConnectionParameterType")]
  public static extern int IConnectionParameterDiagnosticSettingsProxy_getConnectionParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterDiagnosticSettingsProxy_set")]
  public static extern void IConnectionParameterDiagnosticSettingsProxy_set(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterExternalSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterExternalSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterExternalSettingsProxy_getCommunicator")]
  public static extern IntPtr IConnectionParameterExternalSettingsProxy_getCommunicator(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterExternalSettingsProxy_setCommunicator")]
  public static extern void IConnectionParameterExternalSettingsProxy_setCommunicator(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterPinProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterPinProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterPinProxy_getConnectionParameterType")]
  public static extern int IConnectionParameterPinProxy_getConnectionParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterPinProxy_getPin")]
  public static extern string IConnectionParameterPinProxy_getPin(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterPinProxy_setPin")]
  public static extern void IConnectionParameterPinProxy_setPin(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterProxy_getBluetoothSettings")]
  public static extern IntPtr IConnectionParameterProxy_getBluetoothSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterProxy_getConnectionParameterType")]
  public static extern int IConnectionParameterProxy_getConnectionParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterProxy_getDiagnosticSettings")]
  public static extern IntPtr IConnectionParameterProxy_getDiagnosticSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterProxy_getExternalSettings")]
  public static extern IntPtr IConnectionParameterProxy_getExternalSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterProxy_getPinSettings")]
  public static extern IntPtr IConnectionParameterProxy_getPinSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterProxy_getPukSettings")]
  public static extern IntPtr IConnectionParameterProxy_getPukSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterProxy_getRadioSettings")]
  public static extern IntPtr IConnectionParameterProxy_getRadioSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterProxy_getSerialNumberSettings")]
  public static extern IntPtr IConnectionParameterProxy_getSerialNumberSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterProxy_getSerialSettings")]
  public static extern IntPtr IConnectionParameterProxy_getSerialSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterProxy_getTCPIPSettings")]
  public static extern IntPtr IConnectionParameterProxy_getTCPIPSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterProxy_getUSBSettings")]
  public static extern IntPtr IConnectionParameterProxy_getUSBSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterProxy_getWifiSettings")]
  public static extern IntPtr IConnectionParameterProxy_getWifiSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterPukProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterPukProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterPukProxy_getConnectionParameterType")]
  public static extern int IConnectionParameterPukProxy_getConnectionParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterPukProxy_getPuk")]
  public static extern string IConnectionParameterPukProxy_getPuk(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterPukProxy_setPuk")]
  public static extern void IConnectionParameterPukProxy_setPuk(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterRadioSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterRadioSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterRadioSettingsProxy_getChannel")]
  public static extern int IConnectionParameterRadioSettingsProxy_getChannel(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterRadioSettingsProxy_getChannelMaximum")]
  public static extern int IConnectionParameterRadioSettingsProxy_getChannelMaximum(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterRadioSettingsProxy_getChannelMinimum")]
  public static extern int IConnectionParameterRadioSettingsProxy_getChannelMinimum(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterRadioSettingsProxy_getConnectionParameterType")]
  public static extern int IConnectionParameterRadioSettingsProxy_getConnectionParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterRadioSettingsProxy_getNetworkId")]
  public static extern int IConnectionParameterRadioSettingsProxy_getNetworkId(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterRadioSettingsProxy_getNetworkIdMaximum")]
  public static extern int IConnectionParameterRadioSettingsProxy_getNetworkIdMaximum(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterRadioSettingsProxy_getNetworkIdMinimum")]
  public static extern int IConnectionParameterRadioSettingsProxy_getNetworkIdMinimum(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterRadioSettingsProxy_setChannel")]
  public static extern void IConnectionParameterRadioSettingsProxy_setChannel(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterRadioSettingsProxy_setNetworkId")]
  public static extern void IConnectionParameterRadioSettingsProxy_setNetworkId(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterSerialNumberProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterSerialNumberProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterSerialNumberProxy_getConnectionParameterType")]
  public static extern int IConnectionParameterSerialNumberProxy_getConnectionParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterSerialNumberProxy_getSerialNumber")]
  public static extern string IConnectionParameterSerialNumberProxy_getSerialNumber(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterSerialNumberProxy_setSerialNumber")]
  public static extern void IConnectionParameterSerialNumberProxy_setSerialNumber(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterSerialSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterSerialSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterSerialSettingsProxy_getConnectionParameterType")]
  public static extern int IConnectionParameterSerialSettingsProxy_getConnectionParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterSerialSettingsProxy_getPort")]
  public static extern int IConnectionParameterSerialSettingsProxy_getPort(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterSerialSettingsProxy_setPort")]
  public static extern void IConnectionParameterSerialSettingsProxy_setPort(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterTCPIPSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterTCPIPSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterTCPIPSettingsProxy_getConnectionParameterType")]
  public static extern int IConnectionParameterTCPIPSettingsProxy_getConnectionParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterTCPIPSettingsProxy_getIPV4Address")]
  public static extern string IConnectionParameterTCPIPSettingsProxy_getIPV4Address(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterTCPIPSettingsProxy_getTCPIPPort")]
  public static extern int IConnectionParameterTCPIPSettingsProxy_getTCPIPPort(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterTCPIPSettingsProxy_setIPV4Address")]
  public static extern void IConnectionParameterTCPIPSettingsProxy_setIPV4Address(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterTCPIPSettingsProxy_setTCPIPPort")]
  public static extern void IConnectionParameterTCPIPSettingsProxy_setTCPIPPort(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterUSBSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterUSBSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterUSBSettingsProxy_getConnectionParameterType")]
  public static extern int IConnectionParameterUSBSettingsProxy_getConnectionParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterUSBSettingsProxy_getProductId")]
  public static extern int IConnectionParameterUSBSettingsProxy_getProductId(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterUSBSettingsProxy_getVendorId")]
  public static extern int IConnectionParameterUSBSettingsProxy_getVendorId(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterUSBSettingsProxy_setProductId")]
  public static extern void IConnectionParameterUSBSettingsProxy_setProductId(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterUSBSettingsProxy_setVendorId")]
  public static extern void IConnectionParameterUSBSettingsProxy_setVendorId(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_Add")]
  public static extern void IConnectionParameterVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_AddRange")]
  public static extern void IConnectionParameterVector_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_Clear")]
  public static extern void IConnectionParameterVector_Clear(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_Contains")]
  public static extern bool IConnectionParameterVector_Contains(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_GetRange")]
  public static extern IntPtr IConnectionParameterVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_IndexOf")]
  public static extern int IConnectionParameterVector_IndexOf(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_Insert")]
  public static extern void IConnectionParameterVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_InsertRange")]
  public static extern void IConnectionParameterVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_LastIndexOf")]
  public static extern int IConnectionParameterVector_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_Remove")]
  public static extern bool IConnectionParameterVector_Remove(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_RemoveAt")]
  public static extern void IConnectionParameterVector_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_RemoveRange")]
  public static extern void IConnectionParameterVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_Repeat")]
  public static extern IntPtr IConnectionParameterVector_Repeat(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_Reverse__SWIG_0")]
  public static extern void IConnectionParameterVector_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_Reverse__SWIG_1")]
  public static extern void IConnectionParameterVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_SetRange")]
  public static extern void IConnectionParameterVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_capacity")]
  public static extern uint IConnectionParameterVector_capacity(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_getitem")]
  public static extern IntPtr IConnectionParameterVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_getitemcopy")]
  public static extern IntPtr IConnectionParameterVector_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_reserve")]
  public static extern void IConnectionParameterVector_reserve(HandleRef jarg1, uint jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_setitem")]
  public static extern void IConnectionParameterVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterVector_size")]
  public static extern uint IConnectionParameterVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterWifiSettingsProxy_SWIGUpcast")]
  public static extern IntPtr IConnectionParameterWifiSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterWifiSettingsProxy_getConnectionParameterType")]
  public static extern int IConnectionParameterWifiSettingsProxy_getConnectionParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterWifiSettingsProxy_getIPV4Address")]
  public static extern string IConnectionParameterWifiSettingsProxy_getIPV4Address(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterWifiSettingsProxy_getTCPIPPort")]
  public static extern int IConnectionParameterWifiSettingsProxy_getTCPIPPort(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterWifiSettingsProxy_setIPV4Address")]
  public static extern void IConnectionParameterWifiSettingsProxy_setIPV4Address(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionParameterWifiSettingsProxy_setTCPIPPort")]
  public static extern void IConnectionParameterWifiSettingsProxy_setTCPIPPort(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionStateChangedListenerProxy_director_connect")]
  public static extern void IConnectionStateChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.IConnectionStateChangedListenerProxy.SwigDelegateIConnectionStateChangedListenerProxy_0 jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionStateChangedListenerProxy_onConnectionStateChanged")]
  public static extern void IConnectionStateChangedListenerProxy_onConnectionStateChanged(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionTypeBridgeProperty_SWIGUpcast")]
  public static extern IntPtr IConnectionTypeBridgeProperty_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IConnectionTypeBridgeProperty_getValue")]
  public static extern int IConnectionTypeBridgeProperty_getValue(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ICurrentPowerSourceChangedListenerProxy_director_connect")]
  public static extern void ICurrentPowerSourceChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.ICurrentPowerSourceChangedListenerProxy.SwigDelegateICurrentPowerSourceChangedListenerProxy_0 jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ICurrentPowerSourceChangedListenerProxy_onCurrentPowerSourceChanged")]
  public static extern void ICurrentPowerSourceChangedListenerProxy_onCurrentPowerSourceChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IDoubleBridgeProperty_SWIGUpcast")]
  public static extern IntPtr IDoubleBridgeProperty_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IDoubleBridgeProperty_getValue")]
  public static extern double IDoubleBridgeProperty_getValue(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverInformationProxy_getCopyright")]
  public static extern string IDriverInformationProxy_getCopyright(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverInformationProxy_getDisplayName")]
  public static extern string IDriverInformationProxy_getDisplayName(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverInformationProxy_getLicenseName")]
  public static extern string IDriverInformationProxy_getLicenseName(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverInformationProxy_getUniqueId")]
  public static extern string IDriverInformationProxy_getUniqueId(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverInformationProxy_getVersion")]
  public static extern string IDriverInformationProxy_getVersion(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverManagerProxy_freeDriver")]
  public static extern void IDriverManagerProxy_freeDriver(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverManagerProxy_freeSensor")]
  public static extern void IDriverManagerProxy_freeSensor(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverManagerProxy_getDriverLogFilePath")]
  public static extern string IDriverManagerProxy_getDriverLogFilePath(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverManagerProxy_getSerialNumber")]
  public static extern string IDriverManagerProxy_getSerialNumber(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverManagerProxy_loadDriver")]
  public static extern IntPtr IDriverManagerProxy_loadDriver(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverManagerProxy_login__SWIG_0")]
  public static extern void IDriverManagerProxy_login__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverManagerProxy_login__SWIG_1")]
  public static extern void IDriverManagerProxy_login__SWIG_1(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverManagerProxy_setDriverLogFilePath")]
  public static extern void IDriverManagerProxy_setDriverLogFilePath(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverProxy_createSensor")]
  public static extern IntPtr IDriverProxy_createSensor(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverProxy_destroySensor")]
  public static extern void IDriverProxy_destroySensor(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverProxy_getApplicationLicense")]
  public static extern IntPtr IDriverProxy_getApplicationLicense(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverProxy_getDriverInformation")]
  public static extern IntPtr IDriverProxy_getDriverInformation(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverProxy_getLogFilePath")]
  public static extern string IDriverProxy_getLogFilePath(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverProxy_setApplicationLicense")]
  public static extern void IDriverProxy_setApplicationLicense(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IDriverProxy_setLogFilePath")]
  public static extern void IDriverProxy_setLogFilePath(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IEventReceivedListenerProxy_onEventReceived")]
  public static extern void IEventReceivedListenerProxy_onEventReceived(HandleRef jarg1, uint jarg2, uint jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IExternalPowerProxy_SWIGUpcast")]
  public static extern IntPtr IExternalPowerProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IExternalPowerProxy_getExternalPowerState")]
  public static extern int IExternalPowerProxy_getExternalPowerState(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFileInfoProxy_GetCreated")]
  public static extern long IFileInfoProxy_GetCreated(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFileInfoProxy_GetLocked")]
  public static extern bool IFileInfoProxy_GetLocked(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFileInfoProxy_GetName")]
  public static extern string IFileInfoProxy_GetName(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFileInfoProxy_GetNameBase64")]
  public static extern string IFileInfoProxy_GetNameBase64(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFileInfoProxy_GetPath")]
  public static extern string IFileInfoProxy_GetPath(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFileInfoProxy_GetPathBase64")]
  public static extern string IFileInfoProxy_GetPathBase64(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFileInfoProxy_GetSize")]
  public static extern ulong IFileInfoProxy_GetSize(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFileInfoProxy_GetType")]
  public static extern int IFileInfoProxy_GetType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFileInfoProxy_clone")]
  public static extern IntPtr IFileInfoProxy_clone(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFileProgressListenerProxy_OnFileProgress")]
  public static extern void IFileProgressListenerProxy_OnFileProgress(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IFileProgressListenerProxy_director_connect")]
  public static extern void IFileProgressListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.IFileProgressListenerProxy.SwigDelegateIFileProgressListenerProxy_0 jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IFileSystemChangedListenerProxy_OnFileSystemChanged")]
  public static extern void IFileSystemChangedListenerProxy_OnFileSystemChanged(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFileSystemChangedListenerProxy_director_connect")]
  public static extern void IFileSystemChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.IFileSystemChangedListenerProxy.SwigDelegateIFileSystemChangedListenerProxy_0 jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IFirmwareUpdateProgressListenerProxy_director_connect")]
  public static extern void IFirmwareUpdateProgressListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.IFirmwareUpdateProgressListenerProxy.SwigDelegateIFirmwareUpdateProgressListenerProxy_0 jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IFirmwareUpdateProgressListenerProxy_onFirmwareUpdateProgress")]
  public static extern void IFirmwareUpdateProgressListenerProxy_onFirmwareUpdateProgress(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IFirmwareUpdateRecommendedPropertyProxy_SWIGUpcast")]
  public static extern IntPtr IFirmwareUpdateRecommendedPropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFolderInfoProxy_GetFilesInside")]
  public static extern IntPtr IFolderInfoProxy_GetFilesInside(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFolderInfoProxy_GetFilesInsideBase64")]
  public static extern IntPtr IFolderInfoProxy_GetFilesInsideBase64(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFolderInfoProxy_GetNextProjectScanID")]
  public static extern int IFolderInfoProxy_GetNextProjectScanID(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFolderInfoProxy_GetProjectUuid")]
  public static extern string IFolderInfoProxy_GetProjectUuid(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFolderInfoProxy_ProjectImage")]
  public static extern int IFolderInfoProxy_ProjectImage(HandleRef jarg1, ArrayAndSizeBundle jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IFolderInfoProxy_ProjectImageSize")]
  public static extern int IFolderInfoProxy_ProjectImageSize(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFolderInfoProxy_SWIGUpcast")]
  public static extern IntPtr IFolderInfoProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFolderInfoProxy_getAsFolderInfo")]
  public static extern IntPtr IFolderInfoProxy_getAsFolderInfo(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameBoundsProxy_getBoundingFrame")]
  public static extern IntPtr IFrameBoundsProxy_getBoundingFrame(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameBoundsProxy_getHorizontalSpan")]
  public static extern double IFrameBoundsProxy_getHorizontalSpan(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameBoundsProxy_getVerticalSpan")]
  public static extern double IFrameBoundsProxy_getVerticalSpan(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameDomeProxy_SWIGUpcast")]
  public static extern IntPtr IFrameDomeProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameDomeProxy_getVerticalAngle")]
  public static extern double IFrameDomeProxy_getVerticalAngle(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameDomeProxy_setVerticalAngle")]
  public static extern void IFrameDomeProxy_setVerticalAngle(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameFullProxy_SWIGUpcast")]
  public static extern IntPtr IFrameFullProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFramePlanarProxy_SWIGUpcast")]
  public static extern IntPtr IFramePlanarProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFramePolygonalProxy_SWIGUpcast")]
  public static extern IntPtr IFramePolygonalProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFramePolygonalProxy_getVertexList")]
  public static extern IntPtr IFramePolygonalProxy_getVertexList(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFramePolygonalProxy_setVertexList")]
  public static extern void IFramePolygonalProxy_setVertexList(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameProxy_clone")]
  public static extern IntPtr IFrameProxy_clone(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameProxy_equals")]
  public static extern bool IFrameProxy_equals(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameProxy_getFrameBounds")]
  public static extern IntPtr IFrameProxy_getFrameBounds(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameProxy_getFrameDome")]
  public static extern IntPtr IFrameProxy_getFrameDome(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameProxy_getFrameFull")]
  public static extern IntPtr IFrameProxy_getFrameFull(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameProxy_getFramePlanar")]
  public static extern IntPtr IFrameProxy_getFramePlanar(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameProxy_getFramePolygonal")]
  public static extern IntPtr IFrameProxy_getFramePolygonal(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameProxy_getFrameRectangular")]
  public static extern IntPtr IFrameProxy_getFrameRectangular(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameProxy_getFrameRing")]
  public static extern IntPtr IFrameProxy_getFrameRing(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameProxy_getFrameType")]
  public static extern int IFrameProxy_getFrameType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameProxy_getFrameVerticalLimits")]
  public static extern IntPtr IFrameProxy_getFrameVerticalLimits(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameRectangularProxy_SWIGUpcast")]
  public static extern IntPtr IFrameRectangularProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameRectangularProxy_getLowerRightCorner")]
  public static extern IntPtr IFrameRectangularProxy_getLowerRightCorner(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameRectangularProxy_getUpperLeftCorner")]
  public static extern IntPtr IFrameRectangularProxy_getUpperLeftCorner(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameRectangularProxy_setOppositeCorners")]
  public static extern void IFrameRectangularProxy_setOppositeCorners(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameRingProxy_SWIGUpcast")]
  public static extern IntPtr IFrameRingProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameRingProxy_getStartVerticalAngle")]
  public static extern double IFrameRingProxy_getStartVerticalAngle(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameRingProxy_getStopVerticalAngle")]
  public static extern double IFrameRingProxy_getStopVerticalAngle(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameRingProxy_setStartVerticalAngle")]
  public static extern void IFrameRingProxy_setStartVerticalAngle(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameRingProxy_setStopVerticalAngle")]
  public static extern void IFrameRingProxy_setStopVerticalAngle(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameVerticalLimitsProxy_getVerticalLimitMax")]
  public static extern double IFrameVerticalLimitsProxy_getVerticalLimitMax(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IFrameVerticalLimitsProxy_getVerticalLimitMin")]
  public static extern double IFrameVerticalLimitsProxy_getVerticalLimitMin(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IImuCenteringAlignmentErrorProxy_SWIGUpcast")]
  public static extern IntPtr IImuCenteringAlignmentErrorProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IImuCenteringAlignmentErrorProxy_getImuCenteringAlignmentError__SWIG_0")]
  public static extern IntPtr IImuCenteringAlignmentErrorProxy_getImuCenteringAlignmentError__SWIG_0(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IImuCenteringAlignmentErrorProxy_getImuCenteringAlignmentError__SWIG_1")]
  public static extern IntPtr IImuCenteringAlignmentErrorProxy_getImuCenteringAlignmentError__SWIG_1(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IImuCenteringAlignmentErrorProxy_getPitch")]
  public static extern double IImuCenteringAlignmentErrorProxy_getPitch(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IImuCenteringAlignmentErrorProxy_getRoll")]
  public static extern double IImuCenteringAlignmentErrorProxy_getRoll(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IImuCenteringAlignmentErrorProxy_getYaw")]
  public static extern double IImuCenteringAlignmentErrorProxy_getYaw(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IInstalledMemoryPropertyProxy_SWIGUpcast")]
  public static extern IntPtr IInstalledMemoryPropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IInstrumentAccuracyProxy_getType")]
  public static extern int IInstrumentAccuracyProxy_getType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IInstrumentAccuracyTotalStationProxy_SWIGUpcast")]
  public static extern IntPtr IInstrumentAccuracyTotalStationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IInstrumentAccuracyTotalStationProxy_getEDMAccuracyAdditionConstant")]
  public static extern double IInstrumentAccuracyTotalStationProxy_getEDMAccuracyAdditionConstant(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IInstrumentAccuracyTotalStationProxy_getEDMAccuracyScaleFactor")]
  public static extern double IInstrumentAccuracyTotalStationProxy_getEDMAccuracyScaleFactor(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IInstrumentAccuracyTotalStationProxy_getHorizontalAngleAccuracy")]
  public static extern double IInstrumentAccuracyTotalStationProxy_getHorizontalAngleAccuracy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IInstrumentAccuracyTotalStationProxy_getInstrumentAccuracyTotalStation")]
  public static extern IntPtr IInstrumentAccuracyTotalStationProxy_getInstrumentAccuracyTotalStation(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IInstrumentAccuracyTotalStationProxy_getVerticalAngleAccuracy")]
  public static extern double IInstrumentAccuracyTotalStationProxy_getVerticalAngleAccuracy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IInternalBatteryProxy_SWIGUpcast")]
  public static extern IntPtr IInternalBatteryProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ILongSensorProperty_SWIGUpcast")]
  public static extern IntPtr ILongSensorProperty_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ILongSensorProperty_getValue")]
  public static extern long ILongSensorProperty_getValue(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ILuminanceProxy_getOneByteLuminance")]
  public static extern IntPtr ILuminanceProxy_getOneByteLuminance(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IMagnetometerAlignmentProxy_SWIGUpcast")]
  public static extern IntPtr IMagnetometerAlignmentProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IMagnetometerAlignmentProxy_getMagnetometerAlignment")]
  public static extern IntPtr IMagnetometerAlignmentProxy_getMagnetometerAlignment(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IMagnetometerCalibrationProxy_SWIGUpcast")]
  public static extern IntPtr IMagnetometerCalibrationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IMagnetometerCalibrationProxy_getMagnetometerCalibration")]
  public static extern IntPtr IMagnetometerCalibrationProxy_getMagnetometerCalibration(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IMessageReceivedListenerProxy_onMessageReceived")]
  public static extern void IMessageReceivedListenerProxy_onMessageReceived(HandleRef jarg1, byte[] jarg2, uint jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_IObservationParameterProxy_getParameterType")]
  public static extern int IObservationParameterProxy_getParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IObservationWarningLevelProxy_SWIGUpcast")]
  public static extern IntPtr IObservationWarningLevelProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IObservationWarningLevelProxy_getObservationWarningLevel")]
  public static extern IntPtr IObservationWarningLevelProxy_getObservationWarningLevel(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IObservationWarningLevelProxy_getWarningLevel")]
  public static extern int IObservationWarningLevelProxy_getWarningLevel(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IObservationWarningLevelProxy_setWarningLevel")]
  public static extern void IObservationWarningLevelProxy_setWarningLevel(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IOneByteLuminanceProxy_SWIGUpcast")]
  public static extern IntPtr IOneByteLuminanceProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IOneByteLuminanceProxy_getLuminance")]
  public static extern byte IOneByteLuminanceProxy_getLuminance(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IPowerSourceBridgeProperty_SWIGUpcast")]
  public static extern IntPtr IPowerSourceBridgeProperty_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IPowerSourceProxy_getExternalPower")]
  public static extern IntPtr IPowerSourceProxy_getExternalPower(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IPowerSourceProxy_getInternalBattery")]
  public static extern IntPtr IPowerSourceProxy_getInternalBattery(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IPowerSourceProxy_getPowerSourceType")]
  public static extern int IPowerSourceProxy_getPowerSourceType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IPowerSourceProxy_getRadioBattery")]
  public static extern IntPtr IPowerSourceProxy_getRadioBattery(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IPowerSourceVector_getitem")]
  public static extern IntPtr IPowerSourceVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IPowerSourceVector_size")]
  public static extern uint IPowerSourceVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IRGBColorModelProxy_SWIGUpcast")]
  public static extern IntPtr IRGBColorModelProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IRGBColorModelProxy_getBlue")]
  public static extern byte IRGBColorModelProxy_getBlue(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IRGBColorModelProxy_getGreen")]
  public static extern byte IRGBColorModelProxy_getGreen(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IRGBColorModelProxy_getRed")]
  public static extern byte IRGBColorModelProxy_getRed(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IRGBColorModelProxy_setBlue")]
  public static extern void IRGBColorModelProxy_setBlue(HandleRef jarg1, byte jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IRGBColorModelProxy_setGreen")]
  public static extern void IRGBColorModelProxy_setGreen(HandleRef jarg1, byte jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IRGBColorModelProxy_setRed")]
  public static extern void IRGBColorModelProxy_setRed(HandleRef jarg1, byte jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IRadioBatteryProxy_SWIGUpcast")]
  public static extern IntPtr IRadioBatteryProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IRawMessageListenerProxy_director_connect")]
  public static extern void IRawMessageListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.IRawMessageListenerProxy.SwigDelegateIRawMessageListenerProxy_0 jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IRawMessageListenerProxy_onRawMessageUpdate")]
  public static extern void IRawMessageListenerProxy_onRawMessageUpdate(HandleRef jarg1, int jarg2, ArrayAndSizeBundle jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorFirmwarePropertyProxy_SWIGUpcast")]
  public static extern IntPtr ISensorFirmwarePropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorFirmwareWarrantyDatePropertyProxy_SWIGUpcast")]
  public static extern IntPtr ISensorFirmwareWarrantyDatePropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorLicensedPropertyProxy_SWIGUpcast")]
  public static extern IntPtr ISensorLicensedPropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorModelPropertyProxy_SWIGUpcast")]
  public static extern IntPtr ISensorModelPropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorNamePropertyProxy_SWIGUpcast")]
  public static extern IntPtr ISensorNamePropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorNeedsConfigurationPropertyProxy_SWIGUpcast")]
  public static extern IntPtr ISensorNeedsConfigurationPropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorPropertyProxy_getFirmwareUpdateRecommendedProperty")]
  public static extern IntPtr ISensorPropertyProxy_getFirmwareUpdateRecommendedProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorPropertyProxy_getInstalledMemoryProperty")]
  public static extern IntPtr ISensorPropertyProxy_getInstalledMemoryProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorPropertyProxy_getSensorFirmwareProperty")]
  public static extern IntPtr ISensorPropertyProxy_getSensorFirmwareProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorPropertyProxy_getSensorFirmwareWarrantyDateProperty")]
  public static extern IntPtr ISensorPropertyProxy_getSensorFirmwareWarrantyDateProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorPropertyProxy_getSensorLicensedProperty")]
  public static extern IntPtr ISensorPropertyProxy_getSensorLicensedProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorPropertyProxy_getSensorModelProperty")]
  public static extern IntPtr ISensorPropertyProxy_getSensorModelProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorPropertyProxy_getSensorNameProperty")]
  public static extern IntPtr ISensorPropertyProxy_getSensorNameProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorPropertyProxy_getSensorNeedsConfigurationProperty")]
  public static extern IntPtr ISensorPropertyProxy_getSensorNeedsConfigurationProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorPropertyProxy_getSensorSerialNumberProperty")]
  public static extern IntPtr ISensorPropertyProxy_getSensorSerialNumberProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_SWIGUpcast")]
  public static extern IntPtr ISensorProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_addConnectionStateChangedListener")]
  public static extern void ISensorProxy_addConnectionStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_cancelConnect")]
  public static extern void ISensorProxy_cancelConnect(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_connect")]
  public static extern void ISensorProxy_connect(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_createConnectionParameter")]
  public static extern IntPtr ISensorProxy_createConnectionParameter(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_disconnect__SWIG_0")]
  public static extern void ISensorProxy_disconnect__SWIG_0(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_disconnect__SWIG_1")]
  public static extern void ISensorProxy_disconnect__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_getConnectionSettings")]
  public static extern IntPtr ISensorProxy_getConnectionSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_getConnectionState")]
  public static extern int ISensorProxy_getConnectionState(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_isConnectionParameterTypeSupported")]
  public static extern bool ISensorProxy_isConnectionParameterTypeSupported(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_isConnectionTypeSupported")]
  public static extern bool ISensorProxy_isConnectionTypeSupported(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_isSupported")]
  public static extern bool ISensorProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_listSupportedConnectionParameterTypes")]
  public static extern IntPtr ISensorProxy_listSupportedConnectionParameterTypes(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_listSupportedConnectionTypes")]
  public static extern IntPtr ISensorProxy_listSupportedConnectionTypes(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_listSupportedDisconnectModes")]
  public static extern IntPtr ISensorProxy_listSupportedDisconnectModes(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorProxy_removeConnectionStateChangedListener")]
  public static extern void ISensorProxy_removeConnectionStateChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISensorSerialNumberPropertyProxy_SWIGUpcast")]
  public static extern IntPtr ISensorSerialNumberPropertyProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISerialCommunicatorProxy_SWIGUpcast")]
  public static extern IntPtr ISerialCommunicatorProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISerialCommunicatorProxy_director_connect")]
  public static extern void ISerialCommunicatorProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.ConnectDelegate jarg2, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.CancelConnectDelegate jarg3, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.DisconnectDelegate jarg4, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.AddConnectionStateChangedListenerDelegate jarg5, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.RemoveConnectionStateChangedListenerDelegate jarg6, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.GetConnectionStateDelegate jarg7, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.PushMessageDelegate jarg8, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.SetMessageReceivedListenerDelegate jarg9, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.OnNewMessageReceivedDelegate jarg10, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.SetPortDelegate jarg11, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.GetPortDelegate jarg12, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.SetSerialParameterDelegate jarg13, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.SetBreakDelegate jarg14, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.SetDtrDelegate jarg15, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.SetRtsDelegate jarg16, global::TorvaDor.DriverProxy.Common.Wrapper.ISerialCommunicatorProxy.SetEventReceivedListenerDelegate jarg17);

  [DllImport(DllName, EntryPoint = "CSharp_ISerialCommunicatorProxy_getPort")]
  public static extern int ISerialCommunicatorProxy_getPort(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISerialCommunicatorProxy_setBreak")]
  public static extern void ISerialCommunicatorProxy_setBreak(HandleRef jarg1, bool jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISerialCommunicatorProxy_setDTR")]
  public static extern void ISerialCommunicatorProxy_setDTR(HandleRef jarg1, bool jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISerialCommunicatorProxy_setEventReceivedListener")]
  public static extern void ISerialCommunicatorProxy_setEventReceivedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISerialCommunicatorProxy_setPort")]
  public static extern void ISerialCommunicatorProxy_setPort(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISerialCommunicatorProxy_setRTS")]
  public static extern void ISerialCommunicatorProxy_setRTS(HandleRef jarg1, bool jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISerialCommunicatorProxy_setSerialParameter")]
  public static extern void ISerialCommunicatorProxy_setSerialParameter(HandleRef jarg1, int jarg2, int jarg3, int jarg4, char jarg5);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiAuthenticationProxy_SWIGUpcast")]
  public static extern IntPtr ISsiAuthenticationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiAuthenticationProxy_getAuthentication")]
  public static extern IntPtr ISsiAuthenticationProxy_getAuthentication(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiAuthenticationProxy_getAuthenticationPin")]
  public static extern string ISsiAuthenticationProxy_getAuthenticationPin(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiAuthenticationProxy_getAuthenticationPuk")]
  public static extern string ISsiAuthenticationProxy_getAuthenticationPuk(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiAuthenticationProxy_setAuthenticationPin")]
  public static extern void ISsiAuthenticationProxy_setAuthenticationPin(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiCalibrationProxy_SWIGUpcast")]
  public static extern IntPtr ISsiCalibrationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiCalibrationProxy_addActiveCalibrationChangeListener")]
  public static extern void ISsiCalibrationProxy_addActiveCalibrationChangeListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiCalibrationProxy_getActiveCalibrationType")]
  public static extern int ISsiCalibrationProxy_getActiveCalibrationType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiCalibrationProxy_getCalibration")]
  public static extern IntPtr ISsiCalibrationProxy_getCalibration(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiCalibrationProxy_getSsiCalibration")]
  public static extern IntPtr ISsiCalibrationProxy_getSsiCalibration(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiCalibrationProxy_hasCalibration")]
  public static extern bool ISsiCalibrationProxy_hasCalibration(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiCalibrationProxy_listSupportedCalibrations")]
  public static extern IntPtr ISsiCalibrationProxy_listSupportedCalibrations(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiCalibrationProxy_removeActiveCalibrationChangeListener")]
  public static extern void ISsiCalibrationProxy_removeActiveCalibrationChangeListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiCorrectionValuesProxy_SWIGUpcast")]
  public static extern IntPtr ISsiCorrectionValuesProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiCorrectionValuesProxy_getError")]
  public static extern IntPtr ISsiCorrectionValuesProxy_getError(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiCorrectionValuesProxy_getSsiCorrectionValues")]
  public static extern IntPtr ISsiCorrectionValuesProxy_getSsiCorrectionValues(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiCorrectionValuesProxy_isSupported")]
  public static extern bool ISsiCorrectionValuesProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiDiagnosticsProxy_SWIGUpcast")]
  public static extern IntPtr ISsiDiagnosticsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiDiagnosticsProxy_addRawMessageListener")]
  public static extern void ISsiDiagnosticsProxy_addRawMessageListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiDiagnosticsProxy_getSsiDiagnostics")]
  public static extern IntPtr ISsiDiagnosticsProxy_getSsiDiagnostics(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiDiagnosticsProxy_removeRawMessageListener")]
  public static extern void ISsiDiagnosticsProxy_removeRawMessageListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiDiagnosticsProxy_sendGetCommand")]
  public static extern uint ISsiDiagnosticsProxy_sendGetCommand(HandleRef jarg1, uint jarg2, byte[] jarg3, uint jarg4, byte[] jarg5);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiDiagnosticsProxy_sendSetCommand")]
  public static extern void ISsiDiagnosticsProxy_sendSetCommand(HandleRef jarg1, uint jarg2, byte[] jarg3, uint jarg4);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiFirmwareUpdateProxy_SWIGUpcast")]
  public static extern IntPtr ISsiFirmwareUpdateProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiFirmwareUpdateProxy_addProgressListener")]
  public static extern void ISsiFirmwareUpdateProxy_addProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiFirmwareUpdateProxy_cancelFirmwareUpdate")]
  public static extern void ISsiFirmwareUpdateProxy_cancelFirmwareUpdate(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiFirmwareUpdateProxy_firmwareUpdate")]
  public static extern void ISsiFirmwareUpdateProxy_firmwareUpdate(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiFirmwareUpdateProxy_getSsiFirmwareUpdate")]
  public static extern IntPtr ISsiFirmwareUpdateProxy_getSsiFirmwareUpdate(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiFirmwareUpdateProxy_removeProgressListener")]
  public static extern void ISsiFirmwareUpdateProxy_removeProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentAccuraciesProxy_SWIGUpcast")]
  public static extern IntPtr ISsiInstrumentAccuraciesProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentAccuraciesProxy_getAccuracy")]
  public static extern IntPtr ISsiInstrumentAccuraciesProxy_getAccuracy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentAccuraciesProxy_getAccuracyFromProfile")]
  public static extern IntPtr ISsiInstrumentAccuraciesProxy_getAccuracyFromProfile(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentAccuraciesProxy_getInstrumentAccuracies")]
  public static extern IntPtr ISsiInstrumentAccuraciesProxy_getInstrumentAccuracies(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentAccuraciesProxy_isSupported")]
  public static extern bool ISsiInstrumentAccuraciesProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentAccuraciesProxy_listSupportedProfile")]
  public static extern IntPtr ISsiInstrumentAccuraciesProxy_listSupportedProfile(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentEdmRangeProxy_SWIGUpcast")]
  public static extern IntPtr ISsiInstrumentEdmRangeProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentEdmRangeProxy_getInstrumentEdmRange__SWIG_0")]
  public static extern IntPtr ISsiInstrumentEdmRangeProxy_getInstrumentEdmRange__SWIG_0(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentEdmRangeProxy_getInstrumentEdmRange__SWIG_1")]
  public static extern IntPtr ISsiInstrumentEdmRangeProxy_getInstrumentEdmRange__SWIG_1(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_CancelCopy")]
  public static extern void ISsiInstrumentFilesProxy_CancelCopy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_CancelDeleteAllFiles")]
  public static extern void ISsiInstrumentFilesProxy_CancelDeleteAllFiles(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_CancelDownload")]
  public static extern void ISsiInstrumentFilesProxy_CancelDownload(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_CancelUpload")]
  public static extern void ISsiInstrumentFilesProxy_CancelUpload(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_CopyFile")]
  public static extern void ISsiInstrumentFilesProxy_CopyFile(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_CurrentFolder")]
  public static extern IntPtr ISsiInstrumentFilesProxy_CurrentFolder(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_DeleteAllFiles")]
  public static extern void ISsiInstrumentFilesProxy_DeleteAllFiles(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_DeleteFile")]
  public static extern void ISsiInstrumentFilesProxy_DeleteFile(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_DownloadFile")]
  public static extern void ISsiInstrumentFilesProxy_DownloadFile(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_DownloadFileBase64")]
  public static extern void ISsiInstrumentFilesProxy_DownloadFileBase64(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_ReadFileList")]
  public static extern IntPtr ISsiInstrumentFilesProxy_ReadFileList(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_Rename")]
  public static extern void ISsiInstrumentFilesProxy_Rename(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_RenameBase64")]
  public static extern void ISsiInstrumentFilesProxy_RenameBase64(HandleRef jarg1, HandleRef jarg2, string jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_SWIGUpcast")]
  public static extern IntPtr ISsiInstrumentFilesProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_StepBack")]
  public static extern void ISsiInstrumentFilesProxy_StepBack(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_StepInto")]
  public static extern void ISsiInstrumentFilesProxy_StepInto(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_UploadFile")]
  public static extern void ISsiInstrumentFilesProxy_UploadFile(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_addDeleteFilesProgressListener")]
  public static extern void ISsiInstrumentFilesProxy_addDeleteFilesProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_addFileCopyProgressListener")]
  public static extern void ISsiInstrumentFilesProxy_addFileCopyProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_addFileDownloadProgressListener")]
  public static extern void ISsiInstrumentFilesProxy_addFileDownloadProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_addFileSystemChangedListener")]
  public static extern void ISsiInstrumentFilesProxy_addFileSystemChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_addFileUploadProgressListener")]
  public static extern void ISsiInstrumentFilesProxy_addFileUploadProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_addReadFileListProgressListener")]
  public static extern void ISsiInstrumentFilesProxy_addReadFileListProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_getFileSystemInformation")]
  public static extern IntPtr ISsiInstrumentFilesProxy_getFileSystemInformation(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_getSsiInstrumentFiles")]
  public static extern IntPtr ISsiInstrumentFilesProxy_getSsiInstrumentFiles(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_removeDeleteFilesProgressListener")]
  public static extern void ISsiInstrumentFilesProxy_removeDeleteFilesProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_removeFileCopyProgressListener")]
  public static extern void ISsiInstrumentFilesProxy_removeFileCopyProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_removeFileDownloadProgressListener")]
  public static extern void ISsiInstrumentFilesProxy_removeFileDownloadProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_removeFileSystemChangedListener")]
  public static extern void ISsiInstrumentFilesProxy_removeFileSystemChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_removeFileUploadProgressListener")]
  public static extern void ISsiInstrumentFilesProxy_removeFileUploadProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInstrumentFilesProxy_removeReadFileListProgressListener")]
  public static extern void ISsiInstrumentFilesProxy_removeReadFileListProgressListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInterfaceProviderProxy_getInterface")]
  public static extern IntPtr ISsiInterfaceProviderProxy_getInterface(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInterfaceProviderProxy_isInterfaceTypeSupported")]
  public static extern bool ISsiInterfaceProviderProxy_isInterfaceTypeSupported(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInterfaceProviderProxy_listSupportedInterfaces")]
  public static extern IntPtr ISsiInterfaceProviderProxy_listSupportedInterfaces(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiInterfaceProxy_getInterfaceType")]
  public static extern int ISsiInterfaceProxy_getInterfaceType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiObservationSettingsProxy_SWIGUpcast")]
  public static extern IntPtr ISsiObservationSettingsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiObservationSettingsProxy_createObservationParameter")]
  public static extern IntPtr ISsiObservationSettingsProxy_createObservationParameter(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiObservationSettingsProxy_getObservationParameters")]
  public static extern IntPtr ISsiObservationSettingsProxy_getObservationParameters(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiObservationSettingsProxy_getSsiObservationSettings")]
  public static extern IntPtr ISsiObservationSettingsProxy_getSsiObservationSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiObservationSettingsProxy_listSupportedObservationParameterTypes")]
  public static extern IntPtr ISsiObservationSettingsProxy_listSupportedObservationParameterTypes(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiObservationSettingsProxy_setObservationParameters")]
  public static extern void ISsiObservationSettingsProxy_setObservationParameters(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiOptionCodeProxy_SWIGUpcast")]
  public static extern IntPtr ISsiOptionCodeProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiOptionCodeProxy_getSsiOptionCode")]
  public static extern IntPtr ISsiOptionCodeProxy_getSsiOptionCode(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiOptionCodeProxy_installOptionCode")]
  public static extern void ISsiOptionCodeProxy_installOptionCode(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiPowerProxy_SWIGUpcast")]
  public static extern IntPtr ISsiPowerProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiPowerProxy_addCurrentPowerSourceChangedListener")]
  public static extern void ISsiPowerProxy_addCurrentPowerSourceChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiPowerProxy_getCurrentPowersource")]
  public static extern IntPtr ISsiPowerProxy_getCurrentPowersource(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiPowerProxy_getPowerSources")]
  public static extern IntPtr ISsiPowerProxy_getPowerSources(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiPowerProxy_getSsiPower")]
  public static extern IntPtr ISsiPowerProxy_getSsiPower(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiPowerProxy_removeCurrentPowerSourceChangedListener")]
  public static extern void ISsiPowerProxy_removeCurrentPowerSourceChangedListener(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiSensorNameProxy_SWIGUpcast")]
  public static extern IntPtr ISsiSensorNameProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiSensorNameProxy_getName")]
  public static extern string ISsiSensorNameProxy_getName(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiSensorNameProxy_getSsiSensorName")]
  public static extern IntPtr ISsiSensorNameProxy_getSsiSensorName(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiSensorNameProxy_setName")]
  public static extern void ISsiSensorNameProxy_setName(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiSensorPropertiesProxy_SWIGUpcast")]
  public static extern IntPtr ISsiSensorPropertiesProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiSensorPropertiesProxy_getProperty")]
  public static extern IntPtr ISsiSensorPropertiesProxy_getProperty(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiSensorPropertiesProxy_getSsiSensorProperties")]
  public static extern IntPtr ISsiSensorPropertiesProxy_getSsiSensorProperties(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiStartupConfigurationProxy_SWIGUpcast")]
  public static extern IntPtr ISsiStartupConfigurationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiStartupConfigurationProxy_getSsiStartupConfiguration")]
  public static extern IntPtr ISsiStartupConfigurationProxy_getSsiStartupConfiguration(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiStartupConfigurationProxy_getStartupMode")]
  public static extern int ISsiStartupConfigurationProxy_getStartupMode(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiStartupConfigurationProxy_isSupported")]
  public static extern bool ISsiStartupConfigurationProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiStartupConfigurationProxy_listSupportedStartupModes")]
  public static extern IntPtr ISsiStartupConfigurationProxy_listSupportedStartupModes(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiStartupConfigurationProxy_setStartupMode")]
  public static extern void ISsiStartupConfigurationProxy_setStartupMode(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiSubscriptionsProxy_SWIGUpcast")]
  public static extern IntPtr ISsiSubscriptionsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiSubscriptionsProxy_getSsiSubscriptions")]
  public static extern IntPtr ISsiSubscriptionsProxy_getSsiSubscriptions(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiSubscriptionsProxy_getSubscription")]
  public static extern IntPtr ISsiSubscriptionsProxy_getSubscription(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiSubscriptionsProxy_hasSubscription")]
  public static extern bool ISsiSubscriptionsProxy_hasSubscription(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiSubscriptionsProxy_listSupportedSubscriptionTypes")]
  public static extern IntPtr ISsiSubscriptionsProxy_listSupportedSubscriptionTypes(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiWifiConfigurationProxy_SWIGUpcast")]
  public static extern IntPtr ISsiWifiConfigurationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiWifiConfigurationProxy_createWifiParameter")]
  public static extern IntPtr ISsiWifiConfigurationProxy_createWifiParameter(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiWifiConfigurationProxy_getSsiWifiConfiguration")]
  public static extern IntPtr ISsiWifiConfigurationProxy_getSsiWifiConfiguration(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiWifiConfigurationProxy_getWifiSettings")]
  public static extern IntPtr ISsiWifiConfigurationProxy_getWifiSettings(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiWifiConfigurationProxy_isSupported")]
  public static extern bool ISsiWifiConfigurationProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiWifiConfigurationProxy_listSupportedWifiParameterTypes")]
  public static extern IntPtr ISsiWifiConfigurationProxy_listSupportedWifiParameterTypes(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISsiWifiConfigurationProxy_setWifiSettings")]
  public static extern void ISsiWifiConfigurationProxy_setWifiSettings(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IStreamingStateChangedListenerProxy_director_connect")]
  public static extern void IStreamingStateChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.SwigDelegateIStreamingStateChangedListenerProxy_0 jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IStreamingStateChangedListenerProxy_streamingStateChanged")]
  public static extern void IStreamingStateChangedListenerProxy_streamingStateChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IStringBridgeProperty_SWIGUpcast")]
  public static extern IntPtr IStringBridgeProperty_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IStringSensorProperty_SWIGUpcast")]
  public static extern IntPtr IStringSensorProperty_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IStringSensorProperty_getValue")]
  public static extern string IStringSensorProperty_getValue(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISubscriptionProxy_getEnd")]
  public static extern long ISubscriptionProxy_getEnd(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISubscriptionProxy_getOption")]
  public static extern string ISubscriptionProxy_getOption(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISubscriptionProxy_getStart")]
  public static extern long ISubscriptionProxy_getStart(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ISubscriptionProxy_getSubscriptionType")]
  public static extern int ISubscriptionProxy_getSubscriptionType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ITCPCommunicatorProxy_SWIGUpcast")]
  public static extern IntPtr ITCPCommunicatorProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ITCPCommunicatorProxy_director_connect")]
  public static extern void ITCPCommunicatorProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.ConnectDelegate jarg2, global::TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.CancelConnectDelegate jarg3, global::TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.DisconnectDelegate jarg4, global::TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.AddConnectionStateChangedListenerDelegate jarg5, global::TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.RemoveConnectionStateChangedListenerDelegate jarg6, global::TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.GetConnectionStateDelegate jarg7, global::TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.PushMessageDelegate jarg8, global::TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.SetMessageReceivedListenerDelegate jarg9, global::TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.NewMessageReceivedDelegate jarg10, global::TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.SetTargetDelegate jarg11, global::TorvaDor.DriverProxy.Common.Wrapper.ITCPCommunicatorProxy.SetUseSslDelegate jarg12);

  [DllImport(DllName, EntryPoint = "CSharp_ITCPCommunicatorProxy_setTarget")]
  public static extern bool ITCPCommunicatorProxy_setTarget(HandleRef jarg1, string jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_ITCPCommunicatorProxy_setUseSSL")]
  public static extern bool ITCPCommunicatorProxy_setUseSSL(HandleRef jarg1, bool jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ITiltCalibrationProxy_SWIGUpcast")]
  public static extern IntPtr ITiltCalibrationProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ITiltCalibrationProxy_getTiltCalibration")]
  public static extern IntPtr ITiltCalibrationProxy_getTiltCalibration(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterChannelProxy_SWIGUpcast")]
  public static extern IntPtr IWifiParameterChannelProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterChannelProxy_getChannel")]
  public static extern int IWifiParameterChannelProxy_getChannel(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterChannelProxy_getChannelRestrictions")]
  public static extern IntPtr IWifiParameterChannelProxy_getChannelRestrictions(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterChannelProxy_getParameterType")]
  public static extern int IWifiParameterChannelProxy_getParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterChannelProxy_isSupported")]
  public static extern bool IWifiParameterChannelProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterChannelProxy_listSupportedChannel")]
  public static extern IntPtr IWifiParameterChannelProxy_listSupportedChannel(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterChannelProxy_setChannel")]
  public static extern void IWifiParameterChannelProxy_setChannel(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterEncryptionProxy_SWIGUpcast")]
  public static extern IntPtr IWifiParameterEncryptionProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterEncryptionProxy_getEncryptionType")]
  public static extern int IWifiParameterEncryptionProxy_getEncryptionType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterEncryptionProxy_getIsFactoryKey")]
  public static extern bool IWifiParameterEncryptionProxy_getIsFactoryKey(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterEncryptionProxy_getKey")]
  public static extern string IWifiParameterEncryptionProxy_getKey(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterEncryptionProxy_getParameterType")]
  public static extern int IWifiParameterEncryptionProxy_getParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterEncryptionProxy_isSupported")]
  public static extern bool IWifiParameterEncryptionProxy_isSupported(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterEncryptionProxy_listSupportedEncryptionType")]
  public static extern IntPtr IWifiParameterEncryptionProxy_listSupportedEncryptionType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterEncryptionProxy_setEncryptionType")]
  public static extern void IWifiParameterEncryptionProxy_setEncryptionType(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterEncryptionProxy_setKey")]
  public static extern void IWifiParameterEncryptionProxy_setKey(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterProxy_getParameterType")]
  public static extern int IWifiParameterProxy_getParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterProxy_getWifiParameterChannel")]
  public static extern IntPtr IWifiParameterProxy_getWifiParameterChannel(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterProxy_getWifiParameterEncryption")]
  public static extern IntPtr IWifiParameterProxy_getWifiParameterEncryption(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterProxy_getWifiParameterRestrictions")]
  public static extern IntPtr IWifiParameterProxy_getWifiParameterRestrictions(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterProxy_getWifiParameterSSID")]
  public static extern IntPtr IWifiParameterProxy_getWifiParameterSSID(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterRestrictionsProxy_IsSupported")]
  public static extern bool IWifiParameterRestrictionsProxy_IsSupported(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterRestrictionsProxy_ListSupportedCountryCode")]
  public static extern IntPtr IWifiParameterRestrictionsProxy_ListSupportedCountryCode(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterRestrictionsProxy_SWIGUpcast")]
  public static extern IntPtr IWifiParameterRestrictionsProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterRestrictionsProxy_getCountryCode")]
  public static extern int IWifiParameterRestrictionsProxy_getCountryCode(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterRestrictionsProxy_getIndoorOnly")]
  public static extern bool IWifiParameterRestrictionsProxy_getIndoorOnly(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterRestrictionsProxy_getParameterType")]
  public static extern int IWifiParameterRestrictionsProxy_getParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterRestrictionsProxy_getUseDFS600s")]
  public static extern bool IWifiParameterRestrictionsProxy_getUseDFS600s(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterRestrictionsProxy_getUseDFS60s")]
  public static extern bool IWifiParameterRestrictionsProxy_getUseDFS60s(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterRestrictionsProxy_setCountryCode")]
  public static extern void IWifiParameterRestrictionsProxy_setCountryCode(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterRestrictionsProxy_setIndoorOnly")]
  public static extern void IWifiParameterRestrictionsProxy_setIndoorOnly(HandleRef jarg1, bool jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterRestrictionsProxy_setUseDFS600s")]
  public static extern void IWifiParameterRestrictionsProxy_setUseDFS600s(HandleRef jarg1, bool jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterRestrictionsProxy_setUseDFS60s")]
  public static extern void IWifiParameterRestrictionsProxy_setUseDFS60s(HandleRef jarg1, bool jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterSSIDProxy_SWIGUpcast")]
  public static extern IntPtr IWifiParameterSSIDProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterSSIDProxy_getParameterType")]
  public static extern int IWifiParameterSSIDProxy_getParameterType(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterSSIDProxy_getSSID")]
  public static extern string IWifiParameterSSIDProxy_getSSID(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_IWifiParameterSSIDProxy_setSSID")]
  public static extern void IWifiParameterSSIDProxy_setSSID(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_InstrumentAccuracyProfileVector_getitem")]
  public static extern int InstrumentAccuracyProfileVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_InstrumentAccuracyProfileVector_size")]
  public static extern uint InstrumentAccuracyProfileVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ObservationParameterTypeVector_getitem")]
  public static extern int ObservationParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ObservationParameterTypeVector_size")]
  public static extern uint ObservationParameterTypeVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_ObservationParameterVector_Add")]
  public static extern void ObservationParameterVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ObservationParameterVector_getitem")]
  public static extern IntPtr ObservationParameterVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_ObservationParameterVector_size")]
  public static extern uint ObservationParameterVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_OneByteLuminanceProxy_SWIGUpcast")]
  public static extern IntPtr OneByteLuminanceProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_OneByteLuminanceProxy_getLuminance")]
  public static extern byte OneByteLuminanceProxy_getLuminance(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_OneByteLuminanceProxy_setLuminance")]
  public static extern void OneByteLuminanceProxy_setLuminance(HandleRef jarg1, byte jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_PowerSourceEventProxy_getPowerSource")]
  public static extern IntPtr PowerSourceEventProxy_getPowerSource(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_RGBColorModelProxy_SWIGUpcast")]
  public static extern IntPtr RGBColorModelProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_RGBColorModelProxy_getBlue")]
  public static extern byte RGBColorModelProxy_getBlue(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_RGBColorModelProxy_getGreen")]
  public static extern byte RGBColorModelProxy_getGreen(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_RGBColorModelProxy_getRed")]
  public static extern byte RGBColorModelProxy_getRed(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_RGBColorModelProxy_setBlue")]
  public static extern void RGBColorModelProxy_setBlue(HandleRef jarg1, byte jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_RGBColorModelProxy_setGreen")]
  public static extern void RGBColorModelProxy_setGreen(HandleRef jarg1, byte jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_RGBColorModelProxy_setRed")]
  public static extern void RGBColorModelProxy_setRed(HandleRef jarg1, byte jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_Spherical3DPointProxy_SWIGUpcast")]
  public static extern IntPtr Spherical3DPointProxy_SWIGUpcast(IntPtr jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_Spherical3DPointProxy_getHorizontalAngle")]
  public static extern double Spherical3DPointProxy_getHorizontalAngle(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_Spherical3DPointProxy_getSlopeDistance")]
  public static extern double Spherical3DPointProxy_getSlopeDistance(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_Spherical3DPointProxy_getVerticalAngle")]
  public static extern double Spherical3DPointProxy_getVerticalAngle(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_Spherical3DPointProxy_setHorizontalAngle")]
  public static extern void Spherical3DPointProxy_setHorizontalAngle(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_Spherical3DPointProxy_setSlopeDistance")]
  public static extern void Spherical3DPointProxy_setSlopeDistance(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_Spherical3DPointProxy_setVerticalAngle")]
  public static extern void Spherical3DPointProxy_setVerticalAngle(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_SphericalAnglesProxy_add")]
  public static extern void SphericalAnglesProxy_add(HandleRef jarg1, double jarg2, double jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_SphericalAnglesProxy_getHorizontalAngle")]
  public static extern double SphericalAnglesProxy_getHorizontalAngle(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_SphericalAnglesProxy_getVerticalAngle")]
  public static extern double SphericalAnglesProxy_getVerticalAngle(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_SphericalAnglesProxy_invalidate")]
  public static extern void SphericalAnglesProxy_invalidate(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_SphericalAnglesProxy_isValid")]
  public static extern bool SphericalAnglesProxy_isValid(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_SsiInterfaceTypeVector_getitem")]
  public static extern int SsiInterfaceTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_SsiInterfaceTypeVector_size")]
  public static extern uint SsiInterfaceTypeVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_StartupModeVector_getitem")]
  public static extern int StartupModeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_StartupModeVector_size")]
  public static extern uint StartupModeVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_StreamingStateChangedEventProxy_getStreamingState")]
  public static extern int StreamingStateChangedEventProxy_getStreamingState(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_SubscriptionTypeVector_getitem")]
  public static extern int SubscriptionTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_SubscriptionTypeVector_size")]
  public static extern uint SubscriptionTypeVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_TimeEstimateProxy_getPredictedDuration")]
  public static extern double TimeEstimateProxy_getPredictedDuration(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_TimeEstimateProxy_getTimeElapsed")]
  public static extern double TimeEstimateProxy_getTimeElapsed(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_TimeEstimateProxy_getTimeRemaining")]
  public static extern double TimeEstimateProxy_getTimeRemaining(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_Add")]
  public static extern void VectorDouble_Add(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_AddRange")]
  public static extern void VectorDouble_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_Clear")]
  public static extern void VectorDouble_Clear(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_Contains")]
  public static extern bool VectorDouble_Contains(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_GetRange")]
  public static extern IntPtr VectorDouble_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_IndexOf")]
  public static extern int VectorDouble_IndexOf(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_Insert")]
  public static extern void VectorDouble_Insert(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_InsertRange")]
  public static extern void VectorDouble_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_LastIndexOf")]
  public static extern int VectorDouble_LastIndexOf(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_Remove")]
  public static extern bool VectorDouble_Remove(HandleRef jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_RemoveAt")]
  public static extern void VectorDouble_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_RemoveRange")]
  public static extern void VectorDouble_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_Repeat")]
  public static extern IntPtr VectorDouble_Repeat(double jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_Reverse__SWIG_0")]
  public static extern void VectorDouble_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_Reverse__SWIG_1")]
  public static extern void VectorDouble_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_SetRange")]
  public static extern void VectorDouble_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_capacity")]
  public static extern uint VectorDouble_capacity(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_getitem")]
  public static extern double VectorDouble_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_getitemcopy")]
  public static extern double VectorDouble_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_reserve")]
  public static extern void VectorDouble_reserve(HandleRef jarg1, uint jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_setitem")]
  public static extern void VectorDouble_setitem(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorDouble_size")]
  public static extern uint VectorDouble_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_Add")]
  public static extern void VectorString_Add(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_AddRange")]
  public static extern void VectorString_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_Clear")]
  public static extern void VectorString_Clear(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_Contains")]
  public static extern bool VectorString_Contains(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_GetRange")]
  public static extern IntPtr VectorString_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_IndexOf")]
  public static extern int VectorString_IndexOf(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_Insert")]
  public static extern void VectorString_Insert(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_InsertRange")]
  public static extern void VectorString_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_LastIndexOf")]
  public static extern int VectorString_LastIndexOf(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_Remove")]
  public static extern bool VectorString_Remove(HandleRef jarg1, string jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_RemoveAt")]
  public static extern void VectorString_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_RemoveRange")]
  public static extern void VectorString_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_Repeat")]
  public static extern IntPtr VectorString_Repeat(string jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_Reverse__SWIG_0")]
  public static extern void VectorString_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_Reverse__SWIG_1")]
  public static extern void VectorString_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_SetRange")]
  public static extern void VectorString_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_capacity")]
  public static extern uint VectorString_capacity(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_getitem")]
  public static extern string VectorString_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_getitemcopy")]
  public static extern string VectorString_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_reserve")]
  public static extern void VectorString_reserve(HandleRef jarg1, uint jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_setitem")]
  public static extern void VectorString_setitem(HandleRef jarg1, int jarg2, string jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_VectorString_size")]
  public static extern uint VectorString_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_WifiParameterTypeVector_getitem")]
  public static extern int WifiParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_WifiParameterTypeVector_size")]
  public static extern uint WifiParameterTypeVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_WifiParameterVector_Add")]
  public static extern void WifiParameterVector_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_WifiParameterVector_getitem")]
  public static extern IntPtr WifiParameterVector_getitem(HandleRef jarg1, int jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_WifiParameterVector_size")]
  public static extern uint WifiParameterVector_size(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_WifiSettingsProxy_getParameters")]
  public static extern IntPtr WifiSettingsProxy_getParameters(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_BridgePropertyEventProxy")]
  public static extern void delete_BridgePropertyEventProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_CalibrationContainerVector")]
  public static extern void delete_CalibrationContainerVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_CalibrationParameterTypeVector")]
  public static extern void delete_CalibrationParameterTypeVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_CalibrationProgressProxy")]
  public static extern void delete_CalibrationProgressProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_CalibrationRequirementTypeVector")]
  public static extern void delete_CalibrationRequirementTypeVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_CalibrationResultsEventProxy")]
  public static extern void delete_CalibrationResultsEventProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_CalibrationStateChangedEventProxy")]
  public static extern void delete_CalibrationStateChangedEventProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_CalibrationStepChangedEventProxy")]
  public static extern void delete_CalibrationStepChangedEventProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_CalibrationTypeEventProxy")]
  public static extern void delete_CalibrationTypeEventProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_Cartesian2DPointProxy")]
  public static extern void delete_Cartesian2DPointProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_Cartesian3DPointProxy")]
  public static extern void delete_Cartesian3DPointProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ChannelRestrictionProxy")]
  public static extern void delete_ChannelRestrictionProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ChannelRestrictionVector")]
  public static extern void delete_ChannelRestrictionVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ChannelVector")]
  public static extern void delete_ChannelVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ConnectionParameterTypeVector")]
  public static extern void delete_ConnectionParameterTypeVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ConnectionSettingsProxy")]
  public static extern void delete_ConnectionSettingsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ConnectionTypeVector")]
  public static extern void delete_ConnectionTypeVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_CorrectionValueTypeVector")]
  public static extern void delete_CorrectionValueTypeVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_CountryCodeVector")]
  public static extern void delete_CountryCodeVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_DisconnectModeVector")]
  public static extern void delete_DisconnectModeVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_EncryptionTypeVector")]
  public static extern void delete_EncryptionTypeVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_FileListContainerProxy")]
  public static extern void delete_FileListContainerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_FileSystemInformationProxy")]
  public static extern void delete_FileSystemInformationProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_HaVaAnglesProxy")]
  public static extern void delete_HaVaAnglesProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_HaVaAnglesVector")]
  public static extern void delete_HaVaAnglesVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_I2DPointProxy")]
  public static extern void delete_I2DPointProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_I3DPointProxy")]
  public static extern void delete_I3DPointProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IActiveCalibrationChangedListenerProxy")]
  public static extern void delete_IActiveCalibrationChangedListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IApplicationLicenseProxy")]
  public static extern void delete_IApplicationLicenseProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IApplicationLicenseV2Proxy")]
  public static extern void delete_IApplicationLicenseV2Proxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBatteryProxy")]
  public static extern void delete_IBatteryProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBatteryStateBridgeProperty")]
  public static extern void delete_IBatteryStateBridgeProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBoolSensorProperty")]
  public static extern void delete_IBoolSensorProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBridgeConnectedPropertyProxy")]
  public static extern void delete_IBridgeConnectedPropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBridgeConnectionTypePropertyProxy")]
  public static extern void delete_IBridgeConnectionTypePropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBridgeFirmwarePropertyProxy")]
  public static extern void delete_IBridgeFirmwarePropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBridgePowerLevelPropertyProxy")]
  public static extern void delete_IBridgePowerLevelPropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBridgePowerSourcePropertyProxy")]
  public static extern void delete_IBridgePowerSourcePropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBridgePowerStatePropertyProxy")]
  public static extern void delete_IBridgePowerStatePropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBridgePropertyChangedListenerProxy")]
  public static extern void delete_IBridgePropertyChangedListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBridgePropertyProxy")]
  public static extern void delete_IBridgePropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBridgeSerialNumberPropertyProxy")]
  public static extern void delete_IBridgeSerialNumberPropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBridgeUpdateListenerProxy")]
  public static extern void delete_IBridgeUpdateListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IBridgeVersionPropertyProxy")]
  public static extern void delete_IBridgeVersionPropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationContainerProxy")]
  public static extern void delete_ICalibrationContainerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationParameterIgnoreWarningProxy")]
  public static extern void delete_ICalibrationParameterIgnoreWarningProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationParameterProxy")]
  public static extern void delete_ICalibrationParameterProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationParameterReportFilePathProxy")]
  public static extern void delete_ICalibrationParameterReportFilePathProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationParameterVector")]
  public static extern void delete_ICalibrationParameterVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationProgressListenerProxy")]
  public static extern void delete_ICalibrationProgressListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationRequirementProxy")]
  public static extern void delete_ICalibrationRequirementProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationResultProxy")]
  public static extern void delete_ICalibrationResultProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationResultVector")]
  public static extern void delete_ICalibrationResultVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationResultsListenerProxy")]
  public static extern void delete_ICalibrationResultsListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationStateChangedListenerProxy")]
  public static extern void delete_ICalibrationStateChangedListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationStepAutomaticProxy")]
  public static extern void delete_ICalibrationStepAutomaticProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationStepChangedListenerProxy")]
  public static extern void delete_ICalibrationStepChangedListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationStepManualProxy")]
  public static extern void delete_ICalibrationStepManualProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationStepProxy")]
  public static extern void delete_ICalibrationStepProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationStepResultProxy")]
  public static extern void delete_ICalibrationStepResultProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICalibrationStepVector")]
  public static extern void delete_ICalibrationStepVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IColorProxy")]
  public static extern void delete_IColorProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICommunicatorProxy")]
  public static extern void delete_ICommunicatorProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionParameterBluetoothSettingsProxy")]
  public static extern void delete_IConnectionParameterBluetoothSettingsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionParameterDiagnosticSettingsProxy")]
  public static extern void delete_IConnectionParameterDiagnosticSettingsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionParameterExternalSettingsProxy")]
  public static extern void delete_IConnectionParameterExternalSettingsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionParameterPinProxy")]
  public static extern void delete_IConnectionParameterPinProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionParameterProxy")]
  public static extern void delete_IConnectionParameterProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionParameterPukProxy")]
  public static extern void delete_IConnectionParameterPukProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionParameterRadioSettingsProxy")]
  public static extern void delete_IConnectionParameterRadioSettingsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionParameterSerialNumberProxy")]
  public static extern void delete_IConnectionParameterSerialNumberProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionParameterSerialSettingsProxy")]
  public static extern void delete_IConnectionParameterSerialSettingsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionParameterTCPIPSettingsProxy")]
  public static extern void delete_IConnectionParameterTCPIPSettingsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionParameterUSBSettingsProxy")]
  public static extern void delete_IConnectionParameterUSBSettingsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionParameterVector")]
  public static extern void delete_IConnectionParameterVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionParameterWifiSettingsProxy")]
  public static extern void delete_IConnectionParameterWifiSettingsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionStateChangedListenerProxy")]
  public static extern void delete_IConnectionStateChangedListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IConnectionTypeBridgeProperty")]
  public static extern void delete_IConnectionTypeBridgeProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ICurrentPowerSourceChangedListenerProxy")]
  public static extern void delete_ICurrentPowerSourceChangedListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IDoubleBridgeProperty")]
  public static extern void delete_IDoubleBridgeProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IDriverInformationProxy")]
  public static extern void delete_IDriverInformationProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IDriverManagerProxy")]
  public static extern void delete_IDriverManagerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IDriverProxy")]
  public static extern void delete_IDriverProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IEventReceivedListenerProxy")]
  public static extern void delete_IEventReceivedListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IExternalPowerProxy")]
  public static extern void delete_IExternalPowerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFileInfoProxy")]
  public static extern void delete_IFileInfoProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFileProgressListenerProxy")]
  public static extern void delete_IFileProgressListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFileSystemChangedListenerProxy")]
  public static extern void delete_IFileSystemChangedListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFirmwareUpdateProgressListenerProxy")]
  public static extern void delete_IFirmwareUpdateProgressListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFirmwareUpdateRecommendedPropertyProxy")]
  public static extern void delete_IFirmwareUpdateRecommendedPropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFolderInfoProxy")]
  public static extern void delete_IFolderInfoProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFrameBoundsProxy")]
  public static extern void delete_IFrameBoundsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFrameDomeProxy")]
  public static extern void delete_IFrameDomeProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFrameFullProxy")]
  public static extern void delete_IFrameFullProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFramePlanarProxy")]
  public static extern void delete_IFramePlanarProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFramePolygonalProxy")]
  public static extern void delete_IFramePolygonalProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFrameProxy")]
  public static extern void delete_IFrameProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFrameRectangularProxy")]
  public static extern void delete_IFrameRectangularProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFrameRingProxy")]
  public static extern void delete_IFrameRingProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IFrameVerticalLimitsProxy")]
  public static extern void delete_IFrameVerticalLimitsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IImuCenteringAlignmentErrorProxy")]
  public static extern void delete_IImuCenteringAlignmentErrorProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IInstalledMemoryPropertyProxy")]
  public static extern void delete_IInstalledMemoryPropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IInstrumentAccuracyProxy")]
  public static extern void delete_IInstrumentAccuracyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IInstrumentAccuracyTotalStationProxy")]
  public static extern void delete_IInstrumentAccuracyTotalStationProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IInstrumentEdmRangeProxy")]
  public static extern void delete_IInstrumentEdmRangeProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IInstrumentErrorProxy")]
  public static extern void delete_IInstrumentErrorProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IInternalBatteryProxy")]
  public static extern void delete_IInternalBatteryProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ILicenseChangedEventListenerProxy")]
  public static extern void delete_ILicenseChangedEventListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ILongSensorProperty")]
  public static extern void delete_ILongSensorProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ILuminanceProxy")]
  public static extern void delete_ILuminanceProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IMagnetometerAlignmentProxy")]
  public static extern void delete_IMagnetometerAlignmentProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IMagnetometerCalibrationProxy")]
  public static extern void delete_IMagnetometerCalibrationProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IMessageReceivedListenerProxy")]
  public static extern void delete_IMessageReceivedListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IObservationParameterProxy")]
  public static extern void delete_IObservationParameterProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IObservationWarningLevelProxy")]
  public static extern void delete_IObservationWarningLevelProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IOneByteLuminanceProxy")]
  public static extern void delete_IOneByteLuminanceProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IPowerSourceBridgeProperty")]
  public static extern void delete_IPowerSourceBridgeProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IPowerSourceProxy")]
  public static extern void delete_IPowerSourceProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IPowerSourceVector")]
  public static extern void delete_IPowerSourceVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IRGBColorModelProxy")]
  public static extern void delete_IRGBColorModelProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IRadioBatteryProxy")]
  public static extern void delete_IRadioBatteryProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IRawMessageListenerProxy")]
  public static extern void delete_IRawMessageListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISensorFirmwarePropertyProxy")]
  public static extern void delete_ISensorFirmwarePropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISensorFirmwareWarrantyDatePropertyProxy")]
  public static extern void delete_ISensorFirmwareWarrantyDatePropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISensorLicensedPropertyProxy")]
  public static extern void delete_ISensorLicensedPropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISensorModelPropertyProxy")]
  public static extern void delete_ISensorModelPropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISensorNamePropertyProxy")]
  public static extern void delete_ISensorNamePropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISensorNeedsConfigurationPropertyProxy")]
  public static extern void delete_ISensorNeedsConfigurationPropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISensorPropertyProxy")]
  public static extern void delete_ISensorPropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISensorProxy")]
  public static extern void delete_ISensorProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISensorSerialNumberPropertyProxy")]
  public static extern void delete_ISensorSerialNumberPropertyProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISerialCommunicatorProxy")]
  public static extern void delete_ISerialCommunicatorProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiAuthenticationProxy")]
  public static extern void delete_ISsiAuthenticationProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiCalibrationProxy")]
  public static extern void delete_ISsiCalibrationProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiCorrectionValuesProxy")]
  public static extern void delete_ISsiCorrectionValuesProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiDiagnosticsProxy")]
  public static extern void delete_ISsiDiagnosticsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiFirmwareUpdateProxy")]
  public static extern void delete_ISsiFirmwareUpdateProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiInstrumentAccuraciesProxy")]
  public static extern void delete_ISsiInstrumentAccuraciesProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiInstrumentEdmRangeProxy")]
  public static extern void delete_ISsiInstrumentEdmRangeProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiInstrumentFilesProxy")]
  public static extern void delete_ISsiInstrumentFilesProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiInterfaceProviderProxy")]
  public static extern void delete_ISsiInterfaceProviderProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiInterfaceProxy")]
  public static extern void delete_ISsiInterfaceProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiObservationSettingsProxy")]
  public static extern void delete_ISsiObservationSettingsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiOptionCodeProxy")]
  public static extern void delete_ISsiOptionCodeProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiPowerProxy")]
  public static extern void delete_ISsiPowerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiSensorNameProxy")]
  public static extern void delete_ISsiSensorNameProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiSensorPropertiesProxy")]
  public static extern void delete_ISsiSensorPropertiesProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiStartupConfigurationProxy")]
  public static extern void delete_ISsiStartupConfigurationProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiSubscriptionsProxy")]
  public static extern void delete_ISsiSubscriptionsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISsiWifiConfigurationProxy")]
  public static extern void delete_ISsiWifiConfigurationProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IStreamingStateChangedListenerProxy")]
  public static extern void delete_IStreamingStateChangedListenerProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IStringBridgeProperty")]
  public static extern void delete_IStringBridgeProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IStringSensorProperty")]
  public static extern void delete_IStringSensorProperty(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ISubscriptionProxy")]
  public static extern void delete_ISubscriptionProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ITCPCommunicatorProxy")]
  public static extern void delete_ITCPCommunicatorProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ITiltCalibrationProxy")]
  public static extern void delete_ITiltCalibrationProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IWifiParameterChannelProxy")]
  public static extern void delete_IWifiParameterChannelProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IWifiParameterEncryptionProxy")]
  public static extern void delete_IWifiParameterEncryptionProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IWifiParameterProxy")]
  public static extern void delete_IWifiParameterProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IWifiParameterRestrictionsProxy")]
  public static extern void delete_IWifiParameterRestrictionsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_IWifiParameterSSIDProxy")]
  public static extern void delete_IWifiParameterSSIDProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_InstrumentAccuracyProfileVector")]
  public static extern void delete_InstrumentAccuracyProfileVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ObservationParameterTypeVector")]
  public static extern void delete_ObservationParameterTypeVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_ObservationParameterVector")]
  public static extern void delete_ObservationParameterVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_OneByteLuminanceProxy")]
  public static extern void delete_OneByteLuminanceProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_PowerSourceEventProxy")]
  public static extern void delete_PowerSourceEventProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_RGBColorModelProxy")]
  public static extern void delete_RGBColorModelProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_Spherical3DPointProxy")]
  public static extern void delete_Spherical3DPointProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_SphericalAnglesProxy")]
  public static extern void delete_SphericalAnglesProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_SsiInterfaceTypeVector")]
  public static extern void delete_SsiInterfaceTypeVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_StartupModeVector")]
  public static extern void delete_StartupModeVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_StreamingStateChangedEventProxy")]
  public static extern void delete_StreamingStateChangedEventProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_SubscriptionTypeVector")]
  public static extern void delete_SubscriptionTypeVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_TimeEstimateProxy")]
  public static extern void delete_TimeEstimateProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_VectorDouble")]
  public static extern void delete_VectorDouble(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_VectorString")]
  public static extern void delete_VectorString(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_WifiParameterTypeVector")]
  public static extern void delete_WifiParameterTypeVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_WifiParameterVector")]
  public static extern void delete_WifiParameterVector(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_delete_WifiSettingsProxy")]
  public static extern void delete_WifiSettingsProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_CalibrationStepChangedEventProxy")]
  public static extern IntPtr new_CalibrationStepChangedEventProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_CalibrationTypeEventProxy")]
  public static extern IntPtr new_CalibrationTypeEventProxy(int jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_Cartesian2DPointProxy__SWIG_0")]
  public static extern IntPtr new_Cartesian2DPointProxy__SWIG_0(double jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_new_Cartesian2DPointProxy__SWIG_1")]
  public static extern IntPtr new_Cartesian2DPointProxy__SWIG_1(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_Cartesian3DPointProxy__SWIG_0")]
  public static extern IntPtr new_Cartesian3DPointProxy__SWIG_0(double jarg1, double jarg2, double jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_new_Cartesian3DPointProxy__SWIG_1")]
  public static extern IntPtr new_Cartesian3DPointProxy__SWIG_1(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_ChannelRestrictionProxy")]
  public static extern IntPtr new_ChannelRestrictionProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_ChannelRestrictionVector")]
  public static extern IntPtr new_ChannelRestrictionVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_ChannelVector")]
  public static extern IntPtr new_ChannelVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_ConnectionParameterTypeVector")]
  public static extern IntPtr new_ConnectionParameterTypeVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_ConnectionSettingsProxy__SWIG_0")]
  public static extern IntPtr new_ConnectionSettingsProxy__SWIG_0(int jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_ConnectionSettingsProxy__SWIG_1")]
  public static extern IntPtr new_ConnectionSettingsProxy__SWIG_1(int jarg1, HandleRef jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_new_ConnectionTypeVector")]
  public static extern IntPtr new_ConnectionTypeVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_CorrectionValueTypeVector")]
  public static extern IntPtr new_CorrectionValueTypeVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_CountryCodeVector")]
  public static extern IntPtr new_CountryCodeVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_DisconnectModeVector")]
  public static extern IntPtr new_DisconnectModeVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_EncryptionTypeVector")]
  public static extern IntPtr new_EncryptionTypeVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_FileListContainerProxy__SWIG_0")]
  public static extern IntPtr new_FileListContainerProxy__SWIG_0();

  [DllImport(DllName, EntryPoint = "CSharp_new_FileListContainerProxy__SWIG_1")]
  public static extern IntPtr new_FileListContainerProxy__SWIG_1(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_FileSystemInformationProxy")]
  public static extern IntPtr new_FileSystemInformationProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_HaVaAnglesProxy")]
  public static extern IntPtr new_HaVaAnglesProxy(double jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_new_HaVaAnglesVector")]
  public static extern IntPtr new_HaVaAnglesVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_I2DPointProxy")]
  public static extern IntPtr new_I2DPointProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_I3DPointProxy")]
  public static extern IntPtr new_I3DPointProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_IActiveCalibrationChangedListenerProxy")]
  public static extern IntPtr new_IActiveCalibrationChangedListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_IApplicationLicenseProxy")]
  public static extern IntPtr new_IApplicationLicenseProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_IApplicationLicenseV2Proxy")]
  public static extern IntPtr new_IApplicationLicenseV2Proxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_IBridgePropertyChangedListenerProxy")]
  public static extern IntPtr new_IBridgePropertyChangedListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_IBridgeUpdateListenerProxy")]
  public static extern IntPtr new_IBridgeUpdateListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_ICalibrationParameterVector__SWIG_0")]
  public static extern IntPtr new_ICalibrationParameterVector__SWIG_0();

  [DllImport(DllName, EntryPoint = "CSharp_new_ICalibrationParameterVector__SWIG_1")]
  public static extern IntPtr new_ICalibrationParameterVector__SWIG_1(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_ICalibrationParameterVector__SWIG_2")]
  public static extern IntPtr new_ICalibrationParameterVector__SWIG_2(int jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_ICalibrationProgressListenerProxy")]
  public static extern IntPtr new_ICalibrationProgressListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_ICalibrationResultVector")]
  public static extern IntPtr new_ICalibrationResultVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_ICalibrationResultsListenerProxy")]
  public static extern IntPtr new_ICalibrationResultsListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_ICalibrationStateChangedListenerProxy")]
  public static extern IntPtr new_ICalibrationStateChangedListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_ICalibrationStepChangedListenerProxy")]
  public static extern IntPtr new_ICalibrationStepChangedListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_ICommunicatorProxy")]
  public static extern IntPtr new_ICommunicatorProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_IConnectionParameterVector__SWIG_0")]
  public static extern IntPtr new_IConnectionParameterVector__SWIG_0();

  [DllImport(DllName, EntryPoint = "CSharp_new_IConnectionParameterVector__SWIG_1")]
  public static extern IntPtr new_IConnectionParameterVector__SWIG_1(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_IConnectionParameterVector__SWIG_2")]
  public static extern IntPtr new_IConnectionParameterVector__SWIG_2(int jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_IConnectionStateChangedListenerProxy")]
  public static extern IntPtr new_IConnectionStateChangedListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_ICurrentPowerSourceChangedListenerProxy")]
  public static extern IntPtr new_ICurrentPowerSourceChangedListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_IFileProgressListenerProxy")]
  public static extern IntPtr new_IFileProgressListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_IFileSystemChangedListenerProxy")]
  public static extern IntPtr new_IFileSystemChangedListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_IFirmwareUpdateProgressListenerProxy")]
  public static extern IntPtr new_IFirmwareUpdateProgressListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_ILuminanceProxy")]
  public static extern IntPtr new_ILuminanceProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_IPowerSourceVector")]
  public static extern IntPtr new_IPowerSourceVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_IRawMessageListenerProxy")]
  public static extern IntPtr new_IRawMessageListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_ISensorPropertyProxy")]
  public static extern IntPtr new_ISensorPropertyProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_ISerialCommunicatorProxy")]
  public static extern IntPtr new_ISerialCommunicatorProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_IStreamingStateChangedListenerProxy")]
  public static extern IntPtr new_IStreamingStateChangedListenerProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_ITCPCommunicatorProxy")]
  public static extern IntPtr new_ITCPCommunicatorProxy();

  [DllImport(DllName, EntryPoint = "CSharp_new_InstrumentAccuracyProfileVector")]
  public static extern IntPtr new_InstrumentAccuracyProfileVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_ObservationParameterVector")]
  public static extern IntPtr new_ObservationParameterVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_OneByteLuminanceProxy")]
  public static extern IntPtr new_OneByteLuminanceProxy(byte jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_PowerSourceEventProxy")]
  public static extern IntPtr new_PowerSourceEventProxy(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_RGBColorModelProxy")]
  public static extern IntPtr new_RGBColorModelProxy(byte jarg1, byte jarg2, byte jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_new_Spherical3DPointProxy")]
  public static extern IntPtr new_Spherical3DPointProxy(double jarg1, double jarg2, double jarg3);

  [DllImport(DllName, EntryPoint = "CSharp_new_SphericalAnglesProxy__SWIG_0")]
  public static extern IntPtr new_SphericalAnglesProxy__SWIG_0(double jarg1, double jarg2);

  [DllImport(DllName, EntryPoint = "CSharp_new_SphericalAnglesProxy__SWIG_1")]
  public static extern IntPtr new_SphericalAnglesProxy__SWIG_1();

  [DllImport(DllName, EntryPoint = "CSharp_new_SphericalAnglesProxy__SWIG_2")]
  public static extern IntPtr new_SphericalAnglesProxy__SWIG_2(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_SsiInterfaceTypeVector")]
  public static extern IntPtr new_SsiInterfaceTypeVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_VectorDouble__SWIG_0")]
  public static extern IntPtr new_VectorDouble__SWIG_0();

  [DllImport(DllName, EntryPoint = "CSharp_new_VectorDouble__SWIG_1")]
  public static extern IntPtr new_VectorDouble__SWIG_1(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_VectorDouble__SWIG_2")]
  public static extern IntPtr new_VectorDouble__SWIG_2(int jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_VectorString__SWIG_0")]
  public static extern IntPtr new_VectorString__SWIG_0();

  [DllImport(DllName, EntryPoint = "CSharp_new_VectorString__SWIG_1")]
  public static extern IntPtr new_VectorString__SWIG_1(HandleRef jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_VectorString__SWIG_2")]
  public static extern IntPtr new_VectorString__SWIG_2(int jarg1);

  [DllImport(DllName, EntryPoint = "CSharp_new_WifiParameterTypeVector")]
  public static extern IntPtr new_WifiParameterTypeVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_WifiParameterVector")]
  public static extern IntPtr new_WifiParameterVector();

  [DllImport(DllName, EntryPoint = "CSharp_new_WifiSettingsProxy")]
  public static extern IntPtr new_WifiSettingsProxy(HandleRef jarg1);
}

}
