using System;
using System.Runtime.InteropServices;

namespace CalibrationBridge {
  /// <summary>
  /// The entry points of TorvaDor.CSWrapped.TotalStation.dll, named as the wrapper classes call them.
  /// </summary>
  internal partial class NativeBindings
  {
    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Brimeto360CheckIdModeVector_getitem")]
    public static extern int Brimeto360CheckIdModeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Brimeto360CheckIdModeVector_size")]
    public static extern uint Brimeto360CheckIdModeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_BrimetoMultiTrackCheckIdModeVector_getitem")]
    public static extern int BrimetoMultiTrackCheckIdModeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_BrimetoMultiTrackCheckIdModeVector_size")]
    public static extern uint BrimetoMultiTrackCheckIdModeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ButtonTypeVector_getitem")]
    public static extern int ButtonTypeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ButtonTypeVector_size")]
    public static extern uint ButtonTypeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimeto360PassiveTargetProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr CSharp_IBrimeto360PassiveTargetProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimeto360TargetProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr CSharp_IBrimeto360TargetProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimeto360TargetProxy_getCheckIdMode")]
    public static extern int CSharp_IBrimeto360TargetProxy_getCheckIdMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimeto360TargetProxy_isCheckIdModeSupported")]
    public static extern bool CSharp_IBrimeto360TargetProxy_isCheckIdModeSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimeto360TargetProxy_listSupportedCheckIdModes")]
    public static extern IntPtr CSharp_IBrimeto360TargetProxy_listSupportedCheckIdModes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimeto360TargetProxy_setCheckIdMode")]
    public static extern void CSharp_IBrimeto360TargetProxy_setCheckIdMode(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimetoActiveTrack360TargetProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr CSharp_IBrimetoActiveTrack360TargetProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimetoMultiTrackMachineControlSwitchToTargetProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr CSharp_IBrimetoMultiTrackMachineControlSwitchToTargetProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimetoMultiTrackMachineControlSwitchToTargetProxy_getPosition")]
    public static extern IntPtr CSharp_IBrimetoMultiTrackMachineControlSwitchToTargetProxy_getPosition(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimetoMultiTrackMachineControlSwitchToTargetProxy_setPosition")]
    public static extern void CSharp_IBrimetoMultiTrackMachineControlSwitchToTargetProxy_setPosition(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimetoMultiTrackMachineControlTargetProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr CSharp_IBrimetoMultiTrackMachineControlTargetProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimetoMultiTrackPassiveTargetProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr CSharp_IBrimetoMultiTrackPassiveTargetProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimetoMultiTrackTargetProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr CSharp_IBrimetoMultiTrackTargetProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimetoMultiTrackTargetProxy_getCheckIdMode")]
    public static extern int CSharp_IBrimetoMultiTrackTargetProxy_getCheckIdMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimetoMultiTrackTargetProxy_isCheckIdModeSupported")]
    public static extern bool CSharp_IBrimetoMultiTrackTargetProxy_isCheckIdModeSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimetoMultiTrackTargetProxy_listSupportedCheckIdModes")]
    public static extern IntPtr CSharp_IBrimetoMultiTrackTargetProxy_listSupportedCheckIdModes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBrimetoMultiTrackTargetProxy_setCheckIdMode")]
    public static extern void CSharp_IBrimetoMultiTrackTargetProxy_setCheckIdMode(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDataListenerProxy_director_connect")]
    public static extern void CSharp_IDataListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.IDataListenerProxy.DataUpdateCallback jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDataListenerProxy_onDataUpdate")]
    public static extern void CSharp_IDataListenerProxy_onDataUpdate(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexAdvancedTargetProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IDirectReflexAdvancedTargetProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMax")]
    public static extern double CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMax(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMaxLimit")]
    public static extern double CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMaxLimit(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMin")]
    public static extern double CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMin(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMinLimit")]
    public static extern double CSharp_IDirectReflexAdvancedTargetProxy_getDRSearchRangeMinLimit(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexAdvancedTargetProxy_isUsingWeakSignal")]
    public static extern bool CSharp_IDirectReflexAdvancedTargetProxy_isUsingWeakSignal(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexAdvancedTargetProxy_setDRSearchRangeMax")]
    public static extern void CSharp_IDirectReflexAdvancedTargetProxy_setDRSearchRangeMax(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexAdvancedTargetProxy_setDRSearchRangeMin")]
    public static extern void CSharp_IDirectReflexAdvancedTargetProxy_setDRSearchRangeMin(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexAdvancedTargetProxy_useWeakSignal")]
    public static extern void CSharp_IDirectReflexAdvancedTargetProxy_useWeakSignal(HandleRef jarg1, bool jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexHighPowerLaserTargetProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IDirectReflexHighPowerLaserTargetProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexHighPowerLaserTargetProxy_getLaserOffset")]
    public static extern double CSharp_IDirectReflexHighPowerLaserTargetProxy_getLaserOffset(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexTargetProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IDirectReflexTargetProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexTargetProxy_getLaserPointerActive")]
    public static extern bool CSharp_IDirectReflexTargetProxy_getLaserPointerActive(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexTargetProxy_getLaserPointerSupported")]
    public static extern bool CSharp_IDirectReflexTargetProxy_getLaserPointerSupported(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDirectReflexTargetProxy_setLaserPointerActive")]
    public static extern void CSharp_IDirectReflexTargetProxy_setLaserPointerActive(HandleRef jarg1, bool jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementBitmapProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IDisplayElementBitmapProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementBitmapProxy_getMaxBitmapHeight")]
    public static extern int CSharp_IDisplayElementBitmapProxy_getMaxBitmapHeight(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementBitmapProxy_getMaxBitmapWidth")]
    public static extern int CSharp_IDisplayElementBitmapProxy_getMaxBitmapWidth(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementBitmapProxy_getStartPoint")]
    public static extern IntPtr CSharp_IDisplayElementBitmapProxy_getStartPoint(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementBitmapProxy_getStreamLength")]
    public static extern int CSharp_IDisplayElementBitmapProxy_getStreamLength(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementBitmapProxy_setStartPoint")]
    public static extern void CSharp_IDisplayElementBitmapProxy_setStartPoint(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementBitmapProxy_setStream")]
    public static extern void CSharp_IDisplayElementBitmapProxy_setStream(HandleRef jarg1, byte[] jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementProxy_getBounds")]
    public static extern IntPtr CSharp_IDisplayElementProxy_getBounds(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementProxy_getDisplayElementBitmap")]
    public static extern IntPtr CSharp_IDisplayElementProxy_getDisplayElementBitmap(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementProxy_getDisplayElementText")]
    public static extern IntPtr CSharp_IDisplayElementProxy_getDisplayElementText(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementProxy_getDisplayElementType")]
    public static extern int CSharp_IDisplayElementProxy_getDisplayElementType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementTextProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IDisplayElementTextProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementTextProxy_getStartPoint")]
    public static extern IntPtr CSharp_IDisplayElementTextProxy_getStartPoint(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementTextProxy_getText")]
    public static extern string CSharp_IDisplayElementTextProxy_getText(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementTextProxy_setStartPoint")]
    public static extern void CSharp_IDisplayElementTextProxy_setStartPoint(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDisplayElementTextProxy_setText")]
    public static extern void CSharp_IDisplayElementTextProxy_setText(HandleRef jarg1, string jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDistanceAccuracyObservationProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IDistanceAccuracyObservationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDistanceAccuracyObservationProxy_getSlopeDistanceAccuracy")]
    public static extern double CSharp_IDistanceAccuracyObservationProxy_getSlopeDistanceAccuracy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDistanceObservationProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IDistanceObservationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDistanceObservationProxy_getSlopeDistance")]
    public static extern double CSharp_IDistanceObservationProxy_getSlopeDistance(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDistancePrecisionObservationProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IDistancePrecisionObservationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IDistancePrecisionObservationProxy_getSlopeDistancePrecision")]
    public static extern double CSharp_IDistancePrecisionObservationProxy_getSlopeDistancePrecision(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IEdmSignalStrengthObservationProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IEdmSignalStrengthObservationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IEdmSignalStrengthObservationProxy_getSignalStrength")]
    public static extern int CSharp_IEdmSignalStrengthObservationProxy_getSignalStrength(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IFieldCalibrationAutomaticProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IFieldCalibrationAutomaticProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IFieldCalibrationStatusObservationProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IFieldCalibrationStatusObservationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IFieldCalibrationStatusObservationProxy_getFieldCalibrationStatus")]
    public static extern int CSharp_IFieldCalibrationStatusObservationProxy_getFieldCalibrationStatus(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IGreenHighPowerLaserCalibrationProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IGreenHighPowerLaserCalibrationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IGreenHighPowerLaserCollimationErrorProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IGreenHighPowerLaserCollimationErrorProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IGreenHighPowerLaserTargetProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IGreenHighPowerLaserTargetProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IGreenHighPowerLaserTargetProxy_getDistance")]
    public static extern double CSharp_IGreenHighPowerLaserTargetProxy_getDistance(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IGreenHighPowerLaserTargetProxy_getLaserMode")]
    public static extern int CSharp_IGreenHighPowerLaserTargetProxy_getLaserMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IGreenHighPowerLaserTargetProxy_getState")]
    public static extern int CSharp_IGreenHighPowerLaserTargetProxy_getState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IGreenHighPowerLaserTargetProxy_setDistance")]
    public static extern void CSharp_IGreenHighPowerLaserTargetProxy_setDistance(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IGreenHighPowerLaserTargetProxy_setLaserMode")]
    public static extern void CSharp_IGreenHighPowerLaserTargetProxy_setLaserMode(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IIdleAnglesChangedListenerProxy_director_connect")]
    public static extern void CSharp_IIdleAnglesChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.IIdleAnglesChangedListenerProxy.SwigDelegateIIdleAnglesChangedListenerProxy_0 jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IIdleAnglesChangedListenerProxy_onIdleAnglesChanged")]
    public static extern void CSharp_IIdleAnglesChangedListenerProxy_onIdleAnglesChanged(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IIdleDataChangedListenerProxy_director_connect")]
    public static extern void CSharp_IIdleDataChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.IIdleDataChangedListenerProxy.SwigDelegateIIdleDataChangedListenerProxy_0 jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IIdleDataChangedListenerProxy_onIdleDataChanged")]
    public static extern void CSharp_IIdleDataChangedListenerProxy_onIdleDataChanged(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IImitationTargetProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_IImitationTargetProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterViewProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ISearchParameterViewProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterViewProxy_getSearchView")]
    public static extern int CSharp_ISearchParameterViewProxy_getSearchView(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterViewProxy_setSearchView")]
    public static extern void CSharp_ISearchParameterViewProxy_setSearchView(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchProgressListenerProxy_director_connect")]
    public static extern void CSharp_ISearchProgressListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.ISearchProgressListenerProxy.ProgressChangedDelegate jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchProgressListenerProxy_searchProgressChanged")]
    public static extern void CSharp_ISearchProgressListenerProxy_searchProgressChanged(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchStateChangedListenerProxy_director_connect")]
    public static extern void CSharp_ISearchStateChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.ISearchStateChangedListenerProxy.StateChangedDelegate jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchStateChangedListenerProxy_searchStateChanged")]
    public static extern void CSharp_ISearchStateChangedListenerProxy_searchStateChanged(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiReticleProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ISsiReticleProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiReticleProxy_getReticleBrightness")]
    public static extern int CSharp_ISsiReticleProxy_getReticleBrightness(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiReticleProxy_getSsiReticle")]
    public static extern IntPtr CSharp_ISsiReticleProxy_getSsiReticle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiReticleProxy_setReticleBrightness")]
    public static extern void CSharp_ISsiReticleProxy_setReticleBrightness(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiSearchAndMeasureProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ISsiSearchAndMeasureProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiSearchAndMeasureProxy_getSsiSearchAndMeasure")]
    public static extern IntPtr CSharp_ISsiSearchAndMeasureProxy_getSsiSearchAndMeasure(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiSearchProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ISsiSearchProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiSearchProxy_addSearchStateChangedListener")]
    public static extern void CSharp_ISsiSearchProxy_addSearchStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiSearchProxy_cancelSearch")]
    public static extern void CSharp_ISsiSearchProxy_cancelSearch(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiSearchProxy_createParameter")]
    public static extern IntPtr CSharp_ISsiSearchProxy_createParameter(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiSearchProxy_getSearchState")]
    public static extern int CSharp_ISsiSearchProxy_getSearchState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiSearchProxy_getSsiSearch")]
    public static extern IntPtr CSharp_ISsiSearchProxy_getSsiSearch(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiSearchProxy_isParameterSupported")]
    public static extern bool CSharp_ISsiSearchProxy_isParameterSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiSearchProxy_isTargetSupported")]
    public static extern bool CSharp_ISsiSearchProxy_isTargetSupported(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiSearchProxy_listSupportedParameterTypes")]
    public static extern IntPtr CSharp_ISsiSearchProxy_listSupportedParameterTypes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiSearchProxy_removeSearchStateChangedListener")]
    public static extern void CSharp_ISsiSearchProxy_removeSearchStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiSearchProxy_search")]
    public static extern void CSharp_ISsiSearchProxy_search(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServiceInfoProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ISsiServiceInfoProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServiceInfoProxy_getInfo")]
    public static extern IntPtr CSharp_ISsiServiceInfoProxy_getInfo(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServiceInfoProxy_getSsiServiceInfo")]
    public static extern IntPtr CSharp_ISsiServiceInfoProxy_getSsiServiceInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusAdvancedProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ISsiServoFocusAdvancedProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusAdvancedProxy_addServoFocusChangedListener")]
    public static extern void CSharp_ISsiServoFocusAdvancedProxy_addServoFocusChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusAdvancedProxy_addServoFocusStateChangedListener")]
    public static extern void CSharp_ISsiServoFocusAdvancedProxy_addServoFocusStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusAdvancedProxy_createParameter")]
    public static extern IntPtr CSharp_ISsiServoFocusAdvancedProxy_createParameter(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusAdvancedProxy_getParameter")]
    public static extern IntPtr CSharp_ISsiServoFocusAdvancedProxy_getParameter(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusAdvancedProxy_getServoFocusState")]
    public static extern int CSharp_ISsiServoFocusAdvancedProxy_getServoFocusState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusAdvancedProxy_getSsiServoFocusAdvanced")]
    public static extern IntPtr CSharp_ISsiServoFocusAdvancedProxy_getSsiServoFocusAdvanced(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusAdvancedProxy_isParameterSupported")]
    public static extern bool CSharp_ISsiServoFocusAdvancedProxy_isParameterSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusAdvancedProxy_listSupportedParameterTypes")]
    public static extern IntPtr CSharp_ISsiServoFocusAdvancedProxy_listSupportedParameterTypes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusAdvancedProxy_removeServoFocusChangedListener")]
    public static extern void CSharp_ISsiServoFocusAdvancedProxy_removeServoFocusChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusAdvancedProxy_removeServoFocusStateChangedListener")]
    public static extern void CSharp_ISsiServoFocusAdvancedProxy_removeServoFocusStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusAdvancedProxy_setParameter")]
    public static extern void CSharp_ISsiServoFocusAdvancedProxy_setParameter(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ISsiServoFocusProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusProxy_SetFocusDistance")]
    public static extern void CSharp_ISsiServoFocusProxy_SetFocusDistance(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoFocusProxy_getSsiServoFocus")]
    public static extern IntPtr CSharp_ISsiServoFocusProxy_getSsiServoFocus(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITiltChangedListenerProxy_director_connect")]
    public static extern void CSharp_ITiltChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.ITiltChangedListenerProxy.SwigDelegateITiltChangedListenerProxy_0 jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITiltChangedListenerProxy_tiltChanged")]
    public static extern void CSharp_ITiltChangedListenerProxy_tiltChanged(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITiltCompensatorCalibrationProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ITiltCompensatorCalibrationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITiltCompensatorCalibrationProxy_getTiltCompensatorCalibration")]
    public static extern IntPtr CSharp_ITiltCompensatorCalibrationProxy_getTiltCompensatorCalibration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITiltObservationProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ITiltObservationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITiltObservationProxy_getSighting")]
    public static extern double CSharp_ITiltObservationProxy_getSighting(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITiltObservationProxy_getState")]
    public static extern int CSharp_ITiltObservationProxy_getState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITiltObservationProxy_getTrunnion")]
    public static extern double CSharp_ITiltObservationProxy_getTrunnion(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITiltOffsetProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ITiltOffsetProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITiltOffsetProxy_getSighting")]
    public static extern double CSharp_ITiltOffsetProxy_getSighting(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITiltOffsetProxy_getTiltOffset")]
    public static extern IntPtr CSharp_ITiltOffsetProxy_getTiltOffset(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITiltOffsetProxy_getTrunnion")]
    public static extern double CSharp_ITiltOffsetProxy_getTrunnion(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITrackingStateChangedListenerProxy_director_connect")]
    public static extern void CSharp_ITrackingStateChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.ITrackingStateChangedListenerProxy.SwigDelegateITrackingStateChangedListenerProxy_0 jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITrackingStateChangedListenerProxy_trackingStateChanged")]
    public static extern void CSharp_ITrackingStateChangedListenerProxy_trackingStateChanged(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureProxy_getTurnToFeatureDualSpeed")]
    public static extern IntPtr CSharp_ITurnToFeatureProxy_getTurnToFeatureDualSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureProxy_getTurnToFeatureServoFocus")]
    public static extern IntPtr CSharp_ITurnToFeatureProxy_getTurnToFeatureServoFocus(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureProxy_getTurnToFeatureSpeed")]
    public static extern IntPtr CSharp_ITurnToFeatureProxy_getTurnToFeatureSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureProxy_getType")]
    public static extern int CSharp_ITurnToFeatureProxy_getType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureServoFocusProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ITurnToFeatureServoFocusProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureServoFocusProxy_getSlopeDistance")]
    public static extern double CSharp_ITurnToFeatureServoFocusProxy_getSlopeDistance(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureServoFocusProxy_setSlopeDistance")]
    public static extern void CSharp_ITurnToFeatureServoFocusProxy_setSlopeDistance(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureSpeedProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ITurnToFeatureSpeedProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureSpeedProxy_getMaximumSpeed")]
    public static extern double CSharp_ITurnToFeatureSpeedProxy_getMaximumSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureSpeedProxy_getSpeed")]
    public static extern double CSharp_ITurnToFeatureSpeedProxy_getSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureSpeedProxy_setSpeed")]
    public static extern void CSharp_ITurnToFeatureSpeedProxy_setSpeed(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterAngleProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ITurnToParameterAngleProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterAngleProxy_getAngles")]
    public static extern IntPtr CSharp_ITurnToParameterAngleProxy_getAngles(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterAngleProxy_getTurnToParameterType")]
    public static extern int CSharp_ITurnToParameterAngleProxy_getTurnToParameterType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterAngleProxy_setAngles")]
    public static extern void CSharp_ITurnToParameterAngleProxy_setAngles(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterHorizontalAngleProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ITurnToParameterHorizontalAngleProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterHorizontalAngleProxy_getHorizontalAngle")]
    public static extern double CSharp_ITurnToParameterHorizontalAngleProxy_getHorizontalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterHorizontalAngleProxy_getTurnToParameterType")]
    public static extern int CSharp_ITurnToParameterHorizontalAngleProxy_getTurnToParameterType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterHorizontalAngleProxy_setHorizontalAngle")]
    public static extern void CSharp_ITurnToParameterHorizontalAngleProxy_setHorizontalAngle(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterProxy_getTurnToParameterAngle")]
    public static extern IntPtr CSharp_ITurnToParameterProxy_getTurnToParameterAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterProxy_getTurnToParameterHorizontalAngle")]
    public static extern IntPtr CSharp_ITurnToParameterProxy_getTurnToParameterHorizontalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterProxy_getTurnToParameterType")]
    public static extern int CSharp_ITurnToParameterProxy_getTurnToParameterType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterProxy_getTurnToParameterVerticalAngle")]
    public static extern IntPtr CSharp_ITurnToParameterProxy_getTurnToParameterVerticalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterVerticalAngleProxy_SWIGUpcast")]
    public static extern IntPtr CSharp_ITurnToParameterVerticalAngleProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterVerticalAngleProxy_getTurnToParameterType")]
    public static extern int CSharp_ITurnToParameterVerticalAngleProxy_getTurnToParameterType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterVerticalAngleProxy_getVerticalAngle")]
    public static extern double CSharp_ITurnToParameterVerticalAngleProxy_getVerticalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToParameterVerticalAngleProxy_setVerticalAngle")]
    public static extern void CSharp_ITurnToParameterVerticalAngleProxy_setVerticalAngle(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IdleAnglesChangedEventProxy_getAngles")]
    public static extern IntPtr CSharp_IdleAnglesChangedEventProxy_getAngles(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IdleDataChangedEventProxy_getObservationContainer")]
    public static extern IntPtr CSharp_IdleDataChangedEventProxy_getObservationContainer(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_Add")]
    public static extern void CSharp_InstrumentErrorVector_Add(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_AddRange")]
    public static extern void CSharp_InstrumentErrorVector_AddRange(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_Clear")]
    public static extern void CSharp_InstrumentErrorVector_Clear(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_Contains")]
    public static extern bool CSharp_InstrumentErrorVector_Contains(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_GetRange")]
    public static extern IntPtr CSharp_InstrumentErrorVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_IndexOf")]
    public static extern int CSharp_InstrumentErrorVector_IndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_Insert")]
    public static extern void CSharp_InstrumentErrorVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_InsertRange")]
    public static extern void CSharp_InstrumentErrorVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_LastIndexOf")]
    public static extern int CSharp_InstrumentErrorVector_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_Remove")]
    public static extern bool CSharp_InstrumentErrorVector_Remove(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_RemoveAt")]
    public static extern void CSharp_InstrumentErrorVector_RemoveAt(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_RemoveRange")]
    public static extern void CSharp_InstrumentErrorVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_Repeat")]
    public static extern IntPtr CSharp_InstrumentErrorVector_Repeat(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_Reverse__SWIG_0")]
    public static extern void CSharp_InstrumentErrorVector_Reverse__SWIG_0(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_Reverse__SWIG_1")]
    public static extern void CSharp_InstrumentErrorVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_SetRange")]
    public static extern void CSharp_InstrumentErrorVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_capacity")]
    public static extern uint CSharp_InstrumentErrorVector_capacity(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_getitem")]
    public static extern IntPtr CSharp_InstrumentErrorVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_getitemcopy")]
    public static extern IntPtr CSharp_InstrumentErrorVector_getitemcopy(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_reserve")]
    public static extern void CSharp_InstrumentErrorVector_reserve(HandleRef jarg1, uint jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_setitem")]
    public static extern void CSharp_InstrumentErrorVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentErrorVector_size")]
    public static extern uint CSharp_InstrumentErrorVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentFaceVector_getitem")]
    public static extern int CSharp_InstrumentFaceVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InstrumentFaceVector_size")]
    public static extern uint CSharp_InstrumentFaceVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_LevelTiltProxy_getSighting")]
    public static extern double CSharp_LevelTiltProxy_getSighting(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_LevelTiltProxy_getTiltState")]
    public static extern int CSharp_LevelTiltProxy_getTiltState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_LevelTiltProxy_getTrunnion")]
    public static extern double CSharp_LevelTiltProxy_getTrunnion(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_LevelTiltProxy_setSighting")]
    public static extern void CSharp_LevelTiltProxy_setSighting(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_LevelTiltProxy_setTiltState")]
    public static extern void CSharp_LevelTiltProxy_setTiltState(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_LevelTiltProxy_setTrunnion")]
    public static extern void CSharp_LevelTiltProxy_setTrunnion(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_MeasurementModeVector_getitem")]
    public static extern int CSharp_MeasurementModeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_MeasurementModeVector_size")]
    public static extern uint CSharp_MeasurementModeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_MeasurementParameterTypeVector_getitem")]
    public static extern int CSharp_MeasurementParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_MeasurementParameterTypeVector_size")]
    public static extern uint CSharp_MeasurementParameterTypeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_PointProxy_X_get")]
    public static extern int CSharp_PointProxy_X_get(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_PointProxy_X_set")]
    public static extern void CSharp_PointProxy_X_set(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_PointProxy_Y_get")]
    public static extern int CSharp_PointProxy_Y_get(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_PointProxy_Y_set")]
    public static extern void CSharp_PointProxy_Y_set(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Prism360DegreeTargetLockModeVector_getitem")]
    public static extern int CSharp_Prism360DegreeTargetLockModeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Prism360DegreeTargetLockModeVector_size")]
    public static extern uint CSharp_Prism360DegreeTargetLockModeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_RadioModeVector_getitem")]
    public static extern int CSharp_RadioModeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_RadioModeVector_size")]
    public static extern uint CSharp_RadioModeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_RectangleProxy_Height_get")]
    public static extern int CSharp_RectangleProxy_Height_get(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_RectangleProxy_Height_set")]
    public static extern void CSharp_RectangleProxy_Height_set(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_RectangleProxy_Width_get")]
    public static extern int CSharp_RectangleProxy_Width_get(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_RectangleProxy_Width_set")]
    public static extern void CSharp_RectangleProxy_Width_set(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_RectangleProxy_X_get")]
    public static extern int CSharp_RectangleProxy_X_get(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_RectangleProxy_X_set")]
    public static extern void CSharp_RectangleProxy_X_set(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_RectangleProxy_Y_get")]
    public static extern int CSharp_RectangleProxy_Y_get(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_RectangleProxy_Y_set")]
    public static extern void CSharp_RectangleProxy_Y_set(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchModeVector_getitem")]
    public static extern int CSharp_SearchModeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchModeVector_size")]
    public static extern uint CSharp_SearchModeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchObservationsEventProxy_getObservation")]
    public static extern IntPtr CSharp_SearchObservationsEventProxy_getObservation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_Add")]
    public static extern void CSharp_Spherical3DPointVector_Add(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_AddRange")]
    public static extern void CSharp_Spherical3DPointVector_AddRange(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_Clear")]
    public static extern void CSharp_Spherical3DPointVector_Clear(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_Contains")]
    public static extern bool CSharp_Spherical3DPointVector_Contains(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_GetRange")]
    public static extern IntPtr CSharp_Spherical3DPointVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_IndexOf")]
    public static extern int CSharp_Spherical3DPointVector_IndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_Insert")]
    public static extern void CSharp_Spherical3DPointVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_InsertRange")]
    public static extern void CSharp_Spherical3DPointVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_LastIndexOf")]
    public static extern int CSharp_Spherical3DPointVector_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_Remove")]
    public static extern bool CSharp_Spherical3DPointVector_Remove(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_RemoveAt")]
    public static extern void CSharp_Spherical3DPointVector_RemoveAt(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_RemoveRange")]
    public static extern void CSharp_Spherical3DPointVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_Repeat")]
    public static extern IntPtr CSharp_Spherical3DPointVector_Repeat(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_Reverse__SWIG_0")]
    public static extern void CSharp_Spherical3DPointVector_Reverse__SWIG_0(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_Reverse__SWIG_1")]
    public static extern void CSharp_Spherical3DPointVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_SetRange")]
    public static extern void CSharp_Spherical3DPointVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_capacity")]
    public static extern uint CSharp_Spherical3DPointVector_capacity(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_getitem")]
    public static extern IntPtr CSharp_Spherical3DPointVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_getitemcopy")]
    public static extern IntPtr CSharp_Spherical3DPointVector_getitemcopy(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_reserve")]
    public static extern void CSharp_Spherical3DPointVector_reserve(HandleRef jarg1, uint jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_setitem")]
    public static extern void CSharp_Spherical3DPointVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_Spherical3DPointVector_size")]
    public static extern uint CSharp_Spherical3DPointVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_Add")]
    public static extern void CSharp_StatusLightConfigurationVector_Add(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_AddRange")]
    public static extern void CSharp_StatusLightConfigurationVector_AddRange(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_Clear")]
    public static extern void CSharp_StatusLightConfigurationVector_Clear(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_Contains")]
    public static extern bool CSharp_StatusLightConfigurationVector_Contains(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_GetRange")]
    public static extern IntPtr CSharp_StatusLightConfigurationVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_IndexOf")]
    public static extern int CSharp_StatusLightConfigurationVector_IndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_Insert")]
    public static extern void CSharp_StatusLightConfigurationVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_InsertRange")]
    public static extern void CSharp_StatusLightConfigurationVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_LastIndexOf")]
    public static extern int CSharp_StatusLightConfigurationVector_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_Remove")]
    public static extern bool CSharp_StatusLightConfigurationVector_Remove(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_RemoveAt")]
    public static extern void CSharp_StatusLightConfigurationVector_RemoveAt(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_RemoveRange")]
    public static extern void CSharp_StatusLightConfigurationVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_Repeat")]
    public static extern IntPtr CSharp_StatusLightConfigurationVector_Repeat(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_Reverse__SWIG_0")]
    public static extern void CSharp_StatusLightConfigurationVector_Reverse__SWIG_0(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_Reverse__SWIG_1")]
    public static extern void CSharp_StatusLightConfigurationVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_SetRange")]
    public static extern void CSharp_StatusLightConfigurationVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_capacity")]
    public static extern uint CSharp_StatusLightConfigurationVector_capacity(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_getitem")]
    public static extern IntPtr CSharp_StatusLightConfigurationVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_getitemcopy")]
    public static extern IntPtr CSharp_StatusLightConfigurationVector_getitemcopy(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_reserve")]
    public static extern void CSharp_StatusLightConfigurationVector_reserve(HandleRef jarg1, uint jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_setitem")]
    public static extern void CSharp_StatusLightConfigurationVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightConfigurationVector_size")]
    public static extern uint CSharp_StatusLightConfigurationVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightStateVector_getitem")]
    public static extern int CSharp_StatusLightStateVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightStateVector_size")]
    public static extern uint CSharp_StatusLightStateVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightTypeVector_getitem")]
    public static extern int CSharp_StatusLightTypeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_StatusLightTypeVector_size")]
    public static extern uint CSharp_StatusLightTypeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_Add")]
    public static extern void CSharp_TurnToFeatureVector_Add(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_AddRange")]
    public static extern void CSharp_TurnToFeatureVector_AddRange(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_Clear")]
    public static extern void CSharp_TurnToFeatureVector_Clear(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_Contains")]
    public static extern bool CSharp_TurnToFeatureVector_Contains(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_GetRange")]
    public static extern IntPtr CSharp_TurnToFeatureVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_IndexOf")]
    public static extern int CSharp_TurnToFeatureVector_IndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_Insert")]
    public static extern void CSharp_TurnToFeatureVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_InsertRange")]
    public static extern void CSharp_TurnToFeatureVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_LastIndexOf")]
    public static extern int CSharp_TurnToFeatureVector_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_Remove")]
    public static extern bool CSharp_TurnToFeatureVector_Remove(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_RemoveAt")]
    public static extern void CSharp_TurnToFeatureVector_RemoveAt(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_RemoveRange")]
    public static extern void CSharp_TurnToFeatureVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_Repeat")]
    public static extern IntPtr CSharp_TurnToFeatureVector_Repeat(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_Reverse__SWIG_0")]
    public static extern void CSharp_TurnToFeatureVector_Reverse__SWIG_0(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_Reverse__SWIG_1")]
    public static extern void CSharp_TurnToFeatureVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_SetRange")]
    public static extern void CSharp_TurnToFeatureVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_capacity")]
    public static extern uint CSharp_TurnToFeatureVector_capacity(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_getitem")]
    public static extern IntPtr CSharp_TurnToFeatureVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_getitemcopy")]
    public static extern IntPtr CSharp_TurnToFeatureVector_getitemcopy(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_reserve")]
    public static extern void CSharp_TurnToFeatureVector_reserve(HandleRef jarg1, uint jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_setitem")]
    public static extern void CSharp_TurnToFeatureVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureVector_size")]
    public static extern uint CSharp_TurnToFeatureVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToParameterTypeVector_getitem")]
    public static extern int CSharp_TurnToParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToParameterTypeVector_size")]
    public static extern uint CSharp_TurnToParameterTypeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToSettingsProxy_getFeatures")]
    public static extern IntPtr CSharp_TurnToSettingsProxy_getFeatures(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToSettingsProxy_getParameter")]
    public static extern IntPtr CSharp_TurnToSettingsProxy_getParameter(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToStateChangedEventProxy_getTurnToState")]
    public static extern int CSharp_TurnToStateChangedEventProxy_getTurnToState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_WorkingModeVector_getitem")]
    public static extern int CSharp_WorkingModeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_WorkingModeVector_size")]
    public static extern uint CSharp_WorkingModeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IBrimeto360PassiveTargetProxy")]
    public static extern void CSharp_delete_IBrimeto360PassiveTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IBrimeto360TargetProxy")]
    public static extern void CSharp_delete_IBrimeto360TargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IBrimetoActiveTrack360TargetProxy")]
    public static extern void CSharp_delete_IBrimetoActiveTrack360TargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IBrimetoMultiTrackMachineControlSwitchToTargetProxy")]
    public static extern void CSharp_delete_IBrimetoMultiTrackMachineControlSwitchToTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IBrimetoMultiTrackMachineControlTargetProxy")]
    public static extern void CSharp_delete_IBrimetoMultiTrackMachineControlTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IBrimetoMultiTrackPassiveTargetProxy")]
    public static extern void CSharp_delete_IBrimetoMultiTrackPassiveTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IBrimetoMultiTrackTargetProxy")]
    public static extern void CSharp_delete_IBrimetoMultiTrackTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IDataListenerProxy")]
    public static extern void CSharp_delete_IDataListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IDirectReflexAdvancedTargetProxy")]
    public static extern void CSharp_delete_IDirectReflexAdvancedTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IDirectReflexHighPowerLaserTargetProxy")]
    public static extern void CSharp_delete_IDirectReflexHighPowerLaserTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IDirectReflexTargetProxy")]
    public static extern void CSharp_delete_IDirectReflexTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IDisplayElementBitmapProxy")]
    public static extern void CSharp_delete_IDisplayElementBitmapProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IDisplayElementProxy")]
    public static extern void CSharp_delete_IDisplayElementProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IDisplayElementTextProxy")]
    public static extern void CSharp_delete_IDisplayElementTextProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IDistanceAccuracyObservationProxy")]
    public static extern void CSharp_delete_IDistanceAccuracyObservationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IDistanceObservationProxy")]
    public static extern void CSharp_delete_IDistanceObservationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IDistancePrecisionObservationProxy")]
    public static extern void CSharp_delete_IDistancePrecisionObservationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IEdmSignalStrengthObservationProxy")]
    public static extern void CSharp_delete_IEdmSignalStrengthObservationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IFieldCalibrationAutomaticProxy")]
    public static extern void CSharp_delete_IFieldCalibrationAutomaticProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IFieldCalibrationStatusObservationProxy")]
    public static extern void CSharp_delete_IFieldCalibrationStatusObservationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IGreenHighPowerLaserCalibrationProxy")]
    public static extern void CSharp_delete_IGreenHighPowerLaserCalibrationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IGreenHighPowerLaserCollimationErrorProxy")]
    public static extern void CSharp_delete_IGreenHighPowerLaserCollimationErrorProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IGreenHighPowerLaserTargetProxy")]
    public static extern void CSharp_delete_IGreenHighPowerLaserTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IIdleAnglesChangedListenerProxy")]
    public static extern void CSharp_delete_IIdleAnglesChangedListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IIdleDataChangedListenerProxy")]
    public static extern void CSharp_delete_IIdleDataChangedListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IImitationTargetProxy")]
    public static extern void CSharp_delete_IImitationTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISearchParameterViewProxy")]
    public static extern void CSharp_delete_ISearchParameterViewProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISearchProgressListenerProxy")]
    public static extern void CSharp_delete_ISearchProgressListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISearchStateChangedListenerProxy")]
    public static extern void CSharp_delete_ISearchStateChangedListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiReticleProxy")]
    public static extern void CSharp_delete_ISsiReticleProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiSearchAndMeasureProxy")]
    public static extern void CSharp_delete_ISsiSearchAndMeasureProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiSearchProxy")]
    public static extern void CSharp_delete_ISsiSearchProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiServiceInfoProxy")]
    public static extern void CSharp_delete_ISsiServiceInfoProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiServoFocusAdvancedProxy")]
    public static extern void CSharp_delete_ISsiServoFocusAdvancedProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiServoFocusProxy")]
    public static extern void CSharp_delete_ISsiServoFocusProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITiltChangedListenerProxy")]
    public static extern void CSharp_delete_ITiltChangedListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITiltCompensatorCalibrationProxy")]
    public static extern void CSharp_delete_ITiltCompensatorCalibrationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITiltObservationProxy")]
    public static extern void CSharp_delete_ITiltObservationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITiltOffsetProxy")]
    public static extern void CSharp_delete_ITiltOffsetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITrackingStateChangedListenerProxy")]
    public static extern void CSharp_delete_ITrackingStateChangedListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITurnToFeatureProxy")]
    public static extern void CSharp_delete_ITurnToFeatureProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITurnToFeatureServoFocusProxy")]
    public static extern void CSharp_delete_ITurnToFeatureServoFocusProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITurnToFeatureSpeedProxy")]
    public static extern void CSharp_delete_ITurnToFeatureSpeedProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITurnToParameterAngleProxy")]
    public static extern void CSharp_delete_ITurnToParameterAngleProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITurnToParameterHorizontalAngleProxy")]
    public static extern void CSharp_delete_ITurnToParameterHorizontalAngleProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITurnToParameterProxy")]
    public static extern void CSharp_delete_ITurnToParameterProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITurnToParameterVerticalAngleProxy")]
    public static extern void CSharp_delete_ITurnToParameterVerticalAngleProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IdleAnglesChangedEventProxy")]
    public static extern void CSharp_delete_IdleAnglesChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IdleDataChangedEventProxy")]
    public static extern void CSharp_delete_IdleDataChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_InstrumentErrorVector")]
    public static extern void CSharp_delete_InstrumentErrorVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_InstrumentFaceVector")]
    public static extern void CSharp_delete_InstrumentFaceVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_LevelTiltProxy")]
    public static extern void CSharp_delete_LevelTiltProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_MeasurementModeVector")]
    public static extern void CSharp_delete_MeasurementModeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_MeasurementParameterTypeVector")]
    public static extern void CSharp_delete_MeasurementParameterTypeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_PointProxy")]
    public static extern void CSharp_delete_PointProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_Prism360DegreeTargetLockModeVector")]
    public static extern void CSharp_delete_Prism360DegreeTargetLockModeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_RadioModeVector")]
    public static extern void CSharp_delete_RadioModeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_RectangleProxy")]
    public static extern void CSharp_delete_RectangleProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_SearchModeVector")]
    public static extern void CSharp_delete_SearchModeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_SearchObservationsEventProxy")]
    public static extern void CSharp_delete_SearchObservationsEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_Spherical3DPointVector")]
    public static extern void CSharp_delete_Spherical3DPointVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_StatusLightConfigurationVector")]
    public static extern void CSharp_delete_StatusLightConfigurationVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_StatusLightStateVector")]
    public static extern void CSharp_delete_StatusLightStateVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_StatusLightTypeVector")]
    public static extern void CSharp_delete_StatusLightTypeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TurnToFeatureVector")]
    public static extern void CSharp_delete_TurnToFeatureVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TurnToParameterTypeVector")]
    public static extern void CSharp_delete_TurnToParameterTypeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TurnToSettingsProxy")]
    public static extern void CSharp_delete_TurnToSettingsProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TurnToStateChangedEventProxy")]
    public static extern void CSharp_delete_TurnToStateChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_WorkingModeVector")]
    public static extern void CSharp_delete_WorkingModeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getFieldCalibrationAutomatic")]
    public static extern IntPtr CSharp_getFieldCalibrationAutomatic(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getGreenHighPowerLaserCalibration")]
    public static extern IntPtr CSharp_getGreenHighPowerLaserCalibration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getGreenHighPowerLaserCollimationError")]
    public static extern IntPtr CSharp_getGreenHighPowerLaserCollimationError(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_IDataListenerProxy")]
    public static extern IntPtr CSharp_new_IDataListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_IIdleAnglesChangedListenerProxy")]
    public static extern IntPtr CSharp_new_IIdleAnglesChangedListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_IIdleDataChangedListenerProxy")]
    public static extern IntPtr CSharp_new_IIdleDataChangedListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_ISearchProgressListenerProxy")]
    public static extern IntPtr CSharp_new_ISearchProgressListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_ISearchStateChangedListenerProxy")]
    public static extern IntPtr CSharp_new_ISearchStateChangedListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_ITiltChangedListenerProxy")]
    public static extern IntPtr CSharp_new_ITiltChangedListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_ITrackingStateChangedListenerProxy")]
    public static extern IntPtr CSharp_new_ITrackingStateChangedListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_IdleAnglesChangedEventProxy")]
    public static extern IntPtr CSharp_new_IdleAnglesChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_IdleDataChangedEventProxy")]
    public static extern IntPtr CSharp_new_IdleDataChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_InstrumentErrorVector__SWIG_0")]
    public static extern IntPtr CSharp_new_InstrumentErrorVector__SWIG_0();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_InstrumentErrorVector__SWIG_1")]
    public static extern IntPtr CSharp_new_InstrumentErrorVector__SWIG_1(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_InstrumentErrorVector__SWIG_2")]
    public static extern IntPtr CSharp_new_InstrumentErrorVector__SWIG_2(int jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_InstrumentFaceVector")]
    public static extern IntPtr CSharp_new_InstrumentFaceVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_LevelTiltProxy__SWIG_0")]
    public static extern IntPtr CSharp_new_LevelTiltProxy__SWIG_0(int jarg1, double jarg2, double jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_LevelTiltProxy__SWIG_1")]
    public static extern IntPtr CSharp_new_LevelTiltProxy__SWIG_1();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_LevelTiltProxy__SWIG_2")]
    public static extern IntPtr CSharp_new_LevelTiltProxy__SWIG_2(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_MeasurementModeVector")]
    public static extern IntPtr CSharp_new_MeasurementModeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_MeasurementParameterTypeVector")]
    public static extern IntPtr CSharp_new_MeasurementParameterTypeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_PointProxy__SWIG_0")]
    public static extern IntPtr CSharp_new_PointProxy__SWIG_0();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_PointProxy__SWIG_1")]
    public static extern IntPtr CSharp_new_PointProxy__SWIG_1(int jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_Prism360DegreeTargetLockModeVector")]
    public static extern IntPtr CSharp_new_Prism360DegreeTargetLockModeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_RadioModeVector")]
    public static extern IntPtr CSharp_new_RadioModeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_RectangleProxy__SWIG_0")]
    public static extern IntPtr CSharp_new_RectangleProxy__SWIG_0();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_RectangleProxy__SWIG_1")]
    public static extern IntPtr CSharp_new_RectangleProxy__SWIG_1(int jarg1, int jarg2, int jarg3, int jarg4);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_SearchModeVector")]
    public static extern IntPtr CSharp_new_SearchModeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_SearchObservationsEventProxy")]
    public static extern IntPtr CSharp_new_SearchObservationsEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_Spherical3DPointVector__SWIG_0")]
    public static extern IntPtr CSharp_new_Spherical3DPointVector__SWIG_0();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_Spherical3DPointVector__SWIG_1")]
    public static extern IntPtr CSharp_new_Spherical3DPointVector__SWIG_1(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_Spherical3DPointVector__SWIG_2")]
    public static extern IntPtr CSharp_new_Spherical3DPointVector__SWIG_2(int jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_StatusLightConfigurationVector__SWIG_0")]
    public static extern IntPtr CSharp_new_StatusLightConfigurationVector__SWIG_0();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_StatusLightConfigurationVector__SWIG_1")]
    public static extern IntPtr CSharp_new_StatusLightConfigurationVector__SWIG_1(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_StatusLightConfigurationVector__SWIG_2")]
    public static extern IntPtr CSharp_new_StatusLightConfigurationVector__SWIG_2(int jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_StatusLightStateVector")]
    public static extern IntPtr CSharp_new_StatusLightStateVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_StatusLightTypeVector")]
    public static extern IntPtr CSharp_new_StatusLightTypeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TurnToFeatureVector__SWIG_0")]
    public static extern IntPtr CSharp_new_TurnToFeatureVector__SWIG_0();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TurnToFeatureVector__SWIG_1")]
    public static extern IntPtr CSharp_new_TurnToFeatureVector__SWIG_1(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TurnToFeatureVector__SWIG_2")]
    public static extern IntPtr CSharp_new_TurnToFeatureVector__SWIG_2(int jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TurnToParameterTypeVector")]
    public static extern IntPtr CSharp_new_TurnToParameterTypeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TurnToSettingsProxy__SWIG_0")]
    public static extern IntPtr CSharp_new_TurnToSettingsProxy__SWIG_0(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TurnToSettingsProxy__SWIG_1")]
    public static extern IntPtr CSharp_new_TurnToSettingsProxy__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TurnToStateChangedEventProxy")]
    public static extern IntPtr CSharp_new_TurnToStateChangedEventProxy(int jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_WorkingModeVector")]
    public static extern IntPtr CSharp_new_WorkingModeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DataUpdateProxy_getObservationContainer")]
    public static extern IntPtr DataUpdateProxy_getObservationContainer(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementTypeVector_getitem")]
    public static extern int DisplayElementTypeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementTypeVector_size")]
    public static extern uint DisplayElementTypeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_Add")]
    public static extern void DisplayElementVector_Add(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_AddRange")]
    public static extern void DisplayElementVector_AddRange(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_Clear")]
    public static extern void DisplayElementVector_Clear(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_Contains")]
    public static extern bool DisplayElementVector_Contains(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_GetRange")]
    public static extern IntPtr DisplayElementVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_IndexOf")]
    public static extern int DisplayElementVector_IndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_Insert")]
    public static extern void DisplayElementVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_InsertRange")]
    public static extern void DisplayElementVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_LastIndexOf")]
    public static extern int DisplayElementVector_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_Remove")]
    public static extern bool DisplayElementVector_Remove(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_RemoveAt")]
    public static extern void DisplayElementVector_RemoveAt(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_RemoveRange")]
    public static extern void DisplayElementVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_Repeat")]
    public static extern IntPtr DisplayElementVector_Repeat(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_Reverse__SWIG_0")]
    public static extern void DisplayElementVector_Reverse__SWIG_0(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_Reverse__SWIG_1")]
    public static extern void DisplayElementVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_SetRange")]
    public static extern void DisplayElementVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_capacity")]
    public static extern uint DisplayElementVector_capacity(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_getitem")]
    public static extern IntPtr DisplayElementVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_getitemcopy")]
    public static extern IntPtr DisplayElementVector_getitemcopy(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_reserve")]
    public static extern void DisplayElementVector_reserve(HandleRef jarg1, uint jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_setitem")]
    public static extern void DisplayElementVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_DisplayElementVector_size")]
    public static extern uint DisplayElementVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_FocusModeVector_getitem")]
    public static extern int FocusModeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_FocusModeVector_size")]
    public static extern uint FocusModeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_GreenHighPowerLaserModeVector_getitem")]
    public static extern int GreenHighPowerLaserModeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_GreenHighPowerLaserModeVector_size")]
    public static extern uint GreenHighPowerLaserModeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IAngleObservationProxy_SWIGUpcast")]
    public static extern IntPtr IAngleObservationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IAngleObservationProxy_getAngles")]
    public static extern IntPtr IAngleObservationProxy_getAngles(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IAnglePrecisionObservationProxy_SWIGUpcast")]
    public static extern IntPtr IAnglePrecisionObservationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IAnglePrecisionObservationProxy_getHorizontalAnglePrecision")]
    public static extern double IAnglePrecisionObservationProxy_getHorizontalAnglePrecision(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IAnglePrecisionObservationProxy_getVerticalAnglePrecision")]
    public static extern double IAnglePrecisionObservationProxy_getVerticalAnglePrecision(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IAutoFocusCalibrationProxy_SWIGUpcast")]
    public static extern IntPtr IAutoFocusCalibrationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IAutoFocusCalibrationProxy_getAutoFocusCalibration")]
    public static extern IntPtr IAutoFocusCalibrationProxy_getAutoFocusCalibration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IAutolockAutomaticCalibrationProxy_SWIGUpcast")]
    public static extern IntPtr IAutolockAutomaticCalibrationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IAutolockAutomaticCalibrationProxy_getAutolockAutomaticCalibration")]
    public static extern IntPtr IAutolockAutomaticCalibrationProxy_getAutolockAutomaticCalibration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IAutolockCalibrationProxy_SWIGUpcast")]
    public static extern IntPtr IAutolockCalibrationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IAutolockCalibrationProxy_getAutolockCalibration")]
    public static extern IntPtr IAutolockCalibrationProxy_getAutolockCalibration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IAutolockCalibrationResetProxy_SWIGUpcast")]
    public static extern IntPtr IAutolockCalibrationResetProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IAutolockCalibrationResetProxy_getAutolockCalibrationReset")]
    public static extern IntPtr IAutolockCalibrationResetProxy_getAutolockCalibrationReset(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBoolServiceInfo_SWIGUpcast")]
    public static extern IntPtr IBoolServiceInfo_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IBoolServiceInfo_getValue")]
    public static extern bool IBoolServiceInfo_getValue(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IButtonListenerProxy_director_connect")]
    public static extern void IButtonListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.IButtonListenerProxy.SwigDelegateIButtonListenerProxy_0 jarg2, global::TorvaDor.DriverProxy.TotalStation.Wrapper.IButtonListenerProxy.SwigDelegateIButtonListenerProxy_1 jarg3, global::TorvaDor.DriverProxy.TotalStation.Wrapper.IButtonListenerProxy.SwigDelegateIButtonListenerProxy_2 jarg4);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IButtonListenerProxy_onButtonDown")]
    public static extern void IButtonListenerProxy_onButtonDown(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IButtonListenerProxy_onButtonLongPressed")]
    public static extern void IButtonListenerProxy_onButtonLongPressed(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IButtonListenerProxy_onButtonUp")]
    public static extern void IButtonListenerProxy_onButtonUp(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationReportProxy_SWIGUpcast")]
    public static extern IntPtr ICalibrationReportProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationReportProxy_getCalibrationReport")]
    public static extern IntPtr ICalibrationReportProxy_getCalibrationReport(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationRequirementSlopeDistanceProxy_SWIGUpcast")]
    public static extern IntPtr ICalibrationRequirementSlopeDistanceProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationRequirementSlopeDistanceProxy_getCalibrationRequirementSlopeDistance")]
    public static extern IntPtr ICalibrationRequirementSlopeDistanceProxy_getCalibrationRequirementSlopeDistance(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationRequirementSlopeDistanceProxy_getSlopeDistanceMax")]
    public static extern double ICalibrationRequirementSlopeDistanceProxy_getSlopeDistanceMax(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationRequirementSlopeDistanceProxy_getSlopeDistanceMin")]
    public static extern double ICalibrationRequirementSlopeDistanceProxy_getSlopeDistanceMin(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationRequirementVerticalAngleProxy_SWIGUpcast")]
    public static extern IntPtr ICalibrationRequirementVerticalAngleProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationRequirementVerticalAngleProxy_getCalibrationRequirementVerticalAngle")]
    public static extern IntPtr ICalibrationRequirementVerticalAngleProxy_getCalibrationRequirementVerticalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationRequirementVerticalAngleProxy_getVerticalAngleMax")]
    public static extern double ICalibrationRequirementVerticalAngleProxy_getVerticalAngleMax(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationRequirementVerticalAngleProxy_getVerticalAngleMin")]
    public static extern double ICalibrationRequirementVerticalAngleProxy_getVerticalAngleMin(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationResultCollimationErrorProxy_SWIGUpcast")]
    public static extern IntPtr ICalibrationResultCollimationErrorProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationResultCollimationErrorProxy_getCalibrationResultCollimationError")]
    public static extern IntPtr ICalibrationResultCollimationErrorProxy_getCalibrationResultCollimationError(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationResultCollimationErrorProxy_getCollimationError")]
    public static extern IntPtr ICalibrationResultCollimationErrorProxy_getCollimationError(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationResultGHPLCollimationErrorProxy_SWIGUpcast")]
    public static extern IntPtr ICalibrationResultGHPLCollimationErrorProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationResultGHPLCollimationErrorProxy_getCalibrationResultGHPLCollimationError")]
    public static extern IntPtr ICalibrationResultGHPLCollimationErrorProxy_getCalibrationResultGHPLCollimationError(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationResultGHPLCollimationErrorProxy_getGHPLCollimationError")]
    public static extern IntPtr ICalibrationResultGHPLCollimationErrorProxy_getGHPLCollimationError(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationResultTrunnionAxisErrorProxy_SWIGUpcast")]
    public static extern IntPtr ICalibrationResultTrunnionAxisErrorProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationResultTrunnionAxisErrorProxy_getCalibrationResultTrunnionAxisError")]
    public static extern IntPtr ICalibrationResultTrunnionAxisErrorProxy_getCalibrationResultTrunnionAxisError(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICalibrationResultTrunnionAxisErrorProxy_getTrunnionAxisError")]
    public static extern IntPtr ICalibrationResultTrunnionAxisErrorProxy_getTrunnionAxisError(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICateye360DegreeTargetProxy_SWIGUpcast")]
    public static extern IntPtr ICateye360DegreeTargetProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICateyeStickerTargetProxy_SWIGUpcast")]
    public static extern IntPtr ICateyeStickerTargetProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICollimationAndTrunnionAxisErrorCalibrationProxy_SWIGUpcast")]
    public static extern IntPtr ICollimationAndTrunnionAxisErrorCalibrationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICollimationAndTrunnionAxisErrorCalibrationProxy_getCollimationAndTrunnionAxisErrorCalibration")]
    public static extern IntPtr ICollimationAndTrunnionAxisErrorCalibrationProxy_getCollimationAndTrunnionAxisErrorCalibration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICollimationErrorCalibrationProxy_SWIGUpcast")]
    public static extern IntPtr ICollimationErrorCalibrationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICollimationErrorCalibrationProxy_getCollimationErrorCalibration")]
    public static extern IntPtr ICollimationErrorCalibrationProxy_getCollimationErrorCalibration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICollimationErrorProxy_SWIGUpcast")]
    public static extern IntPtr ICollimationErrorProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICollimationErrorProxy_getHorizontalAngle")]
    public static extern double ICollimationErrorProxy_getHorizontalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICollimationErrorProxy_getICollimationError")]
    public static extern IntPtr ICollimationErrorProxy_getICollimationError(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ICollimationErrorProxy_getVerticalAngle")]
    public static extern double ICollimationErrorProxy_getVerticalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IInstrumentEdmRangeTotalStation_SWIGUpcast")]
    public static extern IntPtr IInstrumentEdmRangeTotalStation_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IInstrumentEdmRangeTotalStation_getEdmRangeMaximum")]
    public static extern double IInstrumentEdmRangeTotalStation_getEdmRangeMaximum(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IInstrumentEdmRangeTotalStation_getEdmRangeMinimum")]
    public static extern double IInstrumentEdmRangeTotalStation_getEdmRangeMinimum(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IInstrumentEdmRangeTotalStation_getInstrumentEdmRangeTotalStation")]
    public static extern IntPtr IInstrumentEdmRangeTotalStation_getInstrumentEdmRangeTotalStation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IInstrumentTarget_SWIGUpcast")]
    public static extern IntPtr IInstrumentTarget_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnPresetDirection_SWIGUpcast")]
    public static extern IntPtr IJoystickTurnPresetDirection_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnPresetDirection_getDirectionPreset")]
    public static extern int IJoystickTurnPresetDirection_getDirectionPreset(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnPresetDirection_getMaximumSpeed")]
    public static extern double IJoystickTurnPresetDirection_getMaximumSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnPresetDirection_getSpeed")]
    public static extern double IJoystickTurnPresetDirection_getSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnPresetDirection_setDirectionPreset")]
    public static extern void IJoystickTurnPresetDirection_setDirectionPreset(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnPresetDirection_setSpeed")]
    public static extern void IJoystickTurnPresetDirection_setSpeed(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnProxy_getJoystickTurnPresetDirection")]
    public static extern IntPtr IJoystickTurnProxy_getJoystickTurnPresetDirection(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnProxy_getJoystickTurnType")]
    public static extern int IJoystickTurnProxy_getJoystickTurnType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnProxy_getJoystickTurnVariableDirection")]
    public static extern IntPtr IJoystickTurnProxy_getJoystickTurnVariableDirection(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnVariableDirection_SWIGUpcast")]
    public static extern IntPtr IJoystickTurnVariableDirection_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnVariableDirection_getHorizontalSpeed")]
    public static extern double IJoystickTurnVariableDirection_getHorizontalSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnVariableDirection_getMaximumSpeed")]
    public static extern double IJoystickTurnVariableDirection_getMaximumSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnVariableDirection_getVerticalSpeed")]
    public static extern double IJoystickTurnVariableDirection_getVerticalSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnVariableDirection_setHorizontalSpeed")]
    public static extern void IJoystickTurnVariableDirection_setHorizontalSpeed(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IJoystickTurnVariableDirection_setVerticalSpeed")]
    public static extern void IJoystickTurnVariableDirection_setVerticalSpeed(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILaserCalibration_SWIGUpcast")]
    public static extern IntPtr ILaserCalibration_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILaserCalibration_getLaserCalibration")]
    public static extern IntPtr ILaserCalibration_getLaserCalibration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILaserFocusCalibration_SWIGUpcast")]
    public static extern IntPtr ILaserFocusCalibration_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILaserFocusCalibration_getLaserFocusCalibration")]
    public static extern IntPtr ILaserFocusCalibration_getLaserFocusCalibration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILaserHighPowerRuntimeInfo_SWIGUpcast")]
    public static extern IntPtr ILaserHighPowerRuntimeInfo_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILaserLowPowerRuntimeInfo_SWIGUpcast")]
    public static extern IntPtr ILaserLowPowerRuntimeInfo_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILaserNeedsServiceInfo_SWIGUpcast")]
    public static extern IntPtr ILaserNeedsServiceInfo_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILaserPointerAdvancedTarget_SWIGUpcast")]
    public static extern IntPtr ILaserPointerAdvancedTarget_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILaserPointerAdvancedTarget_getLaserPointerAdvancedOperationMode")]
    public static extern int ILaserPointerAdvancedTarget_getLaserPointerAdvancedOperationMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILaserPointerAdvancedTarget_setLaserPointerAdvancedOperationMode")]
    public static extern void ILaserPointerAdvancedTarget_setLaserPointerAdvancedOperationMode(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILongLongServiceInfo_SWIGSmartPtrUpcast")]
    public static extern IntPtr ILongLongServiceInfo_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILongLongServiceInfo_getValue")]
    public static extern long ILongLongServiceInfo_getValue(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILongServiceInfo_SWIGSmartPtrUpcast")]
    public static extern IntPtr ILongServiceInfo_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ILongServiceInfo_getValue")]
    public static extern int ILongServiceInfo_getValue(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterAngleProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr IMeasurementParameterAngleProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterAngleProxy_getAngles")]
    public static extern IntPtr IMeasurementParameterAngleProxy_getAngles(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterAngleProxy_setAngles")]
    public static extern void IMeasurementParameterAngleProxy_setAngles(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterDistancePrecisionProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr IMeasurementParameterDistancePrecisionProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterDistancePrecisionProxy_getStandardDeviation")]
    public static extern double IMeasurementParameterDistancePrecisionProxy_getStandardDeviation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMaxLimit")]
    public static extern double IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMaxLimit(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMinLimit")]
    public static extern double IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMinLimit(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterDistancePrecisionProxy_setStandardDeviation")]
    public static extern void IMeasurementParameterDistancePrecisionProxy_setStandardDeviation(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterDistanceProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr IMeasurementParameterDistanceProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterDistanceProxy_getSlopeDistance")]
    public static extern double IMeasurementParameterDistanceProxy_getSlopeDistance(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterDistanceProxy_getTolerance")]
    public static extern double IMeasurementParameterDistanceProxy_getTolerance(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterDistanceProxy_setSlopeDistance")]
    public static extern void IMeasurementParameterDistanceProxy_setSlopeDistance(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterDistanceProxy_setTolerance")]
    public static extern void IMeasurementParameterDistanceProxy_setTolerance(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterEdmTimeoutProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr IMeasurementParameterEdmTimeoutProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterEdmTimeoutProxy_getEdmTimeout")]
    public static extern int IMeasurementParameterEdmTimeoutProxy_getEdmTimeout(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterEdmTimeoutProxy_getEdmTimeoutMaxLimit")]
    public static extern int IMeasurementParameterEdmTimeoutProxy_getEdmTimeoutMaxLimit(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterEdmTimeoutProxy_getEdmTimeoutMinLimit")]
    public static extern int IMeasurementParameterEdmTimeoutProxy_getEdmTimeoutMinLimit(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterEdmTimeoutProxy_setEdmTimeout")]
    public static extern void IMeasurementParameterEdmTimeoutProxy_setEdmTimeout(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterModeProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr IMeasurementParameterModeProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterModeProxy_getMode")]
    public static extern int IMeasurementParameterModeProxy_getMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterModeProxy_isMeasurementModeSupported")]
    public static extern bool IMeasurementParameterModeProxy_isMeasurementModeSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterModeProxy_listSupportedMeasurementModes")]
    public static extern IntPtr IMeasurementParameterModeProxy_listSupportedMeasurementModes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterModeProxy_setMode")]
    public static extern void IMeasurementParameterModeProxy_setMode(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterPointListProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr IMeasurementParameterPointListProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterPointListProxy_getPointList")]
    public static extern IntPtr IMeasurementParameterPointListProxy_getPointList(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterPointListProxy_setPointList")]
    public static extern void IMeasurementParameterPointListProxy_setPointList(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterProxy_getMeasurementParameterAngle")]
    public static extern IntPtr IMeasurementParameterProxy_getMeasurementParameterAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterProxy_getMeasurementParameterDistance")]
    public static extern IntPtr IMeasurementParameterProxy_getMeasurementParameterDistance(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterProxy_getMeasurementParameterDistancePrecision")]
    public static extern IntPtr IMeasurementParameterProxy_getMeasurementParameterDistancePrecision(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterProxy_getMeasurementParameterEdmTimeout")]
    public static extern IntPtr IMeasurementParameterProxy_getMeasurementParameterEdmTimeout(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterProxy_getMeasurementParameterMode")]
    public static extern IntPtr IMeasurementParameterProxy_getMeasurementParameterMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterProxy_getMeasurementParameterPointList")]
    public static extern IntPtr IMeasurementParameterProxy_getMeasurementParameterPointList(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementParameterProxy_getMeasurementParameterType")]
    public static extern int IMeasurementParameterProxy_getMeasurementParameterType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementStateChangedListenerProxy_director_connect")]
    public static extern void IMeasurementStateChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.IMeasurementStateChangedListenerProxy.SwigDelegateIMeasurementStateChangedListenerProxy_0 jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IMeasurementStateChangedListenerProxy_measurementStateChanged")]
    public static extern void IMeasurementStateChangedListenerProxy_measurementStateChanged(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_INextServiceDateInfoProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr INextServiceDateInfoProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IObservationVector_getitem")]
    public static extern IntPtr IObservationVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IObservationVector_size")]
    public static extern uint IObservationVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IOpticalCollimationErrorProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr IOpticalCollimationErrorProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrism360DegreeTargetProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr IPrism360DegreeTargetProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrism360DegreeTargetProxy_getTargetLockMode")]
    public static extern int IPrism360DegreeTargetProxy_getTargetLockMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrism360DegreeTargetProxy_isTargetLockModeSupported")]
    public static extern bool IPrism360DegreeTargetProxy_isTargetLockModeSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrism360DegreeTargetProxy_listSupportedTargetLockModes")]
    public static extern IntPtr IPrism360DegreeTargetProxy_listSupportedTargetLockModes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrism360DegreeTargetProxy_setTargetLockMode")]
    public static extern void IPrism360DegreeTargetProxy_setTargetLockMode(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismAdvancedTargetProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr IPrismAdvancedTargetProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismAdvancedTargetProxy_getState")]
    public static extern int IPrismAdvancedTargetProxy_getState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismAdvancedTargetProxy_getWorkingMode")]
    public static extern int IPrismAdvancedTargetProxy_getWorkingMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismAdvancedTargetProxy_isWorkingModeSupported")]
    public static extern bool IPrismAdvancedTargetProxy_isWorkingModeSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismAdvancedTargetProxy_listSupportedWorkingModes")]
    public static extern IntPtr IPrismAdvancedTargetProxy_listSupportedWorkingModes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismAdvancedTargetProxy_setWorkingMode")]
    public static extern void IPrismAdvancedTargetProxy_setWorkingMode(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismFinelockLongRangeTargetProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr IPrismFinelockLongRangeTargetProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismFinelockTargetProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr IPrismFinelockTargetProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismIdTargetProxy_SWIGUpcast")]
    public static extern IntPtr IPrismIdTargetProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismIdTargetProxy_getTargetId")]
    public static extern int IPrismIdTargetProxy_getTargetId(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismIdTargetProxy_isTargetIdSupported")]
    public static extern bool IPrismIdTargetProxy_isTargetIdSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismIdTargetProxy_listSupportedTargetIds")]
    public static extern IntPtr IPrismIdTargetProxy_listSupportedTargetIds(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismIdTargetProxy_setTargetId")]
    public static extern void IPrismIdTargetProxy_setTargetId(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismLongRangeTargetProxy_SWIGUpcast")]
    public static extern IntPtr IPrismLongRangeTargetProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IPrismTargetProxy_SWIGUpcast")]
    public static extern IntPtr IPrismTargetProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IRadioConfigurationTSProxy_GetChannel")]
    public static extern int IRadioConfigurationTSProxy_GetChannel(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IRadioConfigurationTSProxy_GetChannelMax")]
    public static extern int IRadioConfigurationTSProxy_GetChannelMax(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IRadioConfigurationTSProxy_GetChannelMin")]
    public static extern int IRadioConfigurationTSProxy_GetChannelMin(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IRadioConfigurationTSProxy_GetNetworkId")]
    public static extern int IRadioConfigurationTSProxy_GetNetworkId(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IRadioConfigurationTSProxy_GetNetworkIdMax")]
    public static extern int IRadioConfigurationTSProxy_GetNetworkIdMax(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IRadioConfigurationTSProxy_GetNetworkIdMin")]
    public static extern int IRadioConfigurationTSProxy_GetNetworkIdMin(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IRadioConfigurationTSProxy_GetRadioMode")]
    public static extern int IRadioConfigurationTSProxy_GetRadioMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IRadioConfigurationTSProxy_SetChannel")]
    public static extern void IRadioConfigurationTSProxy_SetChannel(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IRadioConfigurationTSProxy_SetNetworkId")]
    public static extern void IRadioConfigurationTSProxy_SetNetworkId(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IReflectiveFoilStickerTargetProxy_SWIGUpcast")]
    public static extern IntPtr IReflectiveFoilStickerTargetProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IRuntimeInfoProxy_SWIGUpcast")]
    public static extern IntPtr IRuntimeInfoProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IRuntimeLeftInfoProxy_SWIGUpcast")]
    public static extern IntPtr IRuntimeLeftInfoProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchObservationsListenerProxy_director_connect")]
    public static extern void ISearchObservationsListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.ISearchObservationsListenerProxy.SwigDelegateISearchObservationsListenerProxy_0 jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchObservationsListenerProxy_observationSearch")]
    public static extern void ISearchObservationsListenerProxy_observationSearch(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterAbsoluteAngles_SWIGUpcast")]
    public static extern IntPtr ISearchParameterAbsoluteAngles_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterAbsoluteAngles_getHorizontalStartAngle")]
    public static extern double ISearchParameterAbsoluteAngles_getHorizontalStartAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterAbsoluteAngles_getHorizontalStopAngle")]
    public static extern double ISearchParameterAbsoluteAngles_getHorizontalStopAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterAbsoluteAngles_getVerticalAngle")]
    public static extern double ISearchParameterAbsoluteAngles_getVerticalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterAbsoluteAngles_setHorizontalStartAngle")]
    public static extern void ISearchParameterAbsoluteAngles_setHorizontalStartAngle(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterAbsoluteAngles_setHorizontalStopAngle")]
    public static extern void ISearchParameterAbsoluteAngles_setHorizontalStopAngle(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterAbsoluteAngles_setVerticalAngle")]
    public static extern void ISearchParameterAbsoluteAngles_setVerticalAngle(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterHorizontalAngle_SWIGUpcast")]
    public static extern IntPtr ISearchParameterHorizontalAngle_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterHorizontalAngle_getHorizontalAngle")]
    public static extern double ISearchParameterHorizontalAngle_getHorizontalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterHorizontalAngle_getHorizontalAngleMaximum")]
    public static extern double ISearchParameterHorizontalAngle_getHorizontalAngleMaximum(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterHorizontalAngle_getHorizontalAngleMinimum")]
    public static extern double ISearchParameterHorizontalAngle_getHorizontalAngleMinimum(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterHorizontalAngle_setHorizontalAngle")]
    public static extern void ISearchParameterHorizontalAngle_setHorizontalAngle(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterLineOfSight_SWIGUpcast")]
    public static extern IntPtr ISearchParameterLineOfSight_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterMode_SWIGUpcast")]
    public static extern IntPtr ISearchParameterMode_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterMode_getSearchMode")]
    public static extern int ISearchParameterMode_getSearchMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterMode_isSupported")]
    public static extern bool ISearchParameterMode_isSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterMode_listSupportedSearchModes")]
    public static extern IntPtr ISearchParameterMode_listSupportedSearchModes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterMode_setSearchMode")]
    public static extern void ISearchParameterMode_setSearchMode(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAnglesLongRange_SWIGUpcast")]
    public static extern IntPtr ISearchParameterRelativeAnglesLongRange_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAnglesLongRange_getHorizontalAngle")]
    public static extern double ISearchParameterRelativeAnglesLongRange_getHorizontalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAnglesLongRange_getHorizontalAngleMaximum")]
    public static extern double ISearchParameterRelativeAnglesLongRange_getHorizontalAngleMaximum(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAnglesLongRange_getHorizontalAngleMinimum")]
    public static extern double ISearchParameterRelativeAnglesLongRange_getHorizontalAngleMinimum(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAnglesLongRange_getVerticalAngle")]
    public static extern double ISearchParameterRelativeAnglesLongRange_getVerticalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAnglesLongRange_getVerticalAngleMaximum")]
    public static extern double ISearchParameterRelativeAnglesLongRange_getVerticalAngleMaximum(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAnglesLongRange_getVerticalAngleMinimum")]
    public static extern double ISearchParameterRelativeAnglesLongRange_getVerticalAngleMinimum(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAnglesLongRange_setHorizontalAngle")]
    public static extern void ISearchParameterRelativeAnglesLongRange_setHorizontalAngle(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAnglesLongRange_setVerticalAngle")]
    public static extern void ISearchParameterRelativeAnglesLongRange_setVerticalAngle(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAngles_SWIGUpcast")]
    public static extern IntPtr ISearchParameterRelativeAngles_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAngles_getHorizontalAngle")]
    public static extern double ISearchParameterRelativeAngles_getHorizontalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAngles_getHorizontalAngleMaximum")]
    public static extern double ISearchParameterRelativeAngles_getHorizontalAngleMaximum(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAngles_getHorizontalAngleMinimum")]
    public static extern double ISearchParameterRelativeAngles_getHorizontalAngleMinimum(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAngles_getVerticalAngle")]
    public static extern double ISearchParameterRelativeAngles_getVerticalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAngles_getVerticalAngleMaximum")]
    public static extern double ISearchParameterRelativeAngles_getVerticalAngleMaximum(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAngles_getVerticalAngleMinimum")]
    public static extern double ISearchParameterRelativeAngles_getVerticalAngleMinimum(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAngles_setHorizontalAngle")]
    public static extern void ISearchParameterRelativeAngles_setHorizontalAngle(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterRelativeAngles_setVerticalAngle")]
    public static extern void ISearchParameterRelativeAngles_setVerticalAngle(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterTargetMode_SWIGUpcast")]
    public static extern IntPtr ISearchParameterTargetMode_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterTargetMode_getTargetMode")]
    public static extern int ISearchParameterTargetMode_getTargetMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameterTargetMode_setTargetMode")]
    public static extern void ISearchParameterTargetMode_setTargetMode(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameter_getSearchParameterAbsoluteAngles")]
    public static extern IntPtr ISearchParameter_getSearchParameterAbsoluteAngles(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameter_getSearchParameterHorizontalAngle")]
    public static extern IntPtr ISearchParameter_getSearchParameterHorizontalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameter_getSearchParameterLineOfSight")]
    public static extern IntPtr ISearchParameter_getSearchParameterLineOfSight(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameter_getSearchParameterMode")]
    public static extern IntPtr ISearchParameter_getSearchParameterMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameter_getSearchParameterRelativeAngles")]
    public static extern IntPtr ISearchParameter_getSearchParameterRelativeAngles(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameter_getSearchParameterRelativeAnglesLongRange")]
    public static extern IntPtr ISearchParameter_getSearchParameterRelativeAnglesLongRange(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameter_getSearchParameterTargetMode")]
    public static extern IntPtr ISearchParameter_getSearchParameterTargetMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameter_getSearchParameterType")]
    public static extern int ISearchParameter_getSearchParameterType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISearchParameter_getSearchParameterView")]
    public static extern IntPtr ISearchParameter_getSearchParameterView(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServiceInfoProxy_getLaserHighPowerRuntimeInfo")]
    public static extern IntPtr IServiceInfoProxy_getLaserHighPowerRuntimeInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServiceInfoProxy_getLaserLowPowerRuntimeInfo")]
    public static extern IntPtr IServiceInfoProxy_getLaserLowPowerRuntimeInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServiceInfoProxy_getLaserNeedsServiceInfo")]
    public static extern IntPtr IServiceInfoProxy_getLaserNeedsServiceInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServiceInfoProxy_getNextServiceDateInfo")]
    public static extern IntPtr IServiceInfoProxy_getNextServiceDateInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServiceInfoProxy_getRuntimeInfo")]
    public static extern IntPtr IServiceInfoProxy_getRuntimeInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServiceInfoProxy_getRuntimeLeftInfo")]
    public static extern IntPtr IServiceInfoProxy_getRuntimeLeftInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServiceInfoProxy_getServiceRequiredInfo")]
    public static extern IntPtr IServiceInfoProxy_getServiceRequiredInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServiceRequiredInfoProxy_SWIGUpcast")]
    public static extern IntPtr IServiceRequiredInfoProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterDistanceMetersProxy_SWIGUpcast")]
    public static extern IntPtr IServoFocusAdvancedParameterDistanceMetersProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterDistanceMetersProxy_getDistanceMeters")]
    public static extern double IServoFocusAdvancedParameterDistanceMetersProxy_getDistanceMeters(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterDistanceMetersProxy_setDistanceMeters")]
    public static extern void IServoFocusAdvancedParameterDistanceMetersProxy_setDistanceMeters(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterFocusModeProxy_SWIGUpcast")]
    public static extern IntPtr IServoFocusAdvancedParameterFocusModeProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterFocusModeProxy_getMode")]
    public static extern int IServoFocusAdvancedParameterFocusModeProxy_getMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterFocusModeProxy_isSupported")]
    public static extern bool IServoFocusAdvancedParameterFocusModeProxy_isSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterFocusModeProxy_listSupportedFocusModes")]
    public static extern IntPtr IServoFocusAdvancedParameterFocusModeProxy_listSupportedFocusModes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterFocusModeProxy_setMode")]
    public static extern void IServoFocusAdvancedParameterFocusModeProxy_setMode(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterPositionStepProxy_SWIGUpcast")]
    public static extern IntPtr IServoFocusAdvancedParameterPositionStepProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterPositionStepProxy_getMaximumPositionStep")]
    public static extern int IServoFocusAdvancedParameterPositionStepProxy_getMaximumPositionStep(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterPositionStepProxy_getMinimumPositionStep")]
    public static extern int IServoFocusAdvancedParameterPositionStepProxy_getMinimumPositionStep(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterPositionStepProxy_getPositionStep")]
    public static extern int IServoFocusAdvancedParameterPositionStepProxy_getPositionStep(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterPositionStepProxy_setPositionStep")]
    public static extern void IServoFocusAdvancedParameterPositionStepProxy_setPositionStep(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterProxy_getServoFocusAdvancedParameterDistanceMeters")]
    public static extern IntPtr IServoFocusAdvancedParameterProxy_getServoFocusAdvancedParameterDistanceMeters(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterProxy_getServoFocusAdvancedParameterFocusMode")]
    public static extern IntPtr IServoFocusAdvancedParameterProxy_getServoFocusAdvancedParameterFocusMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterProxy_getServoFocusAdvancedParameterPositionStep")]
    public static extern IntPtr IServoFocusAdvancedParameterProxy_getServoFocusAdvancedParameterPositionStep(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusAdvancedParameterProxy_getServoFocusParameterType")]
    public static extern int IServoFocusAdvancedParameterProxy_getServoFocusParameterType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusChangedListenerProxy_director_connect")]
    public static extern void IServoFocusChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusChangedListenerProxy.SwigDelegateIServoFocusChangedListenerProxy_0 jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusChangedListenerProxy_servoFocusChanged")]
    public static extern void IServoFocusChangedListenerProxy_servoFocusChanged(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusStateChangedListenerProxy_director_connect")]
    public static extern void IServoFocusStateChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.IServoFocusStateChangedListenerProxy.SwigDelegateIServoFocusStateChangedListenerProxy_0 jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IServoFocusStateChangedListenerProxy_servoFocusStateChanged")]
    public static extern void IServoFocusStateChangedListenerProxy_servoFocusStateChanged(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiDisplayBetaProxy_SWIGUpcast")]
    public static extern IntPtr ISsiDisplayBetaProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiDisplayBetaProxy_clearDisplay")]
    public static extern void ISsiDisplayBetaProxy_clearDisplay(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiDisplayBetaProxy_createDisplayElement")]
    public static extern IntPtr ISsiDisplayBetaProxy_createDisplayElement(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiDisplayBetaProxy_getDefaultButtonListener")]
    public static extern IntPtr ISsiDisplayBetaProxy_getDefaultButtonListener(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiDisplayBetaProxy_getIllumination")]
    public static extern bool ISsiDisplayBetaProxy_getIllumination(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiDisplayBetaProxy_getSsiDisplayBeta")]
    public static extern IntPtr ISsiDisplayBetaProxy_getSsiDisplayBeta(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiDisplayBetaProxy_isSupported")]
    public static extern bool ISsiDisplayBetaProxy_isSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiDisplayBetaProxy_isSupported__SWIG_0")]
    public static extern bool ISsiDisplayBetaProxy_isSupported__SWIG_0(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiDisplayBetaProxy_listSupportedButtonTypes")]
    public static extern IntPtr ISsiDisplayBetaProxy_listSupportedButtonTypes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiDisplayBetaProxy_listSupportedElementTypes")]
    public static extern IntPtr ISsiDisplayBetaProxy_listSupportedElementTypes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiDisplayBetaProxy_setButtonListener")]
    public static extern void ISsiDisplayBetaProxy_setButtonListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiDisplayBetaProxy_setIllumination")]
    public static extern void ISsiDisplayBetaProxy_setIllumination(HandleRef jarg1, bool jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiDisplayBetaProxy_updateDisplay")]
    public static extern void ISsiDisplayBetaProxy_updateDisplay(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiFace_SWIGUpcast")]
    public static extern IntPtr ISsiFace_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiFace_changeFace")]
    public static extern void ISsiFace_changeFace(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiFace_getFace")]
    public static extern int ISsiFace_getFace(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiFace_getSsiFace")]
    public static extern IntPtr ISsiFace_getSsiFace(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiFace_isInstrumentFaceSupported")]
    public static extern bool ISsiFace_isInstrumentFaceSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiFace_listSupportedInstrumentFaces")]
    public static extern IntPtr ISsiFace_listSupportedInstrumentFaces(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiHorizontalAngleAdjustment_SWIGUpcast")]
    public static extern IntPtr ISsiHorizontalAngleAdjustment_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiHorizontalAngleAdjustment_getHorizontalAngleOffset")]
    public static extern double ISsiHorizontalAngleAdjustment_getHorizontalAngleOffset(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiHorizontalAngleAdjustment_getSsiHorizontalAngleAdjustment")]
    public static extern IntPtr ISsiHorizontalAngleAdjustment_getSsiHorizontalAngleAdjustment(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiHorizontalAngleAdjustment_setHorizontalAngleOffset")]
    public static extern void ISsiHorizontalAngleAdjustment_setHorizontalAngleOffset(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleAngles_SWIGUpcast")]
    public static extern IntPtr ISsiIdleAngles_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleAngles_addIdleAnglesChangedListener")]
    public static extern void ISsiIdleAngles_addIdleAnglesChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleAngles_addStreamingStateChangedListener")]
    public static extern void ISsiIdleAngles_addStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleAngles_getIdleAngles")]
    public static extern IntPtr ISsiIdleAngles_getIdleAngles(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleAngles_getSsiIdleAngles")]
    public static extern IntPtr ISsiIdleAngles_getSsiIdleAngles(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleAngles_getStreamingState")]
    public static extern int ISsiIdleAngles_getStreamingState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleAngles_removeIdleAnglesChangedListener")]
    public static extern void ISsiIdleAngles_removeIdleAnglesChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleAngles_removeStreamingStateChangedListener")]
    public static extern void ISsiIdleAngles_removeStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleAngles_startStreamingIdleAngles")]
    public static extern void ISsiIdleAngles_startStreamingIdleAngles(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleAngles_stopStreamingIdleAngles")]
    public static extern void ISsiIdleAngles_stopStreamingIdleAngles(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleData_SWIGUpcast")]
    public static extern IntPtr ISsiIdleData_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleData_addIdleDataChangedListener")]
    public static extern void ISsiIdleData_addIdleDataChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleData_addStreamingStateChangedListener")]
    public static extern void ISsiIdleData_addStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleData_getSsiIdleData")]
    public static extern IntPtr ISsiIdleData_getSsiIdleData(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleData_getStreamingState")]
    public static extern int ISsiIdleData_getStreamingState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleData_removeIdleDataChangedListener")]
    public static extern void ISsiIdleData_removeIdleDataChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleData_removeStreamingStateChangedListener")]
    public static extern void ISsiIdleData_removeStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleData_startStreamingIdleData")]
    public static extern void ISsiIdleData_startStreamingIdleData(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiIdleData_stopStreamingIdleData")]
    public static extern void ISsiIdleData_stopStreamingIdleData(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiJoystick_SWIGUpcast")]
    public static extern IntPtr ISsiJoystick_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiJoystick_addTurningStateChangedListener")]
    public static extern void ISsiJoystick_addTurningStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiJoystick_createTurn")]
    public static extern IntPtr ISsiJoystick_createTurn(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiJoystick_getSsiJoystick")]
    public static extern IntPtr ISsiJoystick_getSsiJoystick(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiJoystick_getTurningState")]
    public static extern int ISsiJoystick_getTurningState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiJoystick_isTurnTypeSupported")]
    public static extern bool ISsiJoystick_isTurnTypeSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiJoystick_listSupportedTurnTypes")]
    public static extern IntPtr ISsiJoystick_listSupportedTurnTypes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiJoystick_removeTurningStateChangedListener")]
    public static extern void ISsiJoystick_removeTurningStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiJoystick_startJoystick")]
    public static extern void ISsiJoystick_startJoystick(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiJoystick_stopJoystick")]
    public static extern void ISsiJoystick_stopJoystick(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiLaserPlummet_SWIGUpcast")]
    public static extern IntPtr ISsiLaserPlummet_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiLaserPlummet_getBrightness")]
    public static extern int ISsiLaserPlummet_getBrightness(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiLaserPlummet_getSsiLaserPlummet")]
    public static extern IntPtr ISsiLaserPlummet_getSsiLaserPlummet(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiLaserPlummet_setBrightness")]
    public static extern void ISsiLaserPlummet_setBrightness(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurePointsProxy_SWIGUpcast")]
    public static extern IntPtr ISsiMeasurePointsProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurePointsProxy_addDataListener")]
    public static extern void ISsiMeasurePointsProxy_addDataListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurePointsProxy_addMeasurementStateChangedListener")]
    public static extern void ISsiMeasurePointsProxy_addMeasurementStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurePointsProxy_cancelMeasure")]
    public static extern void ISsiMeasurePointsProxy_cancelMeasure(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurePointsProxy_createMeasurementParameter")]
    public static extern IntPtr ISsiMeasurePointsProxy_createMeasurementParameter(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurePointsProxy_getMeasurementState")]
    public static extern int ISsiMeasurePointsProxy_getMeasurementState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurePointsProxy_getSsiMeasurePoints")]
    public static extern IntPtr ISsiMeasurePointsProxy_getSsiMeasurePoints(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurePointsProxy_isMeasurementParameterSupported")]
    public static extern bool ISsiMeasurePointsProxy_isMeasurementParameterSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurePointsProxy_listSupportedMeasurementParameterTypes")]
    public static extern IntPtr ISsiMeasurePointsProxy_listSupportedMeasurementParameterTypes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurePointsProxy_measure")]
    public static extern void ISsiMeasurePointsProxy_measure(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurePointsProxy_removeDataListener")]
    public static extern void ISsiMeasurePointsProxy_removeDataListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurePointsProxy_removeMeasurementStateChangedListener")]
    public static extern void ISsiMeasurePointsProxy_removeMeasurementStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurementProxy_SWIGUpcast")]
    public static extern IntPtr ISsiMeasurementProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurementProxy_addMeasurementStateChangedListener")]
    public static extern void ISsiMeasurementProxy_addMeasurementStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurementProxy_cancelMeasure")]
    public static extern void ISsiMeasurementProxy_cancelMeasure(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurementProxy_createMeasurementParameter")]
    public static extern IntPtr ISsiMeasurementProxy_createMeasurementParameter(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurementProxy_getLastMeasurementData")]
    public static extern IntPtr ISsiMeasurementProxy_getLastMeasurementData(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurementProxy_getMeasurementState")]
    public static extern int ISsiMeasurementProxy_getMeasurementState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurementProxy_getSsiMeasurement")]
    public static extern IntPtr ISsiMeasurementProxy_getSsiMeasurement(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurementProxy_isMeasurementParameterSupported")]
    public static extern bool ISsiMeasurementProxy_isMeasurementParameterSupported(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurementProxy_isMeasurementTypeSupported")]
    public static extern bool ISsiMeasurementProxy_isMeasurementTypeSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurementProxy_listSupportedMeasurementParameterTypes")]
    public static extern IntPtr ISsiMeasurementProxy_listSupportedMeasurementParameterTypes(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurementProxy_listSupportedMeasurementTypes")]
    public static extern IntPtr ISsiMeasurementProxy_listSupportedMeasurementTypes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurementProxy_measure")]
    public static extern IntPtr ISsiMeasurementProxy_measure(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMeasurementProxy_removeMeasurementStateChangedListener")]
    public static extern void ISsiMeasurementProxy_removeMeasurementStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_SWIGUpcast")]
    public static extern IntPtr ISsiMultiTargetSearchProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_addSearchObservationsListener")]
    public static extern void ISsiMultiTargetSearchProxy_addSearchObservationsListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_addSearchProgressListener")]
    public static extern void ISsiMultiTargetSearchProxy_addSearchProgressListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_addSearchStateChangedListener")]
    public static extern void ISsiMultiTargetSearchProxy_addSearchStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_cancelSearch")]
    public static extern void ISsiMultiTargetSearchProxy_cancelSearch(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_createParameter")]
    public static extern IntPtr ISsiMultiTargetSearchProxy_createParameter(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_getSearchState")]
    public static extern int ISsiMultiTargetSearchProxy_getSearchState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_getSsiMultiTargetSearch")]
    public static extern IntPtr ISsiMultiTargetSearchProxy_getSsiMultiTargetSearch(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_isSearchParameterSupported")]
    public static extern bool ISsiMultiTargetSearchProxy_isSearchParameterSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_listSupportedSearchParameterTypes")]
    public static extern IntPtr ISsiMultiTargetSearchProxy_listSupportedSearchParameterTypes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_removeSearchObservationsListener")]
    public static extern void ISsiMultiTargetSearchProxy_removeSearchObservationsListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_removeSearchProgressListener")]
    public static extern void ISsiMultiTargetSearchProxy_removeSearchProgressListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_removeSearchStateChangedListener")]
    public static extern void ISsiMultiTargetSearchProxy_removeSearchStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiMultiTargetSearchProxy_search")]
    public static extern void ISsiMultiTargetSearchProxy_search(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiPpmCorrectionParameterProxy_SWIGUpcast")]
    public static extern IntPtr ISsiPpmCorrectionParameterProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiPpmCorrectionParameterProxy_getCarrierWaveLength")]
    public static extern double ISsiPpmCorrectionParameterProxy_getCarrierWaveLength(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiPpmCorrectionParameterProxy_getRefractiveIndex")]
    public static extern double ISsiPpmCorrectionParameterProxy_getRefractiveIndex(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiPpmCorrectionParameterProxy_getSsiPpmCorrectionParameter")]
    public static extern IntPtr ISsiPpmCorrectionParameterProxy_getSsiPpmCorrectionParameter(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiPressureProxy_SWIGUpcast")]
    public static extern IntPtr ISsiPressureProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiPressureProxy_getPressure")]
    public static extern double ISsiPressureProxy_getPressure(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiPressureProxy_getSsiPressure")]
    public static extern IntPtr ISsiPressureProxy_getSsiPressure(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiRadioConfigurationTSProxy_SWIGUpcast")]
    public static extern IntPtr ISsiRadioConfigurationTSProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiRadioConfigurationTSProxy_createRadioConfiguration")]
    public static extern IntPtr ISsiRadioConfigurationTSProxy_createRadioConfiguration(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiRadioConfigurationTSProxy_getRadioConfiguration")]
    public static extern IntPtr ISsiRadioConfigurationTSProxy_getRadioConfiguration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiRadioConfigurationTSProxy_getSsiRadioConfiguration")]
    public static extern IntPtr ISsiRadioConfigurationTSProxy_getSsiRadioConfiguration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiRadioConfigurationTSProxy_isSupported")]
    public static extern bool ISsiRadioConfigurationTSProxy_isSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiRadioConfigurationTSProxy_listSupportedRadioModes")]
    public static extern IntPtr ISsiRadioConfigurationTSProxy_listSupportedRadioModes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiRadioConfigurationTSProxy_setRadioConfiguration")]
    public static extern void ISsiRadioConfigurationTSProxy_setRadioConfiguration(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_SWIGUpcast")]
    public static extern IntPtr ISsiServoProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_addTurnToStateChangedListener")]
    public static extern void ISsiServoProxy_addTurnToStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_cancelTurnTo")]
    public static extern void ISsiServoProxy_cancelTurnTo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_createTurnToFeature")]
    public static extern IntPtr ISsiServoProxy_createTurnToFeature(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_createTurnToParameter")]
    public static extern IntPtr ISsiServoProxy_createTurnToParameter(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_getSsiServo")]
    public static extern IntPtr ISsiServoProxy_getSsiServo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_getTurnToState")]
    public static extern int ISsiServoProxy_getTurnToState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_isTurnToFeatureSupported")]
    public static extern bool ISsiServoProxy_isTurnToFeatureSupported(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_isTurnToParameterSupported")]
    public static extern bool ISsiServoProxy_isTurnToParameterSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_listSupportedTurnToFeatureTypes")]
    public static extern IntPtr ISsiServoProxy_listSupportedTurnToFeatureTypes(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_listSupportedTurnToParameterTypes")]
    public static extern IntPtr ISsiServoProxy_listSupportedTurnToParameterTypes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_removeTurnToStateChangedListener")]
    public static extern void ISsiServoProxy_removeTurnToStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_turnTo__SWIG_0")]
    public static extern void ISsiServoProxy_turnTo__SWIG_0(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiServoProxy_turnTo__SWIG_1")]
    public static extern void ISsiServoProxy_turnTo__SWIG_1(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiStatusLightProxy_SWIGUpcast")]
    public static extern IntPtr ISsiStatusLightProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiStatusLightProxy_createStatusLightConfiguration")]
    public static extern IntPtr ISsiStatusLightProxy_createStatusLightConfiguration(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiStatusLightProxy_getSsiStatusLight")]
    public static extern IntPtr ISsiStatusLightProxy_getSsiStatusLight(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiStatusLightProxy_getStatusLightConfiguration")]
    public static extern IntPtr ISsiStatusLightProxy_getStatusLightConfiguration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiStatusLightProxy_isSupported")]
    public static extern bool ISsiStatusLightProxy_isSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiStatusLightProxy_listSupportedStatusLightTypes")]
    public static extern IntPtr ISsiStatusLightProxy_listSupportedStatusLightTypes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiStatusLightProxy_setStatusLightConfiguration")]
    public static extern void ISsiStatusLightProxy_setStatusLightConfiguration(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetAimingProxy_SWIGUpcast")]
    public static extern IntPtr ISsiTargetAimingProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetAimingProxy_getTargetAiming")]
    public static extern IntPtr ISsiTargetAimingProxy_getTargetAiming(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetAimingProxy_getTargetAimingParameter")]
    public static extern IntPtr ISsiTargetAimingProxy_getTargetAimingParameter(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetAimingProxy_isSupported")]
    public static extern bool ISsiTargetAimingProxy_isSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetAimingProxy_listSupportedParameterTypes")]
    public static extern IntPtr ISsiTargetAimingProxy_listSupportedParameterTypes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetAimingProxy_setTargetAimingParameter")]
    public static extern void ISsiTargetAimingProxy_setTargetAimingParameter(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetIdScanningProxy_SWIGUpcast")]
    public static extern IntPtr ISsiTargetIdScanningProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetIdScanningProxy_getTargetIdScanning")]
    public static extern IntPtr ISsiTargetIdScanningProxy_getTargetIdScanning(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetIdScanningProxy_scanTargetId")]
    public static extern int ISsiTargetIdScanningProxy_scanTargetId(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetsProxy_SWIGUpcast")]
    public static extern IntPtr ISsiTargetsProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetsProxy_addTargetChangedListener")]
    public static extern void ISsiTargetsProxy_addTargetChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetsProxy_createTarget")]
    public static extern IntPtr ISsiTargetsProxy_createTarget(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetsProxy_getCurrentTarget")]
    public static extern IntPtr ISsiTargetsProxy_getCurrentTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetsProxy_getSsiTargets")]
    public static extern IntPtr ISsiTargetsProxy_getSsiTargets(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetsProxy_isTargetSupported")]
    public static extern bool ISsiTargetsProxy_isTargetSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetsProxy_listSupportedTargetTypes")]
    public static extern IntPtr ISsiTargetsProxy_listSupportedTargetTypes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetsProxy_removeTargetChangedListener")]
    public static extern void ISsiTargetsProxy_removeTargetChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTargetsProxy_setTarget")]
    public static extern void ISsiTargetsProxy_setTarget(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTemperatureProxy_SWIGUpcast")]
    public static extern IntPtr ISsiTemperatureProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTemperatureProxy_getSsiTemperature")]
    public static extern IntPtr ISsiTemperatureProxy_getSsiTemperature(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTemperatureProxy_getTemperature")]
    public static extern double ISsiTemperatureProxy_getTemperature(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltCompensatorProxy_SWIGUpcast")]
    public static extern IntPtr ISsiTiltCompensatorProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltCompensatorProxy_getEnabled")]
    public static extern bool ISsiTiltCompensatorProxy_getEnabled(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltCompensatorProxy_getSsiTiltCompensator")]
    public static extern IntPtr ISsiTiltCompensatorProxy_getSsiTiltCompensator(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltCompensatorProxy_setEnabled")]
    public static extern void ISsiTiltCompensatorProxy_setEnabled(HandleRef jarg1, bool jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr ISsiTiltProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_addStreamingStateChangedListener")]
    public static extern void ISsiTiltProxy_addStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_addTiltChangedListener")]
    public static extern void ISsiTiltProxy_addTiltChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_addTiltStateChangedListener")]
    public static extern void ISsiTiltProxy_addTiltStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_getSsiTilt")]
    public static extern IntPtr ISsiTiltProxy_getSsiTilt(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_getStreamingState")]
    public static extern int ISsiTiltProxy_getStreamingState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_getTilt")]
    public static extern IntPtr ISsiTiltProxy_getTilt(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_isTiltStateSupported")]
    public static extern bool ISsiTiltProxy_isTiltStateSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_listSupportedTiltStates")]
    public static extern IntPtr ISsiTiltProxy_listSupportedTiltStates(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_removeStreamingStateChangedListener")]
    public static extern void ISsiTiltProxy_removeStreamingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_removeTiltChangedListener")]
    public static extern void ISsiTiltProxy_removeTiltChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_removeTiltStateChangedListener")]
    public static extern void ISsiTiltProxy_removeTiltStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_startStreamingTiltValues")]
    public static extern void ISsiTiltProxy_startStreamingTiltValues(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTiltProxy_stopStreamingTiltValues")]
    public static extern void ISsiTiltProxy_stopStreamingTiltValues(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackLightProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr ISsiTrackLightProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackLightProxy_getSsiTrackLight")]
    public static extern IntPtr ISsiTrackLightProxy_getSsiTrackLight(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackLightProxy_getTrackLightState")]
    public static extern int ISsiTrackLightProxy_getTrackLightState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackLightProxy_isTrackLightStateSupported")]
    public static extern bool ISsiTrackLightProxy_isTrackLightStateSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackLightProxy_listSupportedTrackLightStates")]
    public static extern IntPtr ISsiTrackLightProxy_listSupportedTrackLightStates(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackLightProxy_setTrackLightState")]
    public static extern void ISsiTrackLightProxy_setTrackLightState(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr ISsiTrackingProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_addTrackingObservationsListener")]
    public static extern void ISsiTrackingProxy_addTrackingObservationsListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_addTrackingStateChangedListener")]
    public static extern void ISsiTrackingProxy_addTrackingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_getSsiTracking")]
    public static extern IntPtr ISsiTrackingProxy_getSsiTracking(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_getTrackingState")]
    public static extern int ISsiTrackingProxy_getTrackingState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_isTargetSupported__SWIG_0")]
    public static extern bool ISsiTrackingProxy_isTargetSupported__SWIG_0(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_isTargetSupported__SWIG_1")]
    public static extern bool ISsiTrackingProxy_isTargetSupported__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_isTrackingModeSupported")]
    public static extern bool ISsiTrackingProxy_isTrackingModeSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_listSupportedTrackingModes")]
    public static extern IntPtr ISsiTrackingProxy_listSupportedTrackingModes(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_removeTrackingObservationsListener")]
    public static extern void ISsiTrackingProxy_removeTrackingObservationsListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_removeTrackingStateChangedListener")]
    public static extern void ISsiTrackingProxy_removeTrackingStateChangedListener(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_startTracking__SWIG_0")]
    public static extern void ISsiTrackingProxy_startTracking__SWIG_0(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_startTracking__SWIG_1")]
    public static extern void ISsiTrackingProxy_startTracking__SWIG_1(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISsiTrackingProxy_stopTracking")]
    public static extern void ISsiTrackingProxy_stopTracking(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IStatusLightConfigurationProxy_getBrightness")]
    public static extern int IStatusLightConfigurationProxy_getBrightness(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IStatusLightConfigurationProxy_getLightState")]
    public static extern int IStatusLightConfigurationProxy_getLightState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IStatusLightConfigurationProxy_getLightType")]
    public static extern int IStatusLightConfigurationProxy_getLightType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IStatusLightConfigurationProxy_isSupported")]
    public static extern bool IStatusLightConfigurationProxy_isSupported(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IStatusLightConfigurationProxy_listSupportedStatusLightStates")]
    public static extern IntPtr IStatusLightConfigurationProxy_listSupportedStatusLightStates(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IStatusLightConfigurationProxy_setBrightness")]
    public static extern void IStatusLightConfigurationProxy_setBrightness(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IStatusLightConfigurationProxy_setLightState")]
    public static extern void IStatusLightConfigurationProxy_setLightState(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISystemDiagnosticReportProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr ISystemDiagnosticReportProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ISystemDiagnosticReportProxy_getSystemDiagnosticReport")]
    public static extern IntPtr ISystemDiagnosticReportProxy_getSystemDiagnosticReport(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITSObservation_Dispose")]
    public static extern void ITSObservation_Dispose(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITSObservation_clone")]
    public static extern IntPtr ITSObservation_clone(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITSObservation_getAngleAccuracyObservation")]
    public static extern IntPtr ITSObservation_getAngleAccuracyObservation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITSObservation_getAngleObservation")]
    public static extern IntPtr ITSObservation_getAngleObservation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITSObservation_getAnglePrecisionObservation")]
    public static extern IntPtr ITSObservation_getAnglePrecisionObservation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITSObservation_getDistanceAccuracyObservation")]
    public static extern IntPtr ITSObservation_getDistanceAccuracyObservation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITSObservation_getDistanceObservation")]
    public static extern IntPtr ITSObservation_getDistanceObservation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITSObservation_getDistancePrecisionObservation")]
    public static extern IntPtr ITSObservation_getDistancePrecisionObservation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITSObservation_getEdmSignalStrengthObservation")]
    public static extern IntPtr ITSObservation_getEdmSignalStrengthObservation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITSObservation_getFieldCalibrationStatusObservation")]
    public static extern IntPtr ITSObservation_getFieldCalibrationStatusObservation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITSObservation_getObservationType")]
    public static extern int ITSObservation_getObservationType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITSObservation_getTiltObservation")]
    public static extern IntPtr ITSObservation_getTiltObservation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITSObservation_getTimeObservation")]
    public static extern IntPtr ITSObservation_getTimeObservation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITargetAimingParameterKnobSpeedProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr ITargetAimingParameterKnobSpeedProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITargetAimingParameterKnobSpeedProxy_getKnobSpeedMode")]
    public static extern int ITargetAimingParameterKnobSpeedProxy_getKnobSpeedMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITargetAimingParameterKnobSpeedProxy_getTargetAimingParameterType")]
    public static extern int ITargetAimingParameterKnobSpeedProxy_getTargetAimingParameterType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITargetAimingParameterKnobSpeedProxy_setKnobSpeedMode")]
    public static extern void ITargetAimingParameterKnobSpeedProxy_setKnobSpeedMode(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_SWIGSmartPtrUpcast")]
    public static extern IntPtr ITargetAimingParameterLostTargetFollowTimeProxy_SWIGSmartPtrUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_getLostTargetFollowTime")]
    public static extern double ITargetAimingParameterLostTargetFollowTimeProxy_getLostTargetFollowTime(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_getTargetAimingParameterType")]
    public static extern int ITargetAimingParameterLostTargetFollowTimeProxy_getTargetAimingParameterType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITargetAimingParameterLostTargetFollowTimeProxy_setLostTargetFollowTime")]
    public static extern void ITargetAimingParameterLostTargetFollowTimeProxy_setLostTargetFollowTime(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITargetAimingParameterProxy_getTargetAimingParameterType")]
    public static extern int ITargetAimingParameterProxy_getTargetAimingParameterType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITargetChangedListenerProxy_director_connect")]
    public static extern void ITargetChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.ITargetChangedListenerProxy.TargetChangedDelegate jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITargetChangedListenerProxy_targetChanged")]
    public static extern void ITargetChangedListenerProxy_targetChanged(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITargetProxy_getTargetType")]
    public static extern int ITargetProxy_getTargetType(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITrunnionAxisErrorCalibration_SWIGUpcast")]
    public static extern IntPtr ITrunnionAxisErrorCalibration_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITrunnionAxisErrorCalibration_getTrunnionAxisErrorCalibration")]
    public static extern IntPtr ITrunnionAxisErrorCalibration_getTrunnionAxisErrorCalibration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITrunnionAxisError_SWIGUpcast")]
    public static extern IntPtr ITrunnionAxisError_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITrunnionAxisError_getAngle")]
    public static extern double ITrunnionAxisError_getAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITrunnionAxisError_getTrunnionAxisError")]
    public static extern IntPtr ITrunnionAxisError_getTrunnionAxisError(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureDualSpeed_SWIGUpcast")]
    public static extern IntPtr ITurnToFeatureDualSpeed_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureDualSpeed_getHorizontalAngleSpeed")]
    public static extern double ITurnToFeatureDualSpeed_getHorizontalAngleSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureDualSpeed_getMaximumSpeed")]
    public static extern double ITurnToFeatureDualSpeed_getMaximumSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureDualSpeed_getVerticalAngleSpeed")]
    public static extern double ITurnToFeatureDualSpeed_getVerticalAngleSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureDualSpeed_setHorizontalAngleSpeed")]
    public static extern void ITurnToFeatureDualSpeed_setHorizontalAngleSpeed(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToFeatureDualSpeed_setVerticalAngleSpeed")]
    public static extern void ITurnToFeatureDualSpeed_setVerticalAngleSpeed(HandleRef jarg1, double jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToStateChangedListenerProxy_director_connect")]
    public static extern void ITurnToStateChangedListenerProxy_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.ITurnToStateChangedListenerProxy.SwigDelegateITurnToStateChangedListenerProxy_0 jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurnToStateChangedListenerProxy_turnToStateChanged")]
    public static extern void ITurnToStateChangedListenerProxy_turnToStateChanged(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurningStateChangedListener_director_connect")]
    public static extern void ITurningStateChangedListener_director_connect(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.ITurningStateChangedListenerProxy.SwigDelegateITurningStateChangedListenerProxy_0 jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ITurningStateChangedListener_onTurningStateChanged")]
    public static extern void ITurningStateChangedListener_onTurningStateChanged(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IntVectorTS_getitem")]
    public static extern int IntVectorTS_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_IntVectorTS_size")]
    public static extern uint IntVectorTS_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InvalidTrackingObservationsExceptionProxy_isTargetLostOnMeasurement")]
    public static extern bool InvalidTrackingObservationsExceptionProxy_isTargetLostOnMeasurement(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InvalidTrackingObservationsExceptionProxy_isTiltOutOfRange")]
    public static extern bool InvalidTrackingObservationsExceptionProxy_isTiltOutOfRange(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InvalidTrackingObservationsExceptionProxy_isWrongTargetDistance")]
    public static extern bool InvalidTrackingObservationsExceptionProxy_isWrongTargetDistance(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_InvalidTrackingObservationsExceptionProxy_multipleReflectiveObjectsDetected")]
    public static extern bool InvalidTrackingObservationsExceptionProxy_multipleReflectiveObjectsDetected(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_JoystickTurnTypeVector_getitem")]
    public static extern int JoystickTurnTypeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_JoystickTurnTypeVector_size")]
    public static extern uint JoystickTurnTypeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_KnobSpeedModeVector_getitem")]
    public static extern int KnobSpeedModeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_KnobSpeedModeVector_size")]
    public static extern uint KnobSpeedModeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_LaserPointerOperationModeVector_getitem")]
    public static extern int LaserPointerOperationModeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_LaserPointerOperationModeVector_size")]
    public static extern uint LaserPointerOperationModeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_MeasurementParameterVector_Add")]
    public static extern void MeasurementParameterVector_Add(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_MeasurementStateChangedEventProxy_getMeasurementState")]
    public static extern int MeasurementStateChangedEventProxy_getMeasurementState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_MeasurementTypeVector_getitem")]
    public static extern int MeasurementTypeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_MeasurementTypeVector_size")]
    public static extern uint MeasurementTypeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterTypeVector_getitem")]
    public static extern int SearchParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterTypeVector_size")]
    public static extern uint SearchParameterTypeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_Add")]
    public static extern void SearchParameterVector_Add(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_AddRange")]
    public static extern void SearchParameterVector_AddRange(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_Clear")]
    public static extern void SearchParameterVector_Clear(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_Contains")]
    public static extern bool SearchParameterVector_Contains(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_GetRange")]
    public static extern IntPtr SearchParameterVector_GetRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_IndexOf")]
    public static extern int SearchParameterVector_IndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_Insert")]
    public static extern void SearchParameterVector_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_InsertRange")]
    public static extern void SearchParameterVector_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_LastIndexOf")]
    public static extern int SearchParameterVector_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_Remove")]
    public static extern bool SearchParameterVector_Remove(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_RemoveAt")]
    public static extern void SearchParameterVector_RemoveAt(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_RemoveRange")]
    public static extern void SearchParameterVector_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_Repeat")]
    public static extern IntPtr SearchParameterVector_Repeat(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_Reverse__SWIG_0")]
    public static extern void SearchParameterVector_Reverse__SWIG_0(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_Reverse__SWIG_1")]
    public static extern void SearchParameterVector_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_SetRange")]
    public static extern void SearchParameterVector_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_capacity")]
    public static extern uint SearchParameterVector_capacity(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_getitem")]
    public static extern IntPtr SearchParameterVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_getitemcopy")]
    public static extern IntPtr SearchParameterVector_getitemcopy(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_reserve")]
    public static extern void SearchParameterVector_reserve(HandleRef jarg1, uint jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_setitem")]
    public static extern void SearchParameterVector_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchParameterVector_size")]
    public static extern uint SearchParameterVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchProgressEventProxy_getSearchProgress")]
    public static extern byte SearchProgressEventProxy_getSearchProgress(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_SearchStateChangedEventProxy_getSearchState")]
    public static extern int SearchStateChangedEventProxy_getSearchState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ServoFocusChangedEventProxy_getFocusDistance")]
    public static extern double ServoFocusChangedEventProxy_getFocusDistance(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ServoFocusParameterTypeVector_getitem")]
    public static extern int ServoFocusParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_ServoFocusParameterTypeVector_size")]
    public static extern uint ServoFocusParameterTypeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TSObservationContainerProxy_getObservations")]
    public static extern IntPtr TSObservationContainerProxy_getObservations(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TargetAimingParameterTypeVector_getitem")]
    public static extern int TargetAimingParameterTypeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TargetAimingParameterTypeVector_size")]
    public static extern uint TargetAimingParameterTypeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TargetChangedEventProxy_getTarget")]
    public static extern IntPtr TargetChangedEventProxy_getTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TargetStateVector_getitem")]
    public static extern int TargetStateVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TargetStateVector_size")]
    public static extern uint TargetStateVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TargetTypeVector_getitem")]
    public static extern int TargetTypeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TargetTypeVector_size")]
    public static extern uint TargetTypeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TiltChangedEventProxy_getTilt")]
    public static extern IntPtr TiltChangedEventProxy_getTilt(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TiltStateChangedEventProxy_getTiltState")]
    public static extern int TiltStateChangedEventProxy_getTiltState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TiltStateVector_getitem")]
    public static extern int TiltStateVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TiltStateVector_size")]
    public static extern uint TiltStateVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TrackLightStateVector_getitem")]
    public static extern int TrackLightStateVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TrackLightStateVector_size")]
    public static extern uint TrackLightStateVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TrackingModeVector_getitem")]
    public static extern int TrackingModeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TrackingModeVector_size")]
    public static extern uint TrackingModeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TrackingObservationsEventProxy_getException")]
    public static extern IntPtr TrackingObservationsEventProxy_getException(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TrackingObservationsEventProxy_getObservationContainer")]
    public static extern IntPtr TrackingObservationsEventProxy_getObservationContainer(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TrackingObservationsEventProxy_getObservationContainerNoThrow")]
    public static extern IntPtr TrackingObservationsEventProxy_getObservationContainerNoThrow(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TrackingStateChangedEventProxy_getTrackingState")]
    public static extern int TrackingStateChangedEventProxy_getTrackingState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureTypeVector_getitem")]
    public static extern int TurnToFeatureTypeVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurnToFeatureTypeVector_size")]
    public static extern uint TurnToFeatureTypeVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_TurningStateChangedEventProxy_getTurningState")]
    public static extern int TurningStateChangedEventProxy_getTurningState(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_afx")]
    public static extern uint GreenHighPowerLaserStateVector_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_afy")]
    public static extern int GreenHighPowerLaserStateVector_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_afz")]
    public static extern IntPtr new_GreenHighPowerLaserStateVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_aga")]
    public static extern void delete_GreenHighPowerLaserStateVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_apl")]
    public static extern void I3DPointVectorTS_Clear(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_apm")]
    public static extern void I3DPointVectorTS_Add(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_apn")]
    public static extern uint I3DPointVectorTS_size(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_apo")]
    public static extern uint I3DPointVectorTS_capacity(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_app")]
    public static extern void I3DPointVectorTS_reserve(HandleRef jarg1, uint jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_apq")]
    public static extern IntPtr new_I3DPointVectorTS__SWIG_0();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_apr")]
    public static extern IntPtr new_I3DPointVectorTS__SWIG_1(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_aps")]
    public static extern IntPtr new_I3DPointVectorTS__SWIG_2(int jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_apt")]
    public static extern IntPtr I3DPointVectorTS_getitemcopy(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_apu")]
    public static extern IntPtr I3DPointVectorTS_getitem(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_apv")]
    public static extern void I3DPointVectorTS_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_apw")]
    public static extern void I3DPointVectorTS_AddRange(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_apx")]
    public static extern IntPtr I3DPointVectorTS_GetRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_apy")]
    public static extern void I3DPointVectorTS_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_apz")]
    public static extern void I3DPointVectorTS_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_aqa")]
    public static extern void I3DPointVectorTS_RemoveAt(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_aqb")]
    public static extern void I3DPointVectorTS_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_aqc")]
    public static extern IntPtr I3DPointVectorTS_Repeat(HandleRef jarg1, int jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_aqd")]
    public static extern void I3DPointVectorTS_Reverse__SWIG_0(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_aqe")]
    public static extern void I3DPointVectorTS_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_aqf")]
    public static extern void I3DPointVectorTS_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_aqg")]
    public static extern bool I3DPointVectorTS_Contains(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_aqh")]
    public static extern int I3DPointVectorTS_IndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_aqi")]
    public static extern int I3DPointVectorTS_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_aqj")]
    public static extern bool I3DPointVectorTS_Remove(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_aqk")]
    public static extern void delete_I3DPointVectorTS(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_atc")]
    public static extern IntPtr IAngleAccuracyObservationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_Brimeto360CheckIdModeVector")]
    public static extern void delete_Brimeto360CheckIdModeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_BrimetoMultiTrackCheckIdModeVector")]
    public static extern void delete_BrimetoMultiTrackCheckIdModeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ButtonTypeVector")]
    public static extern void delete_ButtonTypeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_DataUpdateProxy")]
    public static extern void delete_DataUpdateProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_DisplayElementTypeVector")]
    public static extern void delete_DisplayElementTypeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_DisplayElementVector")]
    public static extern void delete_DisplayElementVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_FocusModeVector")]
    public static extern void delete_FocusModeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_GreenHighPowerLaserModeVector")]
    public static extern void delete_GreenHighPowerLaserModeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IAngleObservationProxy")]
    public static extern void delete_IAngleObservationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IAnglePrecisionObservationProxy")]
    public static extern void delete_IAnglePrecisionObservationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IAutoFocusCalibrationProxy")]
    public static extern void delete_IAutoFocusCalibrationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IAutolockAutomaticCalibrationProxy")]
    public static extern void delete_IAutolockAutomaticCalibrationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IAutolockCalibrationProxy")]
    public static extern void delete_IAutolockCalibrationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IAutolockCalibrationResetProxy")]
    public static extern void delete_IAutolockCalibrationResetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IBoolServiceInfo")]
    public static extern void delete_IBoolServiceInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IButtonListenerProxy")]
    public static extern void delete_IButtonListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ICalibrationReportProxy")]
    public static extern void delete_ICalibrationReportProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ICalibrationRequirementSlopeDistanceProxy")]
    public static extern void delete_ICalibrationRequirementSlopeDistanceProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ICalibrationRequirementVerticalAngleProxy")]
    public static extern void delete_ICalibrationRequirementVerticalAngleProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ICalibrationResultCollimationErrorProxy")]
    public static extern void delete_ICalibrationResultCollimationErrorProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ICalibrationResultGHPLCollimationErrorProxy")]
    public static extern void delete_ICalibrationResultGHPLCollimationErrorProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ICalibrationResultTrunnionAxisErrorProxy")]
    public static extern void delete_ICalibrationResultTrunnionAxisErrorProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ICateye360DegreeTargetProxy")]
    public static extern void delete_ICateye360DegreeTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ICateyeStickerTargetProxy")]
    public static extern void delete_ICateyeStickerTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ICollimationAndTrunnionAxisErrorCalibrationProxy")]
    public static extern void delete_ICollimationAndTrunnionAxisErrorCalibrationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ICollimationErrorCalibrationProxy")]
    public static extern void delete_ICollimationErrorCalibrationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ICollimationErrorProxy")]
    public static extern void delete_ICollimationErrorProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IInstrumentEdmRangeTotalStation")]
    public static extern void delete_IInstrumentEdmRangeTotalStation(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IInstrumentTarget")]
    public static extern void delete_IInstrumentTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IJoystickTurnPresetDirection")]
    public static extern void delete_IJoystickTurnPresetDirection(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IJoystickTurnProxy")]
    public static extern void delete_IJoystickTurnProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IJoystickTurnVariableDirection")]
    public static extern void delete_IJoystickTurnVariableDirection(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ILaserCalibration")]
    public static extern void delete_ILaserCalibration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ILaserFocusCalibration")]
    public static extern void delete_ILaserFocusCalibration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ILaserHighPowerRuntimeInfo")]
    public static extern void delete_ILaserHighPowerRuntimeInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ILaserLowPowerRuntimeInfo")]
    public static extern void delete_ILaserLowPowerRuntimeInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ILaserNeedsServiceInfo")]
    public static extern void delete_ILaserNeedsServiceInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ILaserPointerAdvancedTarget")]
    public static extern void delete_ILaserPointerAdvancedTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ILongLongServiceInfo")]
    public static extern void delete_ILongLongServiceInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ILongServiceInfo")]
    public static extern void delete_ILongServiceInfo(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IMeasurementParameterAngleProxy")]
    public static extern void delete_IMeasurementParameterAngleProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IMeasurementParameterDistancePrecisionProxy")]
    public static extern void delete_IMeasurementParameterDistancePrecisionProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IMeasurementParameterDistanceProxy")]
    public static extern void delete_IMeasurementParameterDistanceProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IMeasurementParameterEdmTimeoutProxy")]
    public static extern void delete_IMeasurementParameterEdmTimeoutProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IMeasurementParameterModeProxy")]
    public static extern void delete_IMeasurementParameterModeProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IMeasurementParameterPointListProxy")]
    public static extern void delete_IMeasurementParameterPointListProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IMeasurementParameterProxy")]
    public static extern void delete_IMeasurementParameterProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IMeasurementStateChangedListenerProxy")]
    public static extern void delete_IMeasurementStateChangedListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_INextServiceDateInfoProxy")]
    public static extern void delete_INextServiceDateInfoProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IObservationVector")]
    public static extern void delete_IObservationVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IOpticalCollimationErrorProxy")]
    public static extern void delete_IOpticalCollimationErrorProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IPrism360DegreeTargetProxy")]
    public static extern void delete_IPrism360DegreeTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IPrismAdvancedTargetProxy")]
    public static extern void delete_IPrismAdvancedTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IPrismFinelockLongRangeTargetProxy")]
    public static extern void delete_IPrismFinelockLongRangeTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IPrismFinelockTargetProxy")]
    public static extern void delete_IPrismFinelockTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IPrismIdTargetProxy")]
    public static extern void delete_IPrismIdTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IPrismLongRangeTargetProxy")]
    public static extern void delete_IPrismLongRangeTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IPrismTargetProxy")]
    public static extern void delete_IPrismTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IRadioConfigurationTSProxy")]
    public static extern void delete_IRadioConfigurationTSProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IReflectiveFoilStickerTargetProxy")]
    public static extern void delete_IReflectiveFoilStickerTargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IRuntimeInfoProxy")]
    public static extern void delete_IRuntimeInfoProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IRuntimeLeftInfoProxy")]
    public static extern void delete_IRuntimeLeftInfoProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISearchObservationsListenerProxy")]
    public static extern void delete_ISearchObservationsListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISearchParameter")]
    public static extern void delete_ISearchParameter(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISearchParameterAbsoluteAngles")]
    public static extern void delete_ISearchParameterAbsoluteAngles(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISearchParameterHorizontalAngle")]
    public static extern void delete_ISearchParameterHorizontalAngle(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISearchParameterLineOfSight")]
    public static extern void delete_ISearchParameterLineOfSight(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISearchParameterMode")]
    public static extern void delete_ISearchParameterMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISearchParameterRelativeAngles")]
    public static extern void delete_ISearchParameterRelativeAngles(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISearchParameterRelativeAnglesLongRange")]
    public static extern void delete_ISearchParameterRelativeAnglesLongRange(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISearchParameterTargetMode")]
    public static extern void delete_ISearchParameterTargetMode(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IServiceInfoProxy")]
    public static extern void delete_IServiceInfoProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IServiceRequiredInfoProxy")]
    public static extern void delete_IServiceRequiredInfoProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IServoFocusAdvancedParameterDistanceMetersProxy")]
    public static extern void delete_IServoFocusAdvancedParameterDistanceMetersProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IServoFocusAdvancedParameterFocusModeProxy")]
    public static extern void delete_IServoFocusAdvancedParameterFocusModeProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IServoFocusAdvancedParameterPositionStepProxy")]
    public static extern void delete_IServoFocusAdvancedParameterPositionStepProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IServoFocusAdvancedParameterProxy")]
    public static extern void delete_IServoFocusAdvancedParameterProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IServoFocusChangedListenerProxy")]
    public static extern void delete_IServoFocusChangedListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IServoFocusStateChangedListenerProxy")]
    public static extern void delete_IServoFocusStateChangedListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiDisplayBetaProxy")]
    public static extern void delete_ISsiDisplayBetaProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiFace")]
    public static extern void delete_ISsiFace(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiHorizontalAngleAdjustment")]
    public static extern void delete_ISsiHorizontalAngleAdjustment(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiIdleAngles")]
    public static extern void delete_ISsiIdleAngles(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiIdleData")]
    public static extern void delete_ISsiIdleData(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiJoystick")]
    public static extern void delete_ISsiJoystick(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiLaserPlummet")]
    public static extern void delete_ISsiLaserPlummet(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiMeasurePointsProxy")]
    public static extern void delete_ISsiMeasurePointsProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiMeasurementProxy")]
    public static extern void delete_ISsiMeasurementProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiMultiTargetSearchProxy")]
    public static extern void delete_ISsiMultiTargetSearchProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiPpmCorrectionParameterProxy")]
    public static extern void delete_ISsiPpmCorrectionParameterProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiPressureProxy")]
    public static extern void delete_ISsiPressureProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiRadioConfigurationTSProxy")]
    public static extern void delete_ISsiRadioConfigurationTSProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiServoProxy")]
    public static extern void delete_ISsiServoProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiStatusLightProxy")]
    public static extern void delete_ISsiStatusLightProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiTargetAimingProxy")]
    public static extern void delete_ISsiTargetAimingProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiTargetIdScanningProxy")]
    public static extern void delete_ISsiTargetIdScanningProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiTargetsProxy")]
    public static extern void delete_ISsiTargetsProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiTemperatureProxy")]
    public static extern void delete_ISsiTemperatureProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiTiltProxy")]
    public static extern void delete_ISsiTiltProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiTrackLightProxy")]
    public static extern void delete_ISsiTrackLightProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISsiTrackingProxy")]
    public static extern void delete_ISsiTrackingProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IStatusLightConfigurationProxy")]
    public static extern void delete_IStatusLightConfigurationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ISystemDiagnosticReportProxy")]
    public static extern void delete_ISystemDiagnosticReportProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITargetAimingParameterKnobSpeedProxy")]
    public static extern void delete_ITargetAimingParameterKnobSpeedProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITargetAimingParameterLostTargetFollowTimeProxy")]
    public static extern void delete_ITargetAimingParameterLostTargetFollowTimeProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITargetAimingParameterProxy")]
    public static extern void delete_ITargetAimingParameterProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITargetChangedListenerProxy")]
    public static extern void delete_ITargetChangedListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITargetProxy")]
    public static extern void delete_ITargetProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITrunnionAxisError")]
    public static extern void delete_ITrunnionAxisError(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITrunnionAxisErrorCalibration")]
    public static extern void delete_ITrunnionAxisErrorCalibration(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITurnToFeatureDualSpeed")]
    public static extern void delete_ITurnToFeatureDualSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITurnToStateChangedListenerProxy")]
    public static extern void delete_ITurnToStateChangedListenerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ITurningStateChangedListener")]
    public static extern void delete_ITurningStateChangedListener(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_IntVectorTS")]
    public static extern void delete_IntVectorTS(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_InvalidTrackingObservationsExceptionProxy")]
    public static extern void delete_InvalidTrackingObservationsExceptionProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_JoystickTurnTypeVector")]
    public static extern void delete_JoystickTurnTypeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_KnobSpeedModeVector")]
    public static extern void delete_KnobSpeedModeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_LaserPointerOperationModeVector")]
    public static extern void delete_LaserPointerOperationModeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_MeasurementParameterVector")]
    public static extern void delete_MeasurementParameterVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_MeasurementSettingsProxy")]
    public static extern void delete_MeasurementSettingsProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_MeasurementStateChangedEventProxy")]
    public static extern void delete_MeasurementStateChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_MeasurementTypeVector")]
    public static extern void delete_MeasurementTypeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_SearchParameterTypeVector")]
    public static extern void delete_SearchParameterTypeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_SearchParameterVector")]
    public static extern void delete_SearchParameterVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_SearchProgressEventProxy")]
    public static extern void delete_SearchProgressEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_SearchStateChangedEventProxy")]
    public static extern void delete_SearchStateChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ServoFocusChangedEventProxy")]
    public static extern void delete_ServoFocusChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ServoFocusParameterTypeVector")]
    public static extern void delete_ServoFocusParameterTypeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_ServoFocusStateChangedEventProxy")]
    public static extern void delete_ServoFocusStateChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TSObservationContainerProxy")]
    public static extern void delete_TSObservationContainerProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TargetAimingParameterTypeVector")]
    public static extern void delete_TargetAimingParameterTypeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TargetChangedEventProxy")]
    public static extern void delete_TargetChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TargetStateVector")]
    public static extern void delete_TargetStateVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TargetTypeVector")]
    public static extern void delete_TargetTypeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TiltChangedEventProxy")]
    public static extern void delete_TiltChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TiltStateChangedEventProxy")]
    public static extern void delete_TiltStateChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TiltStateVector")]
    public static extern void delete_TiltStateVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TrackLightStateVector")]
    public static extern void delete_TrackLightStateVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TrackingModeVector")]
    public static extern void delete_TrackingModeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TrackingObservationsEventProxy")]
    public static extern void delete_TrackingObservationsEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TrackingStateChangedEventProxy")]
    public static extern void delete_TrackingStateChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TurnToFeatureTypeVector")]
    public static extern void delete_TurnToFeatureTypeVector(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_delete_TurningStateChangedEventProxy")]
    public static extern void delete_TurningStateChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getBrimeto360PassiveTarget")]
    public static extern IntPtr getBrimeto360PassiveTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getBrimeto360Target")]
    public static extern IntPtr getBrimeto360Target(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getBrimetoActiveTrack360Target")]
    public static extern IntPtr getBrimetoActiveTrack360Target(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getBrimetoMultiTrackMachineControlSwitchToTarget")]
    public static extern IntPtr getBrimetoMultiTrackMachineControlSwitchToTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getBrimetoMultiTrackMachineControlTarget")]
    public static extern IntPtr getBrimetoMultiTrackMachineControlTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getBrimetoMultiTrackPassiveTarget")]
    public static extern IntPtr getBrimetoMultiTrackPassiveTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getBrimetoMultiTrackTarget")]
    public static extern IntPtr getBrimetoMultiTrackTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getCateye360DegreeTarget")]
    public static extern IntPtr getCateye360DegreeTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getCateyeStickerTarget")]
    public static extern IntPtr getCateyeStickerTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getDirectReflexAdvancedTarget")]
    public static extern IntPtr getDirectReflexAdvancedTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getDirectReflexHighPowerLaserTarget")]
    public static extern IntPtr getDirectReflexHighPowerLaserTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getDirectReflexTarget")]
    public static extern IntPtr getDirectReflexTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getGreenHighPowerLaserTarget")]
    public static extern IntPtr getGreenHighPowerLaserTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getImitationTarget")]
    public static extern IntPtr getImitationTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getInstrumentTarget")]
    public static extern IntPtr getInstrumentTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getLaserPointerAdvancedTarget")]
    public static extern IntPtr getLaserPointerAdvancedTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getOpticalCollimationError")]
    public static extern IntPtr getOpticalCollimationError(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getPrism360DegreeTarget")]
    public static extern IntPtr getPrism360DegreeTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getPrismAdvancedTarget")]
    public static extern IntPtr getPrismAdvancedTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getPrismFinelockLongRangeTarget")]
    public static extern IntPtr getPrismFinelockLongRangeTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getPrismFinelockTarget")]
    public static extern IntPtr getPrismFinelockTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getPrismIdTarget")]
    public static extern IntPtr getPrismIdTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getPrismLongRangeTarget")]
    public static extern IntPtr getPrismLongRangeTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getPrismTarget")]
    public static extern IntPtr getPrismTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getReflectiveFoilStickerTarget")]
    public static extern IntPtr getReflectiveFoilStickerTarget(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getTargetAimingParameterKnobSpeed")]
    public static extern IntPtr getTargetAimingParameterKnobSpeed(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_getTargetAimingParameterLostTargetFollowTime")]
    public static extern IntPtr getTargetAimingParameterLostTargetFollowTime(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_hp")]
    public static extern void delete_IAngleAccuracyObservationProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_hq")]
    public static extern double IAngleAccuracyObservationProxy_getHorizontalAngleAccuracy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_hr")]
    public static extern double IAngleAccuracyObservationProxy_getVerticalAngleAccuracy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_Brimeto360CheckIdModeVector")]
    public static extern IntPtr new_Brimeto360CheckIdModeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_BrimetoMultiTrackCheckIdModeVector")]
    public static extern IntPtr new_BrimetoMultiTrackCheckIdModeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_ButtonTypeVector")]
    public static extern IntPtr new_ButtonTypeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_DataUpdateProxy")]
    public static extern IntPtr new_DataUpdateProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_DisplayElementTypeVector")]
    public static extern IntPtr new_DisplayElementTypeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_DisplayElementVector__SWIG_0")]
    public static extern IntPtr new_DisplayElementVector__SWIG_0();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_DisplayElementVector__SWIG_1")]
    public static extern IntPtr new_DisplayElementVector__SWIG_1(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_DisplayElementVector__SWIG_2")]
    public static extern IntPtr new_DisplayElementVector__SWIG_2(int jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_FocusModeVector")]
    public static extern IntPtr new_FocusModeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_GreenHighPowerLaserModeVector")]
    public static extern IntPtr new_GreenHighPowerLaserModeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_IButtonListenerProxy")]
    public static extern IntPtr new_IButtonListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_IMeasurementStateChangedListenerProxy")]
    public static extern IntPtr new_IMeasurementStateChangedListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_IObservationVector")]
    public static extern IntPtr new_IObservationVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_ISearchObservationsListenerProxy")]
    public static extern IntPtr new_ISearchObservationsListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_IServiceInfoProxy")]
    public static extern IntPtr new_IServiceInfoProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_IServoFocusChangedListenerProxy")]
    public static extern IntPtr new_IServoFocusChangedListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_IServoFocusStateChangedListenerProxy")]
    public static extern IntPtr new_IServoFocusStateChangedListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_ITargetChangedListenerProxy")]
    public static extern IntPtr new_ITargetChangedListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_ITurnToStateChangedListenerProxy")]
    public static extern IntPtr new_ITurnToStateChangedListenerProxy();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_ITurningStateChangedListener")]
    public static extern IntPtr new_ITurningStateChangedListener();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_IntVectorTS")]
    public static extern IntPtr new_IntVectorTS();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_InvalidTrackingObservationsExceptionProxy__SWIG_0")]
    public static extern IntPtr new_InvalidTrackingObservationsExceptionProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_InvalidTrackingObservationsExceptionProxy__SWIG_1")]
    public static extern IntPtr new_InvalidTrackingObservationsExceptionProxy(bool jarg1, bool jarg2, bool jarg3, bool jarg4, string jarg5, int jarg6);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_JoystickTurnTypeVector")]
    public static extern IntPtr new_JoystickTurnTypeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_KnobSpeedModeVector")]
    public static extern IntPtr new_KnobSpeedModeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_LaserPointerOperationModeVector")]
    public static extern IntPtr new_LaserPointerOperationModeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_MeasurementParameterVector")]
    public static extern IntPtr new_MeasurementParameterVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_MeasurementSettingsProxy")]
    public static extern IntPtr new_MeasurementSettingsProxy(int jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_MeasurementTypeVector")]
    public static extern IntPtr new_MeasurementTypeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_SearchParameterTypeVector")]
    public static extern IntPtr new_SearchParameterTypeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_SearchParameterVector")]
    public static extern IntPtr new_SearchParameterVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_SearchParameterVector__SWIG_1")]
    public static extern IntPtr new_SearchParameterVector__SWIG_1(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_SearchParameterVector__SWIG_2")]
    public static extern IntPtr new_SearchParameterVector__SWIG_2(uint jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_SearchProgressEventProxy")]
    public static extern IntPtr new_SearchProgressEventProxy(byte jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_SearchStateChangedEventProxy")]
    public static extern IntPtr new_SearchStateChangedEventProxy(int jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_ServoFocusParameterTypeVector")]
    public static extern IntPtr new_ServoFocusParameterTypeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TSObservationContainerProxy__SWIG_0")]
    public static extern IntPtr new_TSObservationContainerProxy__SWIG_0(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TSObservationContainerProxy__SWIG_1")]
    public static extern IntPtr new_TSObservationContainerProxy__SWIG_1();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TSObservationContainerProxy__SWIG_2")]
    public static extern IntPtr new_TSObservationContainerProxy__SWIG_2(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TargetAimingParameterTypeVector")]
    public static extern IntPtr new_TargetAimingParameterTypeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TargetChangedEventProxy")]
    public static extern IntPtr new_TargetChangedEventProxy(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TargetStateVector")]
    public static extern IntPtr new_TargetStateVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TargetTypeVector")]
    public static extern IntPtr new_TargetTypeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TiltChangedEventProxy__SWIG_0")]
    public static extern IntPtr new_TiltChangedEventProxy__SWIG_0(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TiltChangedEventProxy__SWIG_1")]
    public static extern IntPtr new_TiltChangedEventProxy__SWIG_1(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TiltStateChangedEventProxy")]
    public static extern IntPtr new_TiltStateChangedEventProxy(int jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TiltStateVector")]
    public static extern IntPtr new_TiltStateVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TrackLightStateVector")]
    public static extern IntPtr new_TrackLightStateVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TrackingModeVector")]
    public static extern IntPtr new_TrackingModeVector();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TrackingObservationsEventProxy")]
    public static extern IntPtr new_TrackingObservationsEventProxy(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TrackingObservationsEventProxy__SWIG_1")]
    public static extern IntPtr new_TrackingObservationsEventProxy__SWIG_1(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TrackingStateChangedEventProxy")]
    public static extern IntPtr new_TrackingStateChangedEventProxy(int jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TurnToFeatureTypeVector__SWIG_0")]
    public static extern IntPtr new_TurnToFeatureTypeVector__SWIG_0();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_new_TurningStateChangedEventProxy")]
    public static extern IntPtr new_TurningStateChangedEventProxy(int jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITiltStateChangedListenerProxy_delete")]
    public static extern void run_SWIG_ITiltStateChangedListenerProxy_delete(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITiltStateChangedListenerProxy_director_callback_SetOverride")]
    public static extern void run_SWIG_ITiltStateChangedListenerProxy_director_callback_SetOverride(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.ITiltStateChangedListenerProxy.SwigDelegateITiltStateChangedListenerProxy_0 jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITiltStateChangedListenerProxy_director_connect")]
    public static extern IntPtr run_SWIG_ITiltStateChangedListenerProxy_director_connect();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITiltStateChangedListenerProxy_tiltStateChanged")]
    public static extern void run_SWIG_ITiltStateChangedListenerProxy_tiltStateChanged(HandleRef jarg1, HandleRef jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITimeObservationProxy_SWIGUpcast")]
    public static extern IntPtr run_SWIG_ITimeObservationProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITimeObservationProxy_delete")]
    public static extern void run_SWIG_ITimeObservationProxy_delete(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITimeObservationProxy_getTickCount")]
    public static extern long run_SWIG_ITimeObservationProxy_getTickCount(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITimeObservationProxy_getTimeUtc")]
    public static extern double run_SWIG_ITimeObservationProxy_getTimeUtc(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITrackerCollimationErrorProxy_SWIGUpcast")]
    public static extern IntPtr run_SWIG_ITrackerCollimationErrorProxy_SWIGUpcast(IntPtr jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITrackerCollimationErrorProxy_delete")]
    public static extern void run_SWIG_ITrackerCollimationErrorProxy_delete(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITrackerCollimationErrorProxy_getTrackerCollimationError")]
    public static extern IntPtr run_SWIG_ITrackerCollimationErrorProxy_getTrackerCollimationError(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITrackingObservationsListenerProxy_delete")]
    public static extern void run_SWIG_ITrackingObservationsListenerProxy_delete(HandleRef jarg1);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITrackingObservationsListenerProxy_director_callback_SetOverride")]
    public static extern void run_SWIG_ITrackingObservationsListenerProxy_director_callback_SetOverride(HandleRef jarg1, global::TorvaDor.DriverProxy.TotalStation.Wrapper.ITrackingObservationsListenerProxy.SwigDelegateITrackingObservationsListenerProxy_0 jarg2);

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITrackingObservationsListenerProxy_director_connect")]
    public static extern IntPtr run_SWIG_ITrackingObservationsListenerProxy_director_connect();

    [DllImport("TorvaDor.CSWrapped.TotalStation.dll", EntryPoint = "CSharp_run_SWIG_ITrackingObservationsListenerProxy_observationTracked")]
    public static extern void run_SWIG_ITrackingObservationsListenerProxy_observationTracked(HandleRef jarg1, HandleRef jarg2);
  }
}
