using System;
using System.Runtime.InteropServices;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
	/// <summary>
	/// P/Invoke declarations of TorvaDor.CSWrapped.GNSS.dll, named as the wrapper classes call them.
	/// </summary>
	internal partial class NativeBridge
	{
		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_AdvancedBaseDataProxy_getAntennaId")]
		public static extern int AdvancedBaseDataProxy_getAntennaId(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_AdvancedBaseDataProxy_getCode")]
		public static extern string AdvancedBaseDataProxy_getCode(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_AntennaHeightConfigurationProxy_getAntennaHeight")]
		public static extern double AntennaHeightConfigurationProxy_getAntennaHeight(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_AntennaHeightConfigurationProxy_getMeasurementMethod")]
		public static extern int AntennaHeightConfigurationProxy_getMeasurementMethod(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_AntennaHeightConfigurationProxy_setAntennaHeight")]
		public static extern void AntennaHeightConfigurationProxy_setAntennaHeight(HandleRef arg0, double arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_AntennaHeightConfigurationProxy_setMeasurementMethod")]
		public static extern void AntennaHeightConfigurationProxy_setMeasurementMethod(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_AntennaTypeVector_getitem")]
		public static extern int AntennaTypeVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_AntennaTypeVector_size")]
		public static extern uint AntennaTypeVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_BluetoothDeviceContainerProxy_getList")]
		public static extern IntPtr BluetoothDeviceContainerProxy_getList(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_BluetoothDeviceProxy_getAddress")]
		public static extern string BluetoothDeviceProxy_getAddress(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_BluetoothDeviceProxy_getName")]
		public static extern string BluetoothDeviceProxy_getName(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_BluetoothDeviceVector_getitem")]
		public static extern IntPtr BluetoothDeviceVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_BluetoothDeviceVector_size")]
		public static extern uint BluetoothDeviceVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IInertialNavigationImuStateListenerProxy_Dispose")]
		public static extern void CSharp_IInertialNavigationImuStateListenerProxy_Dispose(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IInertialNavigationImuStateListenerProxy_RegisterImuStateUpdate")]
		public static extern void CSharp_IInertialNavigationImuStateListenerProxy_RegisterImuStateUpdate(HandleRef arg0, IInertialNavigationImuStateListenerProxy.SwigDelegateIInertialNavigationImuStateListenerProxy_0 arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IInertialNavigationImuStateListenerProxy_new")]
		public static extern IntPtr CSharp_IInertialNavigationImuStateListenerProxy_new();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IInertialNavigationImuStateListenerProxy_onImuStateUpdate")]
		public static extern void CSharp_IInertialNavigationImuStateListenerProxy_onImuStateUpdate(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IIntegerSensorProperty_SWIGUpcast")]
		public static extern IntPtr CSharp_IIntegerSensorProperty_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IIntegerSensorProperty_getValue")]
		public static extern int CSharp_IIntegerSensorProperty_getValue(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IIsCatalystReceiverPropertyProxy_SWIGUpcast")]
		public static extern IntPtr CSharp_IIsCatalystReceiverPropertyProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IIsCatalystReceiverPropertyProxy_getIsCatalystReceiverProperty")]
		public static extern IntPtr CSharp_IIsCatalystReceiverPropertyProxy_getIsCatalystReceiverProperty(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkErrorListenerProxy_Dispose")]
		public static extern void CSharp_ILinkErrorListenerProxy_Dispose(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkErrorListenerProxy_RegisterConnectionLost")]
		public static extern void CSharp_ILinkErrorListenerProxy_RegisterConnectionLost(HandleRef arg0, ILinkErrorListenerProxy.SwigDelegateILinkErrorListenerProxy_0 arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkErrorListenerProxy_new")]
		public static extern IntPtr CSharp_ILinkErrorListenerProxy_new();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkErrorListenerProxy_onConnectionLost")]
		public static extern void CSharp_ILinkErrorListenerProxy_onConnectionLost(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INumberOfChannelsPropertyProxy_SWIGUpcast")]
		public static extern IntPtr CSharp_INumberOfChannelsPropertyProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INumberOfChannelsPropertyProxy_getNumberOfChannelsProperty")]
		public static extern IntPtr CSharp_INumberOfChannelsPropertyProxy_getNumberOfChannelsProperty(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IReceiverIdPropertyProxy_SWIGUpcast")]
		public static extern IntPtr CSharp_IReceiverIdPropertyProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IReceiverIdPropertyProxy_getReceiverIdProperty")]
		public static extern IntPtr CSharp_IReceiverIdPropertyProxy_getReceiverIdProperty(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IIntegerSensorProperty")]
		public static extern void CSharp_delete_IIntegerSensorProperty(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IIsCatalystReceiverPropertyProxy")]
		public static extern void CSharp_delete_IIsCatalystReceiverPropertyProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_INumberOfChannelsPropertyProxy")]
		public static extern void CSharp_delete_INumberOfChannelsPropertyProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IReceiverIdPropertyProxy")]
		public static extern void CSharp_delete_IReceiverIdPropertyProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_CalibrationAgeInformationProxy_getCalibrationAgeLimit")]
		public static extern int CalibrationAgeInformationProxy_getCalibrationAgeLimit(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_CalibrationAgeInformationProxy_getLastCalibration")]
		public static extern double CalibrationAgeInformationProxy_getLastCalibration(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_CoordinatesProxy_getHeight")]
		public static extern double CoordinatesProxy_getHeight(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_CoordinatesProxy_getLatitude")]
		public static extern double CoordinatesProxy_getLatitude(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_CoordinatesProxy_getLongitude")]
		public static extern double CoordinatesProxy_getLongitude(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_CorrectionDataFormatVector_getitem")]
		public static extern int CorrectionDataFormatVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_CorrectionDataFormatVector_size")]
		public static extern uint CorrectionDataFormatVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_CorrectionDataSourceTypeVector_getitem")]
		public static extern int CorrectionDataSourceTypeVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_CorrectionDataSourceTypeVector_size")]
		public static extern uint CorrectionDataSourceTypeVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_DialInStatusUpdateProxy_getStatus")]
		public static extern int DialInStatusUpdateProxy_getStatus(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_DoubleVector_getitem")]
		public static extern double DoubleVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_DoubleVector_size")]
		public static extern uint DoubleVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ElectronicBubbleStateUpdateProxy_getElectronicBubbleState")]
		public static extern int ElectronicBubbleStateUpdateProxy_getElectronicBubbleState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_FileImportProgressProxy_getProgress")]
		public static extern int FileImportProgressProxy_getProgress(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_GNSSObservationContainerProxy_getObservations")]
		public static extern IntPtr GNSSObservationContainerProxy_getObservations(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAntennaExternalProxy_SWIGUpcast")]
		public static extern IntPtr IAntennaExternalProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAntennaExternalProxy_getAntennaExternal")]
		public static extern IntPtr IAntennaExternalProxy_getAntennaExternal(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAntennaExternalProxy_setID")]
		public static extern void IAntennaExternalProxy_setID(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAntennaExternalProxy_setSerialNumber")]
		public static extern void IAntennaExternalProxy_setSerialNumber(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAntennaInternalProxy_SWIGUpcast")]
		public static extern IntPtr IAntennaInternalProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAntennaInternalProxy_getAntennaInternal")]
		public static extern IntPtr IAntennaInternalProxy_getAntennaInternal(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAntennaProxy_getAntennaHeightConfiguration")]
		public static extern IntPtr IAntennaProxy_getAntennaHeightConfiguration(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAntennaProxy_getID")]
		public static extern int IAntennaProxy_getID(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAntennaProxy_getSerialNumber")]
		public static extern string IAntennaProxy_getSerialNumber(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAntennaProxy_getTrueAntennaHeight")]
		public static extern double IAntennaProxy_getTrueAntennaHeight(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAntennaProxy_getType")]
		public static extern int IAntennaProxy_getType(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAntennaProxy_listSupportedMeasurementMethods")]
		public static extern IntPtr IAntennaProxy_listSupportedMeasurementMethods(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAntennaProxy_setAntennaHeightConfiguration")]
		public static extern void IAntennaProxy_setAntennaHeightConfiguration(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IAvailableMemoryProxy_getBytes")]
		public static extern uint IAvailableMemoryProxy_getBytes(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IBiasCalibrationProxy_SWIGUpcast")]
		public static extern IntPtr IBiasCalibrationProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IBiasCalibrationProxy_getBiasCalibration")]
		public static extern IntPtr IBiasCalibrationProxy_getBiasCalibration(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IBooleanSensorProperty_SWIGUpcast")]
		public static extern IntPtr IBooleanSensorProperty_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IBooleanSensorProperty_getValue")]
		public static extern bool IBooleanSensorProperty_getValue(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICoordinateObservationProxy_getCoordinates")]
		public static extern IntPtr ICoordinateObservationProxy_getCoordinates(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionAgeObservationProxy_getAge")]
		public static extern double ICorrectionAgeObservationProxy_getAge(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceAdvancedProxy_getDataFormat")]
		public static extern int ICorrectionDataSourceAdvancedProxy_getDataFormat(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceAdvancedProxy_listSupportedCorrectionDataFormats")]
		public static extern IntPtr ICorrectionDataSourceAdvancedProxy_listSupportedCorrectionDataFormats(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceAdvancedProxy_setDataFormat")]
		public static extern void ICorrectionDataSourceAdvancedProxy_setDataFormat(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_addConnectionStateListener")]
		public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_addConnectionStateListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalCorrectionDataFormat")]
		public static extern int ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalCorrectionDataFormat(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalCorrectionType")]
		public static extern int ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalCorrectionType(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalMountPoint")]
		public static extern string ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalMountPoint(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalPassword")]
		public static extern string ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalPassword(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalServerAddress")]
		public static extern string ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalServerAddress(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalServerPort")]
		public static extern int ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalServerPort(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalUser")]
		public static extern string ICorrectionDataSourceBrimetoHubSettingsProxy_getLocalUser(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getUseLocalSettings")]
		public static extern bool ICorrectionDataSourceBrimetoHubSettingsProxy_getUseLocalSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getUseRTXFallBack")]
		public static extern bool ICorrectionDataSourceBrimetoHubSettingsProxy_getUseRTXFallBack(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getUseSBAS")]
		public static extern bool ICorrectionDataSourceBrimetoHubSettingsProxy_getUseSBAS(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_getUseSurveyMonitor")]
		public static extern bool ICorrectionDataSourceBrimetoHubSettingsProxy_getUseSurveyMonitor(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_removeConnectionStateListener")]
		public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_removeConnectionStateListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalCorrectionDataFormat")]
		public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalCorrectionDataFormat(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalCorrectionType")]
		public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalCorrectionType(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalMountPoint")]
		public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalMountPoint(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalPassword")]
		public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalPassword(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalServerAddress")]
		public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalServerAddress(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalServerPort")]
		public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalServerPort(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalUser")]
		public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setLocalUser(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setUseLocalSettings")]
		public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setUseLocalSettings(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setUseRTXFallBack")]
		public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setUseRTXFallBack(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setUseSBAS")]
		public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setUseSBAS(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceBrimetoHubSettingsProxy_setUseSurveyMonitor")]
		public static extern void ICorrectionDataSourceBrimetoHubSettingsProxy_setUseSurveyMonitor(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_addDialInStatusListener")]
		public static extern void ICorrectionDataSourceGSMExternalSettingsProxy_addDialInStatusListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_getDataFormat")]
		public static extern int ICorrectionDataSourceGSMExternalSettingsProxy_getDataFormat(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_getDialCommand")]
		public static extern string ICorrectionDataSourceGSMExternalSettingsProxy_getDialCommand(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_getDialInNumber")]
		public static extern string ICorrectionDataSourceGSMExternalSettingsProxy_getDialInNumber(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_getDialInitCommand")]
		public static extern string ICorrectionDataSourceGSMExternalSettingsProxy_getDialInitCommand(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_getHangUpCommand")]
		public static extern string ICorrectionDataSourceGSMExternalSettingsProxy_getHangUpCommand(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_removeDialInStatusListener")]
		public static extern void ICorrectionDataSourceGSMExternalSettingsProxy_removeDialInStatusListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_setDataFormat")]
		public static extern void ICorrectionDataSourceGSMExternalSettingsProxy_setDataFormat(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_setDialCommand")]
		public static extern void ICorrectionDataSourceGSMExternalSettingsProxy_setDialCommand(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_setDialInNumber")]
		public static extern void ICorrectionDataSourceGSMExternalSettingsProxy_setDialInNumber(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_setDialInitCommand")]
		public static extern void ICorrectionDataSourceGSMExternalSettingsProxy_setDialInitCommand(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMExternalSettingsProxy_setHangUpCommand")]
		public static extern void ICorrectionDataSourceGSMExternalSettingsProxy_setHangUpCommand(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMInternalSettingsProxy_addDialInStatusListener")]
		public static extern void ICorrectionDataSourceGSMInternalSettingsProxy_addDialInStatusListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMInternalSettingsProxy_getDataFormat")]
		public static extern int ICorrectionDataSourceGSMInternalSettingsProxy_getDataFormat(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMInternalSettingsProxy_getDialCommand")]
		public static extern string ICorrectionDataSourceGSMInternalSettingsProxy_getDialCommand(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMInternalSettingsProxy_getDialInNumber")]
		public static extern string ICorrectionDataSourceGSMInternalSettingsProxy_getDialInNumber(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMInternalSettingsProxy_getDialInitCommand")]
		public static extern string ICorrectionDataSourceGSMInternalSettingsProxy_getDialInitCommand(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMInternalSettingsProxy_removeDialInStatusListener")]
		public static extern void ICorrectionDataSourceGSMInternalSettingsProxy_removeDialInStatusListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMInternalSettingsProxy_setDataFormat")]
		public static extern void ICorrectionDataSourceGSMInternalSettingsProxy_setDataFormat(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMInternalSettingsProxy_setDialCommand")]
		public static extern void ICorrectionDataSourceGSMInternalSettingsProxy_setDialCommand(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMInternalSettingsProxy_setDialInNumber")]
		public static extern void ICorrectionDataSourceGSMInternalSettingsProxy_setDialInNumber(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceGSMInternalSettingsProxy_setDialInitCommand")]
		public static extern void ICorrectionDataSourceGSMInternalSettingsProxy_setDialInitCommand(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_addConnectionStateListener")]
		public static extern void ICorrectionDataSourceNTRIPSettingsProxy_addConnectionStateListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_getMountPoint")]
		public static extern string ICorrectionDataSourceNTRIPSettingsProxy_getMountPoint(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_getPassword")]
		public static extern string ICorrectionDataSourceNTRIPSettingsProxy_getPassword(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_getServerAddress")]
		public static extern string ICorrectionDataSourceNTRIPSettingsProxy_getServerAddress(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_getServerPort")]
		public static extern int ICorrectionDataSourceNTRIPSettingsProxy_getServerPort(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_getUser")]
		public static extern string ICorrectionDataSourceNTRIPSettingsProxy_getUser(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_removeConnectionStateListener")]
		public static extern void ICorrectionDataSourceNTRIPSettingsProxy_removeConnectionStateListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_removeMountPointRequestCallback")]
		public static extern void ICorrectionDataSourceNTRIPSettingsProxy_removeMountPointRequestCallback(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_setMountPoint")]
		public static extern void ICorrectionDataSourceNTRIPSettingsProxy_setMountPoint(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_setMountPointRequestCallback")]
		public static extern void ICorrectionDataSourceNTRIPSettingsProxy_setMountPointRequestCallback(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_setPassword")]
		public static extern void ICorrectionDataSourceNTRIPSettingsProxy_setPassword(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_setServerAddress")]
		public static extern void ICorrectionDataSourceNTRIPSettingsProxy_setServerAddress(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_setServerPort")]
		public static extern void ICorrectionDataSourceNTRIPSettingsProxy_setServerPort(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceNTRIPSettingsProxy_setUser")]
		public static extern void ICorrectionDataSourceNTRIPSettingsProxy_setUser(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourcePPPServiceSettingsProxy_getName")]
		public static extern string ICorrectionDataSourcePPPServiceSettingsProxy_getName(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourcePPPServiceSettingsProxy_setName")]
		public static extern void ICorrectionDataSourcePPPServiceSettingsProxy_setName(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceProxy_getCorrectionDataSourceAdvanced")]
		public static extern IntPtr ICorrectionDataSourceProxy_getCorrectionDataSourceAdvanced(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceProxy_getCorrectionDataSourceBrimetoHubSettings")]
		public static extern IntPtr ICorrectionDataSourceProxy_getCorrectionDataSourceBrimetoHubSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceProxy_getCorrectionDataSourceGSMExternalSettings")]
		public static extern IntPtr ICorrectionDataSourceProxy_getCorrectionDataSourceGSMExternalSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceProxy_getCorrectionDataSourceGSMInternalSettings")]
		public static extern IntPtr ICorrectionDataSourceProxy_getCorrectionDataSourceGSMInternalSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceProxy_getCorrectionDataSourceNTRIPSettings")]
		public static extern IntPtr ICorrectionDataSourceProxy_getCorrectionDataSourceNTRIPSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceProxy_getCorrectionDataSourcePPPServiceSettings")]
		public static extern IntPtr ICorrectionDataSourceProxy_getCorrectionDataSourcePPPServiceSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceProxy_getCorrectionDataSourceRTXViaIpSettings")]
		public static extern IntPtr ICorrectionDataSourceProxy_getCorrectionDataSourceRTXViaIpSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceProxy_getCorrectionDataSourceTCPSettings")]
		public static extern IntPtr ICorrectionDataSourceProxy_getCorrectionDataSourceTCPSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceRTXViaIpSettingsProxy_getStream")]
		public static extern int ICorrectionDataSourceRTXViaIpSettingsProxy_getStream(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceRTXViaIpSettingsProxy_listSupportedRTXDataStreams")]
		public static extern IntPtr ICorrectionDataSourceRTXViaIpSettingsProxy_listSupportedRTXDataStreams(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceRTXViaIpSettingsProxy_setStream")]
		public static extern void ICorrectionDataSourceRTXViaIpSettingsProxy_setStream(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceTCPSettingsProxy_addConnectionStateListener")]
		public static extern void ICorrectionDataSourceTCPSettingsProxy_addConnectionStateListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ICorrectionDataSourceTCPSettingsProxy_removeConnectionStateListener")]
		public static extern void ICorrectionDataSourceTCPSettingsProxy_removeConnectionStateListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IDialInStatusListenerProxy_director_connect")]
		public static extern void IDialInStatusListenerProxy_director_connect(HandleRef arg0, IDialInStatusListenerProxy.OnDialInStatusChangedCallback arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IDialInStatusListenerProxy_onDialInStatusChanged")]
		public static extern void IDialInStatusListenerProxy_onDialInStatusChanged(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IDilutionOfPrecisionObservationProxy_getHDOP")]
		public static extern double IDilutionOfPrecisionObservationProxy_getHDOP(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IDilutionOfPrecisionObservationProxy_getPDOP")]
		public static extern double IDilutionOfPrecisionObservationProxy_getPDOP(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IDilutionOfPrecisionObservationProxy_getVDOP")]
		public static extern double IDilutionOfPrecisionObservationProxy_getVDOP(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IElectronicBubbleStateListenerProxy_director_connect")]
		public static extern void IElectronicBubbleStateListenerProxy_director_connect(HandleRef arg0, IElectronicBubbleStateListenerProxy.SwigDelegateIElectronicBubbleStateListenerProxy_0 arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IElectronicBubbleStateListenerProxy_onElectronicBubbleStateUpdate")]
		public static extern void IElectronicBubbleStateListenerProxy_onElectronicBubbleStateUpdate(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IEpochObservationProxy_SWIGUpcast")]
		public static extern IntPtr IEpochObservationProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IEpochObservationProxy_getEpoch")]
		public static extern int IEpochObservationProxy_getEpoch(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IExtendedDilutionOfPrecisionObservationProxy_SWIGUpcast")]
		public static extern IntPtr IExtendedDilutionOfPrecisionObservationProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IExtendedDilutionOfPrecisionObservationProxy_getGDOP")]
		public static extern double IExtendedDilutionOfPrecisionObservationProxy_getGDOP(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IExtendedDilutionOfPrecisionObservationProxy_getHDOP")]
		public static extern double IExtendedDilutionOfPrecisionObservationProxy_getHDOP(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IExtendedDilutionOfPrecisionObservationProxy_getPDOP")]
		public static extern double IExtendedDilutionOfPrecisionObservationProxy_getPDOP(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IExtendedDilutionOfPrecisionObservationProxy_getTDOP")]
		public static extern double IExtendedDilutionOfPrecisionObservationProxy_getTDOP(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IExtendedDilutionOfPrecisionObservationProxy_getVDOP")]
		public static extern double IExtendedDilutionOfPrecisionObservationProxy_getVDOP(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IFastStaticSurveyLogSessionProxy_SWIGUpcast")]
		public static extern IntPtr IFastStaticSurveyLogSessionProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IFastStaticSurveyLogSessionProxy_cancelMeasurement")]
		public static extern void IFastStaticSurveyLogSessionProxy_cancelMeasurement(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IFastStaticSurveyLogSessionProxy_startMeasurement")]
		public static extern void IFastStaticSurveyLogSessionProxy_startMeasurement(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IFastStaticSurveyLogSessionProxy_storeMeasurement")]
		public static extern void IFastStaticSurveyLogSessionProxy_storeMeasurement(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getCoordinateObservation")]
		public static extern IntPtr IGNSSObservationProxy_getCoordinateObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getCorrectionAgeObservation")]
		public static extern IntPtr IGNSSObservationProxy_getCorrectionAgeObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getDilutionOfPrecisionObservation")]
		public static extern IntPtr IGNSSObservationProxy_getDilutionOfPrecisionObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getEpochObservation")]
		public static extern IntPtr IGNSSObservationProxy_getEpochObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getExtendedDilutionOfPrecisionObservation")]
		public static extern IntPtr IGNSSObservationProxy_getExtendedDilutionOfPrecisionObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getGNSSTiltObservation")]
		public static extern IntPtr IGNSSObservationProxy_getGNSSTiltObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getGPSTimeObservation")]
		public static extern IntPtr IGNSSObservationProxy_getGPSTimeObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getGeoidUndulationObservation")]
		public static extern IntPtr IGNSSObservationProxy_getGeoidUndulationObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getGroundCoordinateObservation")]
		public static extern IntPtr IGNSSObservationProxy_getGroundCoordinateObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getGroundPrecisionObservation")]
		public static extern IntPtr IGNSSObservationProxy_getGroundPrecisionObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getIMUAlignmentStatusObservation")]
		public static extern IntPtr IGNSSObservationProxy_getIMUAlignmentStatusObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getMagneticDisturbanceObservation")]
		public static extern IntPtr IGNSSObservationProxy_getMagneticDisturbanceObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getMotionStateObservation")]
		public static extern IntPtr IGNSSObservationProxy_getMotionStateObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getObservationType")]
		public static extern int IGNSSObservationProxy_getObservationType(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getPositionSigmaObservation")]
		public static extern IntPtr IGNSSObservationProxy_getPositionSigmaObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getPrecisionObservation")]
		public static extern IntPtr IGNSSObservationProxy_getPrecisionObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getRMSObservation")]
		public static extern IntPtr IGNSSObservationProxy_getRMSObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getRTKProgressObservation")]
		public static extern IntPtr IGNSSObservationProxy_getRTKProgressObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getRTKStatusObservation")]
		public static extern IntPtr IGNSSObservationProxy_getRTKStatusObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getRTXPositionTypeObservation")]
		public static extern IntPtr IGNSSObservationProxy_getRTXPositionTypeObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getRTXVelocityObservation")]
		public static extern IntPtr IGNSSObservationProxy_getRTXVelocityObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getRatioAtInitializationObservation")]
		public static extern IntPtr IGNSSObservationProxy_getRatioAtInitializationObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getReferenceSystemObservation")]
		public static extern IntPtr IGNSSObservationProxy_getReferenceSystemObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getSatellitesObservation")]
		public static extern IntPtr IGNSSObservationProxy_getSatellitesObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getSolutionTypeObservation")]
		public static extern IntPtr IGNSSObservationProxy_getSolutionTypeObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getTiltPrecisionObservation")]
		public static extern IntPtr IGNSSObservationProxy_getTiltPrecisionObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getVCVObservation")]
		public static extern IntPtr IGNSSObservationProxy_getVCVObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationProxy_getVelocityObservation")]
		public static extern IntPtr IGNSSObservationProxy_getVelocityObservation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationVector_getitem")]
		public static extern IntPtr IGNSSObservationVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSObservationVector_size")]
		public static extern uint IGNSSObservationVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSTiltObservationProxy_SWIGUpcast")]
		public static extern IntPtr IGNSSTiltObservationProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSTiltObservationProxy_destroy")]
		public static extern void IGNSSTiltObservationProxy_destroy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSTiltObservationProxy_getPitch")]
		public static extern double IGNSSTiltObservationProxy_getPitch(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSTiltObservationProxy_getRoll")]
		public static extern double IGNSSTiltObservationProxy_getRoll(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGNSSTiltObservationProxy_getYaw")]
		public static extern double IGNSSTiltObservationProxy_getYaw(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGPSTimeObservationProxy_SWIGUpcast")]
		public static extern IntPtr IGPSTimeObservationProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGPSTimeObservationProxy_destroy")]
		public static extern void IGPSTimeObservationProxy_destroy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGPSTimeObservationProxy_getGPSTime")]
		public static extern double IGPSTimeObservationProxy_getGPSTime(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGPSTimeObservationProxy_getGPSUTCOffset")]
		public static extern int IGPSTimeObservationProxy_getGPSUTCOffset(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGroundCoordinateObservationProxy_SWIGUpcast")]
		public static extern IntPtr IGroundCoordinateObservationProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGroundCoordinateObservationProxy_destroy")]
		public static extern void IGroundCoordinateObservationProxy_destroy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGroundCoordinateObservationProxy_getCoordinates")]
		public static extern IntPtr IGroundCoordinateObservationProxy_getCoordinates(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGroundPrecisionObservationProxy_SWIGUpcast")]
		public static extern IntPtr IGroundPrecisionObservationProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGroundPrecisionObservationProxy_destroy")]
		public static extern void IGroundPrecisionObservationProxy_destroy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGroundPrecisionObservationProxy_getHorizontalPrecision")]
		public static extern double IGroundPrecisionObservationProxy_getHorizontalPrecision(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IGroundPrecisionObservationProxy_getVerticalPrecision")]
		public static extern double IGroundPrecisionObservationProxy_getVerticalPrecision(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IIMUAlignmentStatusObservationProxy_SWIGUpcast")]
		public static extern IntPtr IIMUAlignmentStatusObservationProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IIMUAlignmentStatusObservationProxy_destroy")]
		public static extern void IIMUAlignmentStatusObservationProxy_destroy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IIMUAlignmentStatusObservationProxy_getIMUAlignmentStatus")]
		public static extern int IIMUAlignmentStatusObservationProxy_getIMUAlignmentStatus(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IInertialNavigationImuDataListenerProxy_destroy")]
		public static extern void IInertialNavigationImuDataListenerProxy_destroy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IInertialNavigationImuDataListenerProxy_director_connect")]
		public static extern void IInertialNavigationImuDataListenerProxy_director_connect(HandleRef arg0, IInertialNavigationImuDataListenerProxy.ImuDataUpdateNativeDelegate arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IInertialNavigationImuDataListenerProxy_onImuDataUpdate")]
		public static extern void IInertialNavigationImuDataListenerProxy_onImuDataUpdate(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterBluetoothModemSettingsProxy_loadBluetoothDevices")]
		public static extern IntPtr ILinkParameterBluetoothModemSettingsProxy_loadBluetoothDevices(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterBluetoothModemSettingsProxy_setBluetoothAddress")]
		public static extern void ILinkParameterBluetoothModemSettingsProxy_setBluetoothAddress(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterBluetoothModemSettingsProxy_setBluetoothPin")]
		public static extern void ILinkParameterBluetoothModemSettingsProxy_setBluetoothPin(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterBluetoothModemSettingsProxy_setModemPin")]
		public static extern void ILinkParameterBluetoothModemSettingsProxy_setModemPin(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterExternalCorrectionDataSettingsProxy_inputCorrectionData")]
		public static extern void ILinkParameterExternalCorrectionDataSettingsProxy_inputCorrectionData(HandleRef arg0, byte[] arg1, uint arg2);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterExternalCorrectionDataSettingsProxy_resetCorrectionData")]
		public static extern void ILinkParameterExternalCorrectionDataSettingsProxy_resetCorrectionData(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterExternalRadioSettingsProxy_getBaudRate")]
		public static extern int ILinkParameterExternalRadioSettingsProxy_getBaudRate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterExternalRadioSettingsProxy_getDataBits")]
		public static extern int ILinkParameterExternalRadioSettingsProxy_getDataBits(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterExternalRadioSettingsProxy_getParity")]
		public static extern int ILinkParameterExternalRadioSettingsProxy_getParity(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterExternalRadioSettingsProxy_getPort")]
		public static extern int ILinkParameterExternalRadioSettingsProxy_getPort(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterExternalRadioSettingsProxy_getStopBits")]
		public static extern int ILinkParameterExternalRadioSettingsProxy_getStopBits(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterExternalRadioSettingsProxy_scanForChannels")]
		public static extern IntPtr ILinkParameterExternalRadioSettingsProxy_scanForChannels(HandleRef arg0, int arg1, int arg2, int arg3, int arg4, int arg5);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterExternalRadioSettingsProxy_setBaudRate")]
		public static extern void ILinkParameterExternalRadioSettingsProxy_setBaudRate(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterExternalRadioSettingsProxy_setDataBits")]
		public static extern void ILinkParameterExternalRadioSettingsProxy_setDataBits(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterExternalRadioSettingsProxy_setParity")]
		public static extern void ILinkParameterExternalRadioSettingsProxy_setParity(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterExternalRadioSettingsProxy_setPort")]
		public static extern void ILinkParameterExternalRadioSettingsProxy_setPort(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterExternalRadioSettingsProxy_setStopBits")]
		public static extern void ILinkParameterExternalRadioSettingsProxy_setStopBits(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterInternalInternetSettingsProxy_getAPN")]
		public static extern string ILinkParameterInternalInternetSettingsProxy_getAPN(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterInternalInternetSettingsProxy_getPIN")]
		public static extern string ILinkParameterInternalInternetSettingsProxy_getPIN(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterInternalInternetSettingsProxy_getPassword")]
		public static extern string ILinkParameterInternalInternetSettingsProxy_getPassword(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterInternalInternetSettingsProxy_getUser")]
		public static extern string ILinkParameterInternalInternetSettingsProxy_getUser(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterInternalInternetSettingsProxy_setAPN")]
		public static extern void ILinkParameterInternalInternetSettingsProxy_setAPN(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterInternalInternetSettingsProxy_setPIN")]
		public static extern void ILinkParameterInternalInternetSettingsProxy_setPIN(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterInternalInternetSettingsProxy_setPassword")]
		public static extern void ILinkParameterInternalInternetSettingsProxy_setPassword(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterInternalInternetSettingsProxy_setUser")]
		public static extern void ILinkParameterInternalInternetSettingsProxy_setUser(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterInternalModemSettingsProxy_getPin")]
		public static extern string ILinkParameterInternalModemSettingsProxy_getPin(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterInternalModemSettingsProxy_setPin")]
		public static extern void ILinkParameterInternalModemSettingsProxy_setPin(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterInternalRadioSettingsProxy_getChannelID")]
		public static extern int ILinkParameterInternalRadioSettingsProxy_getChannelID(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterInternalRadioSettingsProxy_scanForChannels")]
		public static extern IntPtr ILinkParameterInternalRadioSettingsProxy_scanForChannels(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterInternalRadioSettingsProxy_setChannelID")]
		public static extern void ILinkParameterInternalRadioSettingsProxy_setChannelID(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterProxy_getLinkParameterBluetoothModemSettings")]
		public static extern IntPtr ILinkParameterProxy_getLinkParameterBluetoothModemSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterProxy_getLinkParameterExternalCorrectionDataSettings")]
		public static extern IntPtr ILinkParameterProxy_getLinkParameterExternalCorrectionDataSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterProxy_getLinkParameterExternalRadioSettings")]
		public static extern IntPtr ILinkParameterProxy_getLinkParameterExternalRadioSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterProxy_getLinkParameterInternalInternetSettings")]
		public static extern IntPtr ILinkParameterProxy_getLinkParameterInternalInternetSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterProxy_getLinkParameterInternalModemSettings")]
		public static extern IntPtr ILinkParameterProxy_getLinkParameterInternalModemSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILinkParameterProxy_getLinkParameterInternalRadioSettings")]
		public static extern IntPtr ILinkParameterProxy_getLinkParameterInternalRadioSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogAchievedBaselineLengthProxy_getAchievedBaselineLength")]
		public static extern double ILogAchievedBaselineLengthProxy_getAchievedBaselineLength(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogAntennaHeightParameterProxy_getHeightConfiguration")]
		public static extern IntPtr ILogAntennaHeightParameterProxy_getHeightConfiguration(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogAntennaHeightParameterProxy_setHeightConfiguration")]
		public static extern void ILogAntennaHeightParameterProxy_setHeightConfiguration(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogAntennaHeightProxy_getHeightConfiguration")]
		public static extern IntPtr ILogAntennaHeightProxy_getHeightConfiguration(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogAntennaProxy_getAntenna")]
		public static extern IntPtr ILogAntennaProxy_getAntenna(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogDiagnosticParameterProxy_getCorrections")]
		public static extern bool ILogDiagnosticParameterProxy_getCorrections(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogDiagnosticParameterProxy_getDiagnostics")]
		public static extern bool ILogDiagnosticParameterProxy_getDiagnostics(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogDiagnosticParameterProxy_getPositionInterval")]
		public static extern double ILogDiagnosticParameterProxy_getPositionInterval(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogDiagnosticParameterProxy_setCorrections")]
		public static extern void ILogDiagnosticParameterProxy_setCorrections(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogDiagnosticParameterProxy_setDiagnostics")]
		public static extern void ILogDiagnosticParameterProxy_setDiagnostics(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogDiagnosticParameterProxy_setPositionInterval")]
		public static extern void ILogDiagnosticParameterProxy_setPositionInterval(HandleRef arg0, double arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogDurationParameterProxy_getDuration")]
		public static extern uint ILogDurationParameterProxy_getDuration(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogDurationParameterProxy_setDuration")]
		public static extern void ILogDurationParameterProxy_setDuration(HandleRef arg0, uint arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogElevationMaskProxy_getElevationMask")]
		public static extern double ILogElevationMaskProxy_getElevationMask(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogFastStaticTimeParameterProxy_getTime4SV")]
		public static extern uint ILogFastStaticTimeParameterProxy_getTime4SV(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogFastStaticTimeParameterProxy_getTime5SV")]
		public static extern uint ILogFastStaticTimeParameterProxy_getTime5SV(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogFastStaticTimeParameterProxy_getTime6SV")]
		public static extern uint ILogFastStaticTimeParameterProxy_getTime6SV(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogFastStaticTimeParameterProxy_setTime4SV")]
		public static extern void ILogFastStaticTimeParameterProxy_setTime4SV(HandleRef arg0, uint arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogFastStaticTimeParameterProxy_setTime5SV")]
		public static extern void ILogFastStaticTimeParameterProxy_setTime5SV(HandleRef arg0, uint arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogFastStaticTimeParameterProxy_setTime6SV")]
		public static extern void ILogFastStaticTimeParameterProxy_setTime6SV(HandleRef arg0, uint arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogFileInfoProxy_getReceiverFileInfo")]
		public static extern IntPtr ILogFileInfoProxy_getReceiverFileInfo(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogFileParameterProxy_getFileName")]
		public static extern string ILogFileParameterProxy_getFileName(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogFileParameterProxy_getFilePath")]
		public static extern string ILogFileParameterProxy_getFilePath(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogFileParameterProxy_setFileName")]
		public static extern void ILogFileParameterProxy_setFileName(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogFileParameterProxy_setFilePath")]
		public static extern void ILogFileParameterProxy_setFilePath(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoListenerProxy_director_connect")]
		public static extern void ILogInfoListenerProxy_director_connect(HandleRef arg0, ILogInfoListenerProxy.OnLogInfoUpdateCallback arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoListenerProxy_onLogInfoUpdate")]
		public static extern void ILogInfoListenerProxy_onLogInfoUpdate(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_clone")]
		public static extern IntPtr ILogInfoProxy_clone(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getAvailableMemory")]
		public static extern IntPtr ILogInfoProxy_getAvailableMemory(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogAchievedBaselineLength")]
		public static extern IntPtr ILogInfoProxy_getLogAchievedBaselineLength(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogAntenna")]
		public static extern IntPtr ILogInfoProxy_getLogAntenna(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogAntennaHeight")]
		public static extern IntPtr ILogInfoProxy_getLogAntennaHeight(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogElevationMask")]
		public static extern IntPtr ILogInfoProxy_getLogElevationMask(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogFileInfo")]
		public static extern IntPtr ILogInfoProxy_getLogFileInfo(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogInterval")]
		public static extern IntPtr ILogInfoProxy_getLogInterval(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogPointName")]
		public static extern IntPtr ILogInfoProxy_getLogPointName(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogPostProcessingAssessment")]
		public static extern IntPtr ILogInfoProxy_getLogPostProcessingAssessment(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogSessionName")]
		public static extern IntPtr ILogInfoProxy_getLogSessionName(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogSessionState")]
		public static extern IntPtr ILogInfoProxy_getLogSessionState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogStartTime")]
		public static extern IntPtr ILogInfoProxy_getLogStartTime(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogState")]
		public static extern IntPtr ILogInfoProxy_getLogState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogStaticEpochs")]
		public static extern IntPtr ILogInfoProxy_getLogStaticEpochs(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogSurveyMode")]
		public static extern IntPtr ILogInfoProxy_getLogSurveyMode(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogSurveyMotionState")]
		public static extern IntPtr ILogInfoProxy_getLogSurveyMotionState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogSurveyType")]
		public static extern IntPtr ILogInfoProxy_getLogSurveyType(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogTime")]
		public static extern IntPtr ILogInfoProxy_getLogTime(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogTimeFastStatic")]
		public static extern IntPtr ILogInfoProxy_getLogTimeFastStatic(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLogTimeToGo")]
		public static extern IntPtr ILogInfoProxy_getLogTimeToGo(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoProxy_getLoggingInfoType")]
		public static extern int ILogInfoProxy_getLoggingInfoType(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoVector_getitem")]
		public static extern IntPtr ILogInfoVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogInfoVector_size")]
		public static extern uint ILogInfoVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogIntervalParameterProxy_getInterval")]
		public static extern double ILogIntervalParameterProxy_getInterval(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogIntervalParameterProxy_setInterval")]
		public static extern void ILogIntervalParameterProxy_setInterval(HandleRef arg0, double arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogIntervalProxy_getInterval")]
		public static extern double ILogIntervalProxy_getInterval(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogParameterProxy_getLogAntennaHeightParameter")]
		public static extern IntPtr ILogParameterProxy_getLogAntennaHeightParameter(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogParameterProxy_getLogDiagnosticParameter")]
		public static extern IntPtr ILogParameterProxy_getLogDiagnosticParameter(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogParameterProxy_getLogDurationParameter")]
		public static extern IntPtr ILogParameterProxy_getLogDurationParameter(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogParameterProxy_getLogFastStaticTimeParameter")]
		public static extern IntPtr ILogParameterProxy_getLogFastStaticTimeParameter(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogParameterProxy_getLogFileParameter")]
		public static extern IntPtr ILogParameterProxy_getLogFileParameter(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogParameterProxy_getLogIntervalParameter")]
		public static extern IntPtr ILogParameterProxy_getLogIntervalParameter(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogParameterProxy_getLogPointCodeParameter")]
		public static extern IntPtr ILogParameterProxy_getLogPointCodeParameter(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogParameterProxy_getLogPointNameParameter")]
		public static extern IntPtr ILogParameterProxy_getLogPointNameParameter(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogParameterProxy_getLogPostProcessingAssessmentParameter")]
		public static extern IntPtr ILogParameterProxy_getLogPostProcessingAssessmentParameter(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogParameterProxy_getLogStartTimeParameter")]
		public static extern IntPtr ILogParameterProxy_getLogStartTimeParameter(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogPointCodeParameterProxy_getCode")]
		public static extern string ILogPointCodeParameterProxy_getCode(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogPointCodeParameterProxy_setCode")]
		public static extern void ILogPointCodeParameterProxy_setCode(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogPointNameParameterProxy_getName")]
		public static extern string ILogPointNameParameterProxy_getName(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogPointNameParameterProxy_setName")]
		public static extern void ILogPointNameParameterProxy_setName(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogPointNameProxy_getName")]
		public static extern string ILogPointNameProxy_getName(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogPostProcessingAssessmentParameterProxy_getBaseInfo")]
		public static extern IntPtr ILogPostProcessingAssessmentParameterProxy_getBaseInfo(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogPostProcessingAssessmentParameterProxy_setBaseInfo")]
		public static extern void ILogPostProcessingAssessmentParameterProxy_setBaseInfo(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogPostProcessingAssessmentProxy_getCarrier")]
		public static extern double ILogPostProcessingAssessmentProxy_getCarrier(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogPostProcessingAssessmentProxy_getCode")]
		public static extern double ILogPostProcessingAssessmentProxy_getCode(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogPostProcessingAssessmentProxy_getCurrentHorizontal")]
		public static extern double ILogPostProcessingAssessmentProxy_getCurrentHorizontal(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogPostProcessingAssessmentProxy_getCurrentLoggingDuration")]
		public static extern double ILogPostProcessingAssessmentProxy_getCurrentLoggingDuration(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogPostProcessingAssessmentProxy_getCurrentVertical")]
		public static extern double ILogPostProcessingAssessmentProxy_getCurrentVertical(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogPostProcessingAssessmentProxy_getNumberOfUsedSatellites")]
		public static extern int ILogPostProcessingAssessmentProxy_getNumberOfUsedSatellites(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogSessionNameProxy_getName")]
		public static extern string ILogSessionNameProxy_getName(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogSessionStateProxy_getSessionState")]
		public static extern int ILogSessionStateProxy_getSessionState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogStartTimeParameterProxy_getStartTime")]
		public static extern double ILogStartTimeParameterProxy_getStartTime(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogStartTimeParameterProxy_setStartTime")]
		public static extern void ILogStartTimeParameterProxy_setStartTime(HandleRef arg0, uint arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogStartTimeProxy_getStartTime")]
		public static extern double ILogStartTimeProxy_getStartTime(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogStateProxy_getLogActivityState")]
		public static extern int ILogStateProxy_getLogActivityState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogStaticEpochsProxy_getEpochs")]
		public static extern uint ILogStaticEpochsProxy_getEpochs(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogSurveyModeProxy_getSurveyMode")]
		public static extern int ILogSurveyModeProxy_getSurveyMode(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogSurveyMotionStateProxy_getSurveyMotionState")]
		public static extern int ILogSurveyMotionStateProxy_getSurveyMotionState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogSurveyTypeProxy_getSurveyType")]
		public static extern int ILogSurveyTypeProxy_getSurveyType(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogTimeFastStaticProxy_getTime4SV")]
		public static extern uint ILogTimeFastStaticProxy_getTime4SV(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogTimeFastStaticProxy_getTime5SV")]
		public static extern uint ILogTimeFastStaticProxy_getTime5SV(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogTimeFastStaticProxy_getTime6SV")]
		public static extern uint ILogTimeFastStaticProxy_getTime6SV(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogTimeProxy_getTime")]
		public static extern uint ILogTimeProxy_getTime(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ILogTimeToGoProxy_getTime")]
		public static extern int ILogTimeToGoProxy_getTime(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IMagneticDisturbanceObservationProxy_getMagneticDirectionDisturbance")]
		public static extern double IMagneticDisturbanceObservationProxy_getMagneticDirectionDisturbance(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IMagneticDisturbanceObservationProxy_getMagneticStrengthDisturbance")]
		public static extern double IMagneticDisturbanceObservationProxy_getMagneticStrengthDisturbance(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IMechanicalMisalignmentCalibrationProxy_SWIGUpcast")]
		public static extern IntPtr IMechanicalMisalignmentCalibrationProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IMechanicalMisalignmentCalibrationProxy_getMechanicalMisalignmentCalibration")]
		public static extern IntPtr IMechanicalMisalignmentCalibrationProxy_getMechanicalMisalignmentCalibration(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IMechanicalMisalignmentCalibrationResetProxy_SWIGUpcast")]
		public static extern IntPtr IMechanicalMisalignmentCalibrationResetProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IMechanicalMisalignmentCalibrationResetProxy_getMechanicalMisalignmentCalibrationReset")]
		public static extern IntPtr IMechanicalMisalignmentCalibrationResetProxy_getMechanicalMisalignmentCalibrationReset(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IMotionStateObservationProxy_getState")]
		public static extern int IMotionStateObservationProxy_getState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IMountPointRequestCallbackProxy_director_connect")]
		public static extern void IMountPointRequestCallbackProxy_director_connect(HandleRef arg0, IMountPointRequestCallbackProxy.SelectMountPointListCallback arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IMountPointRequestCallbackProxy_selectMountPointList")]
		public static extern string IMountPointRequestCallbackProxy_selectMountPointList(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaBluetoothOutputSettingsProxy_SWIGUpcast")]
		public static extern IntPtr INmeaBluetoothOutputSettingsProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaBluetoothOutputSettingsProxy_getNmeaSerialOutputSettings")]
		public static extern IntPtr INmeaBluetoothOutputSettingsProxy_getNmeaSerialOutputSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputListenerProxy_director_connect")]
		public static extern void INmeaOutputListenerProxy_director_connect(HandleRef arg0, INmeaOutputListenerProxy.NmeaOutputCallback arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputListenerProxy_onNmeaOutput")]
		public static extern void INmeaOutputListenerProxy_onNmeaOutput(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_getDevicePort")]
		public static extern int INmeaOutputSettingsProxy_getDevicePort(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_getGGAOutputRate")]
		public static extern int INmeaOutputSettingsProxy_getGGAOutputRate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_getGGKOutputRate")]
		public static extern int INmeaOutputSettingsProxy_getGGKOutputRate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_getGLLOutputRate")]
		public static extern int INmeaOutputSettingsProxy_getGLLOutputRate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_getGNSOutputRate")]
		public static extern int INmeaOutputSettingsProxy_getGNSOutputRate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_getGSAOutputRate")]
		public static extern int INmeaOutputSettingsProxy_getGSAOutputRate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_getGSTOutputRate")]
		public static extern int INmeaOutputSettingsProxy_getGSTOutputRate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_getGSVOutputRate")]
		public static extern int INmeaOutputSettingsProxy_getGSVOutputRate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_getRMCOutputRate")]
		public static extern int INmeaOutputSettingsProxy_getRMCOutputRate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_getVTGOutputRate")]
		public static extern int INmeaOutputSettingsProxy_getVTGOutputRate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_getZDAOutputRate")]
		public static extern int INmeaOutputSettingsProxy_getZDAOutputRate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_setDevicePort")]
		public static extern void INmeaOutputSettingsProxy_setDevicePort(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_setGGAOutputRate")]
		public static extern void INmeaOutputSettingsProxy_setGGAOutputRate(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_setGGKOutputRate")]
		public static extern void INmeaOutputSettingsProxy_setGGKOutputRate(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_setGLLOutputRate")]
		public static extern void INmeaOutputSettingsProxy_setGLLOutputRate(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_setGNSOutputRate")]
		public static extern void INmeaOutputSettingsProxy_setGNSOutputRate(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_setGSAOutputRate")]
		public static extern void INmeaOutputSettingsProxy_setGSAOutputRate(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_setGSTOutputRate")]
		public static extern void INmeaOutputSettingsProxy_setGSTOutputRate(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_setGSVOutputRate")]
		public static extern void INmeaOutputSettingsProxy_setGSVOutputRate(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_setRMCOutputRate")]
		public static extern void INmeaOutputSettingsProxy_setRMCOutputRate(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_setVTGOutputRate")]
		public static extern void INmeaOutputSettingsProxy_setVTGOutputRate(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaOutputSettingsProxy_setZDAOutputRate")]
		public static extern void INmeaOutputSettingsProxy_setZDAOutputRate(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaSerialOutputSettingsProxy_getBaudrate")]
		public static extern int INmeaSerialOutputSettingsProxy_getBaudrate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaSerialOutputSettingsProxy_getNmeaSerialOutputSettings")]
		public static extern IntPtr INmeaSerialOutputSettingsProxy_getNmeaSerialOutputSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaSerialOutputSettingsProxy_getParity")]
		public static extern int INmeaSerialOutputSettingsProxy_getParity(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaSerialOutputSettingsProxy_setBaudrate")]
		public static extern void INmeaSerialOutputSettingsProxy_setBaudrate(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_INmeaSerialOutputSettingsProxy_setParity")]
		public static extern void INmeaSerialOutputSettingsProxy_setParity(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositionListenerProxy_director_connect")]
		public static extern void IPositionListenerProxy_director_connect(HandleRef arg0, IPositionListenerProxy.OnPositionUpdateCallback arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositionListenerProxy_onPositionUpdate")]
		public static extern void IPositionListenerProxy_onPositionUpdate(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositionSigmaObservationProxy_getCovarianceNE")]
		public static extern double IPositionSigmaObservationProxy_getCovarianceNE(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositionSigmaObservationProxy_getOrientation")]
		public static extern double IPositionSigmaObservationProxy_getOrientation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositionSigmaObservationProxy_getSemiMajorAxis")]
		public static extern double IPositionSigmaObservationProxy_getSemiMajorAxis(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositionSigmaObservationProxy_getSemiMinorAxis")]
		public static extern double IPositionSigmaObservationProxy_getSemiMinorAxis(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositionSigmaObservationProxy_getSigmaEast")]
		public static extern double IPositionSigmaObservationProxy_getSigmaEast(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositionSigmaObservationProxy_getSigmaHeight")]
		public static extern double IPositionSigmaObservationProxy_getSigmaHeight(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositionSigmaObservationProxy_getSigmaNorth")]
		public static extern double IPositionSigmaObservationProxy_getSigmaNorth(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositioningParameterMotionStateProxy_getState")]
		public static extern int IPositioningParameterMotionStateProxy_getState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositioningParameterMotionStateProxy_listSupportedMotionStates")]
		public static extern IntPtr IPositioningParameterMotionStateProxy_listSupportedMotionStates(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositioningParameterMotionStateProxy_setState")]
		public static extern void IPositioningParameterMotionStateProxy_setState(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositioningParameterProxy_getPositioningParameterMotionState")]
		public static extern IntPtr IPositioningParameterProxy_getPositioningParameterMotionState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositioningParameterProxy_getPositioningParameterRate")]
		public static extern IntPtr IPositioningParameterProxy_getPositioningParameterRate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositioningParameterRateProxy_getRate")]
		public static extern int IPositioningParameterRateProxy_getRate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositioningParameterRateProxy_listSupportedPositionRates")]
		public static extern IntPtr IPositioningParameterRateProxy_listSupportedPositionRates(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPositioningParameterRateProxy_setRate")]
		public static extern void IPositioningParameterRateProxy_setRate(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPrecisionObservationProxy_getHorizontalPrecision")]
		public static extern double IPrecisionObservationProxy_getHorizontalPrecision(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IPrecisionObservationProxy_getVerticalPrecision")]
		public static extern double IPrecisionObservationProxy_getVerticalPrecision(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRMSObservationProxy_getRMS")]
		public static extern double IRMSObservationProxy_getRMS(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTCMOnlineTransformationListenerProxy_director_connect")]
		public static extern void IRTCMOnlineTransformationListenerProxy_director_connect(HandleRef arg0, IRTCMOnlineTransformationListenerProxy.ParametersUpdateDelegate arg1, IRTCMOnlineTransformationListenerProxy.ResidualsUpdateDelegate arg2);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTCMOnlineTransformationListenerProxy_onDatumRtcmGridResidualsUpdate")]
		public static extern void IRTCMOnlineTransformationListenerProxy_onDatumRtcmGridResidualsUpdate(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTCMOnlineTransformationListenerProxy_onDatumRtcmParametersUpdate")]
		public static extern void IRTCMOnlineTransformationListenerProxy_onDatumRtcmParametersUpdate(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTKConnectionStatusListenerProxy_director_connect")]
		public static extern void IRTKConnectionStatusListenerProxy_director_connect(HandleRef arg0, IRTKConnectionStatusListenerProxy.ConnectionStateDelegate arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTKConnectionStatusListenerProxy_onConnectionStateChanged")]
		public static extern void IRTKConnectionStatusListenerProxy_onConnectionStateChanged(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTKFeaturePPPProxy_getName")]
		public static extern string IRTKFeaturePPPProxy_getName(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTKFeaturePPPProxy_setName")]
		public static extern void IRTKFeaturePPPProxy_setName(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTKFeatureProxy_getRTKFeaturePPP")]
		public static extern IntPtr IRTKFeatureProxy_getRTKFeaturePPP(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTKFeatureProxy_getRTKFeatureUserIdentification")]
		public static extern IntPtr IRTKFeatureProxy_getRTKFeatureUserIdentification(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTKFeatureUserIdentificationProxy_getUserId")]
		public static extern string IRTKFeatureUserIdentificationProxy_getUserId(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTKFeatureUserIdentificationProxy_setUserId")]
		public static extern void IRTKFeatureUserIdentificationProxy_setUserId(HandleRef arg0, string arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTKProgressObservationProxy_getRTKProgressStatus")]
		public static extern int IRTKProgressObservationProxy_getRTKProgressStatus(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTKStatusObservationProxy_getRTKErrorStatus")]
		public static extern int IRTKStatusObservationProxy_getRTKErrorStatus(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTXPositionTypeObservationProxy_getRTXPositionType")]
		public static extern int IRTXPositionTypeObservationProxy_getRTXPositionType(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTXVelocityObservationProxy_getX")]
		public static extern double IRTXVelocityObservationProxy_getX(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTXVelocityObservationProxy_getY")]
		public static extern double IRTXVelocityObservationProxy_getY(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRTXVelocityObservationProxy_getZ")]
		public static extern double IRTXVelocityObservationProxy_getZ(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_getOutputPower")]
		public static extern double IRadioConfigurationGnssProxy_getOutputPower(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_getSensitivity")]
		public static extern int IRadioConfigurationGnssProxy_getSensitivity(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_getSpeed")]
		public static extern int IRadioConfigurationGnssProxy_getSpeed(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_getType")]
		public static extern int IRadioConfigurationGnssProxy_getType(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_isErrorCorrectionOn")]
		public static extern bool IRadioConfigurationGnssProxy_isErrorCorrectionOn(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_isScramblerOn")]
		public static extern bool IRadioConfigurationGnssProxy_isScramblerOn(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_listSupportedOutputPowers")]
		public static extern IntPtr IRadioConfigurationGnssProxy_listSupportedOutputPowers(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_listSupportedSensitivityModes")]
		public static extern IntPtr IRadioConfigurationGnssProxy_listSupportedSensitivityModes(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_listSupportedSpeedRates")]
		public static extern IntPtr IRadioConfigurationGnssProxy_listSupportedSpeedRates(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_setErrorCorrectionOn")]
		public static extern void IRadioConfigurationGnssProxy_setErrorCorrectionOn(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_setOutputPower")]
		public static extern void IRadioConfigurationGnssProxy_setOutputPower(HandleRef arg0, double arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_setScramblerOn")]
		public static extern void IRadioConfigurationGnssProxy_setScramblerOn(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_setSensitivity")]
		public static extern void IRadioConfigurationGnssProxy_setSensitivity(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRadioConfigurationGnssProxy_setSpeed")]
		public static extern void IRadioConfigurationGnssProxy_setSpeed(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IRatioAtInitializationObservationProxy_getRatio")]
		public static extern double IRatioAtInitializationObservationProxy_getRatio(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IReferenceSystemObservationProxy_getEpoch")]
		public static extern double IReferenceSystemObservationProxy_getEpoch(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IReferenceSystemObservationProxy_getReferenceFrame")]
		public static extern int IReferenceSystemObservationProxy_getReferenceFrame(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IReferenceSystemObservationProxy_getTectonicPlate")]
		public static extern int IReferenceSystemObservationProxy_getTectonicPlate(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterMinElevationProxy_getMinElevation")]
		public static extern double ISatelliteMaskParameterMinElevationProxy_getMinElevation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterMinElevationProxy_getMinElevationMaximum")]
		public static extern double ISatelliteMaskParameterMinElevationProxy_getMinElevationMaximum(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterMinElevationProxy_getMinElevationMinimum")]
		public static extern double ISatelliteMaskParameterMinElevationProxy_getMinElevationMinimum(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterMinElevationProxy_setMinElevation")]
		public static extern void ISatelliteMaskParameterMinElevationProxy_setMinElevation(HandleRef arg0, double arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterMinElevation")]
		public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterMinElevation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackBeiDou")]
		public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackBeiDou(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGLONASS")]
		public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGLONASS(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGPS")]
		public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGPS(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGalileo")]
		public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackGalileo(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackIRNSS")]
		public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackIRNSS(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackL2C")]
		public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackL2C(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackL5")]
		public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackL5(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackQZSS")]
		public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackQZSS(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackSBAS")]
		public static extern IntPtr ISatelliteMaskParameterProxy_getSatelliteMaskParameterTrackSBAS(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterProxy_getType")]
		public static extern int ISatelliteMaskParameterProxy_getType(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackBeiDouProxy_getTrackBeiDou")]
		public static extern bool ISatelliteMaskParameterTrackBeiDouProxy_getTrackBeiDou(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackBeiDouProxy_setTrackBeiDou")]
		public static extern void ISatelliteMaskParameterTrackBeiDouProxy_setTrackBeiDou(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackGLONASSProxy_getTrackGLONASS")]
		public static extern bool ISatelliteMaskParameterTrackGLONASSProxy_getTrackGLONASS(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackGLONASSProxy_setTrackGLONASS")]
		public static extern void ISatelliteMaskParameterTrackGLONASSProxy_setTrackGLONASS(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackGPSProxy_getTrackGPS")]
		public static extern bool ISatelliteMaskParameterTrackGPSProxy_getTrackGPS(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackGPSProxy_setTrackGPS")]
		public static extern void ISatelliteMaskParameterTrackGPSProxy_setTrackGPS(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackGalileoProxy_getTrackGalileo")]
		public static extern bool ISatelliteMaskParameterTrackGalileoProxy_getTrackGalileo(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackGalileoProxy_setTrackGalileo")]
		public static extern void ISatelliteMaskParameterTrackGalileoProxy_setTrackGalileo(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackIRNSSProxy_getTrackIRNSS")]
		public static extern bool ISatelliteMaskParameterTrackIRNSSProxy_getTrackIRNSS(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackIRNSSProxy_setTrackIRNSS")]
		public static extern void ISatelliteMaskParameterTrackIRNSSProxy_setTrackIRNSS(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackL2CProxy_getTrackL2C")]
		public static extern bool ISatelliteMaskParameterTrackL2CProxy_getTrackL2C(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackL2CProxy_setTrackL2C")]
		public static extern void ISatelliteMaskParameterTrackL2CProxy_setTrackL2C(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackL5Proxy_getTrackL5")]
		public static extern bool ISatelliteMaskParameterTrackL5Proxy_getTrackL5(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackL5Proxy_setTrackL5")]
		public static extern void ISatelliteMaskParameterTrackL5Proxy_setTrackL5(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackQZSSProxy_getTrackQZSS")]
		public static extern bool ISatelliteMaskParameterTrackQZSSProxy_getTrackQZSS(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackQZSSProxy_setTrackQZSS")]
		public static extern void ISatelliteMaskParameterTrackQZSSProxy_setTrackQZSS(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackSBASProxy_getTrackSBAS")]
		public static extern bool ISatelliteMaskParameterTrackSBASProxy_getTrackSBAS(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterTrackSBASProxy_setTrackSBAS")]
		public static extern void ISatelliteMaskParameterTrackSBASProxy_setTrackSBAS(HandleRef arg0, bool arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterVector_getitem")]
		public static extern IntPtr ISatelliteMaskParameterVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteMaskParameterVector_size")]
		public static extern uint ISatelliteMaskParameterVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteProxy_clone")]
		public static extern IntPtr ISatelliteProxy_clone(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteProxy_getAzimuth")]
		public static extern double ISatelliteProxy_getAzimuth(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteProxy_getElevation")]
		public static extern double ISatelliteProxy_getElevation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteProxy_getEnabled")]
		public static extern bool ISatelliteProxy_getEnabled(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteProxy_getNumber")]
		public static extern int ISatelliteProxy_getNumber(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteProxy_getSNR1")]
		public static extern double ISatelliteProxy_getSNR1(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteProxy_getSNR2")]
		public static extern double ISatelliteProxy_getSNR2(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteProxy_getSNR2C")]
		public static extern double ISatelliteProxy_getSNR2C(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteProxy_getSNR5")]
		public static extern double ISatelliteProxy_getSNR5(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteProxy_getSatelliteType")]
		public static extern int ISatelliteProxy_getSatelliteType(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteProxy_getSatelliteTypeChar")]
		public static extern char ISatelliteProxy_getSatelliteTypeChar(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteProxy_getUsed")]
		public static extern bool ISatelliteProxy_getUsed(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteUpdateListenerProxy_director_connect")]
		public static extern void ISatelliteUpdateListenerProxy_director_connect(HandleRef arg0, ISatelliteUpdateListenerProxy.OnSatelliteUpdateCallback arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteUpdateListenerProxy_onSatelliteUpdate")]
		public static extern void ISatelliteUpdateListenerProxy_onSatelliteUpdate(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteVector_getitem")]
		public static extern IntPtr ISatelliteVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatelliteVector_size")]
		public static extern uint ISatelliteVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISatellitesObservationProxy_getNumberOfSatellites")]
		public static extern int ISatellitesObservationProxy_getNumberOfSatellites(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISolutionTypeObservationProxy_getSolutionType")]
		public static extern int ISolutionTypeObservationProxy_getSolutionType(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiAntennaProxy_getAntenna")]
		public static extern IntPtr ISsiAntennaProxy_getAntenna(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiAntennaProxy_getSsiAntenna")]
		public static extern IntPtr ISsiAntennaProxy_getSsiAntenna(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiAntennaProxy_listSupportedAntennaTypes")]
		public static extern IntPtr ISsiAntennaProxy_listSupportedAntennaTypes(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiAntennaProxy_setAntenna")]
		public static extern void ISsiAntennaProxy_setAntenna(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiDataLogSurveyProxy_createLogParameter")]
		public static extern IntPtr ISsiDataLogSurveyProxy_createLogParameter(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiDataLogSurveyProxy_endSurvey")]
		public static extern void ISsiDataLogSurveyProxy_endSurvey(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiDataLogSurveyProxy_getCurrentSurveyMotionState")]
		public static extern int ISsiDataLogSurveyProxy_getCurrentSurveyMotionState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiDataLogSurveyProxy_getLogInterval")]
		public static extern double ISsiDataLogSurveyProxy_getLogInterval(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiDataLogSurveyProxy_getSsiDataLogSurvey")]
		public static extern IntPtr ISsiDataLogSurveyProxy_getSsiDataLogSurvey(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiDataLogSurveyProxy_isLoggingActive")]
		public static extern bool ISsiDataLogSurveyProxy_isLoggingActive(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiDataLogSurveyProxy_listSupportedSessionTypes")]
		public static extern IntPtr ISsiDataLogSurveyProxy_listSupportedSessionTypes(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiDataLogSurveyProxy_listSupportedSurveyLogParameters")]
		public static extern IntPtr ISsiDataLogSurveyProxy_listSupportedSurveyLogParameters(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiDataLogSurveyProxy_startSurvey")]
		public static extern IntPtr ISsiDataLogSurveyProxy_startSurvey(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiElectronicBubbleProxy_addElectronicBubbleStateListener")]
		public static extern void ISsiElectronicBubbleProxy_addElectronicBubbleStateListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiElectronicBubbleProxy_addTiltValuesListener")]
		public static extern void ISsiElectronicBubbleProxy_addTiltValuesListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiElectronicBubbleProxy_getCalibrationAgeInformation")]
		public static extern IntPtr ISsiElectronicBubbleProxy_getCalibrationAgeInformation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiElectronicBubbleProxy_getElectronicBubbleState")]
		public static extern int ISsiElectronicBubbleProxy_getElectronicBubbleState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiElectronicBubbleProxy_getSsiElectronicBubble")]
		public static extern IntPtr ISsiElectronicBubbleProxy_getSsiElectronicBubble(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiElectronicBubbleProxy_getTiltValues")]
		public static extern IntPtr ISsiElectronicBubbleProxy_getTiltValues(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiElectronicBubbleProxy_removeElectronicBubbleStateListener")]
		public static extern void ISsiElectronicBubbleProxy_removeElectronicBubbleStateListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiElectronicBubbleProxy_removeTiltValuesListener")]
		public static extern void ISsiElectronicBubbleProxy_removeTiltValuesListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiElectronicBubbleProxy_setCalibrationAgeLimit")]
		public static extern void ISsiElectronicBubbleProxy_setCalibrationAgeLimit(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiElectronicBubbleProxy_startStreamingTiltValues__SWIG_0")]
		public static extern void ISsiElectronicBubbleProxy_startStreamingTiltValues__SWIG_0(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiElectronicBubbleProxy_startStreamingTiltValues__SWIG_1")]
		public static extern void ISsiElectronicBubbleProxy_startStreamingTiltValues__SWIG_1(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiElectronicBubbleProxy_stopStreamingTiltValues")]
		public static extern void ISsiElectronicBubbleProxy_stopStreamingTiltValues(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_addImuDataListener")]
		public static extern void ISsiInertialNavigationProxy_addImuDataListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_addImuStateListener")]
		public static extern void ISsiInertialNavigationProxy_addImuStateListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_addStreamingStateChangedListener")]
		public static extern void ISsiInertialNavigationProxy_addStreamingStateChangedListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_getCalibrationAgeInformation")]
		public static extern IntPtr ISsiInertialNavigationProxy_getCalibrationAgeInformation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_getImuData")]
		public static extern IntPtr ISsiInertialNavigationProxy_getImuData(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_getImuState")]
		public static extern int ISsiInertialNavigationProxy_getImuState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_getInertialNavigationMode")]
		public static extern int ISsiInertialNavigationProxy_getInertialNavigationMode(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_getSsiInertialNavigation")]
		public static extern IntPtr ISsiInertialNavigationProxy_getSsiInertialNavigation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_getStreamingState")]
		public static extern int ISsiInertialNavigationProxy_getStreamingState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_listSupportedInertialNavigationModes")]
		public static extern IntPtr ISsiInertialNavigationProxy_listSupportedInertialNavigationModes(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_removeImuDataListener")]
		public static extern void ISsiInertialNavigationProxy_removeImuDataListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_removeImuStateListener")]
		public static extern void ISsiInertialNavigationProxy_removeImuStateListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_removeStreamingStateChangedListener")]
		public static extern void ISsiInertialNavigationProxy_removeStreamingStateChangedListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_setCalibrationAgeLimit")]
		public static extern void ISsiInertialNavigationProxy_setCalibrationAgeLimit(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_setInertialNavigationMode")]
		public static extern void ISsiInertialNavigationProxy_setInertialNavigationMode(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_startStreamingImuData")]
		public static extern void ISsiInertialNavigationProxy_startStreamingImuData(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiInertialNavigationProxy_stopStreamingImuData")]
		public static extern void ISsiInertialNavigationProxy_stopStreamingImuData(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiNmeaOutputProxy_addNmeaOutputListener")]
		public static extern void ISsiNmeaOutputProxy_addNmeaOutputListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiNmeaOutputProxy_configureNmeaOutput")]
		public static extern void ISsiNmeaOutputProxy_configureNmeaOutput(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiNmeaOutputProxy_createNmeaOutputSettings")]
		public static extern IntPtr ISsiNmeaOutputProxy_createNmeaOutputSettings(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiNmeaOutputProxy_getSsiNmeaOutput")]
		public static extern IntPtr ISsiNmeaOutputProxy_getSsiNmeaOutput(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiNmeaOutputProxy_listSupportedNmeaDevicePorts")]
		public static extern IntPtr ISsiNmeaOutputProxy_listSupportedNmeaDevicePorts(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiNmeaOutputProxy_removeNmeaOutputListener")]
		public static extern void ISsiNmeaOutputProxy_removeNmeaOutputListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiPositioningProxy_addPositionListener")]
		public static extern void ISsiPositioningProxy_addPositionListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiPositioningProxy_createPositioningParameter")]
		public static extern IntPtr ISsiPositioningProxy_createPositioningParameter(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiPositioningProxy_getSsiPositioning")]
		public static extern IntPtr ISsiPositioningProxy_getSsiPositioning(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiPositioningProxy_listSupportedPositioningParameterTypes")]
		public static extern IntPtr ISsiPositioningProxy_listSupportedPositioningParameterTypes(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiPositioningProxy_removePositionListener")]
		public static extern void ISsiPositioningProxy_removePositionListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiPositioningProxy_startPositioning")]
		public static extern void ISsiPositioningProxy_startPositioning(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiPositioningProxy_stopPositioning")]
		public static extern void ISsiPositioningProxy_stopPositioning(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRadioConfigurationGnssProxy_createRadioConfiguration")]
		public static extern IntPtr ISsiRadioConfigurationGnssProxy_createRadioConfiguration(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRadioConfigurationGnssProxy_getRadioConfiguration")]
		public static extern IntPtr ISsiRadioConfigurationGnssProxy_getRadioConfiguration(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRadioConfigurationGnssProxy_getSsiRadioConfigurationGnss")]
		public static extern IntPtr ISsiRadioConfigurationGnssProxy_getSsiRadioConfigurationGnss(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRadioConfigurationGnssProxy_listSupportedRadioModes")]
		public static extern IntPtr ISsiRadioConfigurationGnssProxy_listSupportedRadioModes(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRadioConfigurationGnssProxy_setRadioConfiguration")]
		public static extern void ISsiRadioConfigurationGnssProxy_setRadioConfiguration(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiReceiverFilesProxy_addFileImportProgressListener")]
		public static extern void ISsiReceiverFilesProxy_addFileImportProgressListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiReceiverFilesProxy_cancelDeleteAllFiles")]
		public static extern void ISsiReceiverFilesProxy_cancelDeleteAllFiles(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiReceiverFilesProxy_cancelImport")]
		public static extern void ISsiReceiverFilesProxy_cancelImport(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiReceiverFilesProxy_deleteAllFiles")]
		public static extern void ISsiReceiverFilesProxy_deleteAllFiles(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiReceiverFilesProxy_deleteFile")]
		public static extern void ISsiReceiverFilesProxy_deleteFile(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiReceiverFilesProxy_getSsiReceiverFiles")]
		public static extern IntPtr ISsiReceiverFilesProxy_getSsiReceiverFiles(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiReceiverFilesProxy_importFile")]
		public static extern void ISsiReceiverFilesProxy_importFile(HandleRef arg0, HandleRef arg1, string arg2);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiReceiverFilesProxy_readFileList")]
		public static extern IntPtr ISsiReceiverFilesProxy_readFileList(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiReceiverFilesProxy_removeFileImportProgressListener")]
		public static extern void ISsiReceiverFilesProxy_removeFileImportProgressListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtkInitializationProxy_getSsiRtkInitialization")]
		public static extern IntPtr ISsiRtkInitializationProxy_getSsiRtkInitialization(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtkInitializationProxy_reset")]
		public static extern void ISsiRtkInitializationProxy_reset(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtkSurveyProxy_cancelStartSurvey")]
		public static extern void ISsiRtkSurveyProxy_cancelStartSurvey(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtkSurveyProxy_createCorrectionDataSource")]
		public static extern IntPtr ISsiRtkSurveyProxy_createCorrectionDataSource(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtkSurveyProxy_createLinkParameter")]
		public static extern IntPtr ISsiRtkSurveyProxy_createLinkParameter(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtkSurveyProxy_createRTKFeature")]
		public static extern IntPtr ISsiRtkSurveyProxy_createRTKFeature(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtkSurveyProxy_disconnectCorrectionSource")]
		public static extern void ISsiRtkSurveyProxy_disconnectCorrectionSource(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtkSurveyProxy_endSurvey")]
		public static extern void ISsiRtkSurveyProxy_endSurvey(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtkSurveyProxy_getSsiRtkSurvey")]
		public static extern IntPtr ISsiRtkSurveyProxy_getSsiRtkSurvey(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtkSurveyProxy_listSupportedCorrectionDataSourceTypes")]
		public static extern IntPtr ISsiRtkSurveyProxy_listSupportedCorrectionDataSourceTypes(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtkSurveyProxy_listSupportedLinkParameterTypes")]
		public static extern IntPtr ISsiRtkSurveyProxy_listSupportedLinkParameterTypes(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtkSurveyProxy_listSupportedRTKFeatureTypes")]
		public static extern IntPtr ISsiRtkSurveyProxy_listSupportedRTKFeatureTypes(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtkSurveyProxy_startSurvey")]
		public static extern void ISsiRtkSurveyProxy_startSurvey(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtxQuickStartProxy_cancelInitRtxReferencePosition")]
		public static extern void ISsiRtxQuickStartProxy_cancelInitRtxReferencePosition(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtxQuickStartProxy_completeInitialization")]
		public static extern void ISsiRtxQuickStartProxy_completeInitialization(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtxQuickStartProxy_getSsiRtxQuickStart")]
		public static extern IntPtr ISsiRtxQuickStartProxy_getSsiRtxQuickStart(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiRtxQuickStartProxy_initRtxReferencePosition")]
		public static extern void ISsiRtxQuickStartProxy_initRtxReferencePosition(HandleRef arg0, double arg1, double arg2, double arg3);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSatellitesProxy_addSatelliteUpdateListener")]
		public static extern void ISsiSatellitesProxy_addSatelliteUpdateListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSatellitesProxy_createSatelliteMaskParameter")]
		public static extern IntPtr ISsiSatellitesProxy_createSatelliteMaskParameter(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSatellitesProxy_getSatelliteMask")]
		public static extern IntPtr ISsiSatellitesProxy_getSatelliteMask(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSatellitesProxy_getSsiSatellites")]
		public static extern IntPtr ISsiSatellitesProxy_getSsiSatellites(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSatellitesProxy_listSupportedSatelliteMaskParameterTypes")]
		public static extern IntPtr ISsiSatellitesProxy_listSupportedSatelliteMaskParameterTypes(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSatellitesProxy_listSupportedSatelliteTypes")]
		public static extern IntPtr ISsiSatellitesProxy_listSupportedSatelliteTypes(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSatellitesProxy_removeSatelliteUpdateListener")]
		public static extern void ISsiSatellitesProxy_removeSatelliteUpdateListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSatellitesProxy_resetSatelliteTracking")]
		public static extern void ISsiSatellitesProxy_resetSatelliteTracking(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSatellitesProxy_setSatelliteEnabled")]
		public static extern void ISsiSatellitesProxy_setSatelliteEnabled(HandleRef arg0, HandleRef arg1, bool arg2);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSatellitesProxy_setSatelliteMask")]
		public static extern void ISsiSatellitesProxy_setSatelliteMask(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSatellitesProxy_startSatelliteStreaming")]
		public static extern void ISsiSatellitesProxy_startSatelliteStreaming(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSatellitesProxy_stopSatelliteStreaming")]
		public static extern void ISsiSatellitesProxy_stopSatelliteStreaming(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSessionInfoProxy_deleteSession")]
		public static extern void ISsiSessionInfoProxy_deleteSession(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSessionInfoProxy_getSsiSessionInfo")]
		public static extern IntPtr ISsiSessionInfoProxy_getSsiSessionInfo(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiSessionInfoProxy_readSessionList")]
		public static extern IntPtr ISsiSessionInfoProxy_readSessionList(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiTiltedMeasurementProxy_addPositionListener")]
		public static extern void ISsiTiltedMeasurementProxy_addPositionListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiTiltedMeasurementProxy_getSsiTiltedMeasurement")]
		public static extern IntPtr ISsiTiltedMeasurementProxy_getSsiTiltedMeasurement(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiTiltedMeasurementProxy_getTiltSensorCalibrationState")]
		public static extern int ISsiTiltedMeasurementProxy_getTiltSensorCalibrationState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiTiltedMeasurementProxy_removePositionListener")]
		public static extern void ISsiTiltedMeasurementProxy_removePositionListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiTiltedMeasurementProxy_startPositioning")]
		public static extern void ISsiTiltedMeasurementProxy_startPositioning(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISsiTiltedMeasurementProxy_stopPositioning")]
		public static extern void ISsiTiltedMeasurementProxy_stopPositioning(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISurveyLogSessionProxy_addLogInfoListener")]
		public static extern void ISurveyLogSessionProxy_addLogInfoListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISurveyLogSessionProxy_getCurrentLogSettings")]
		public static extern IntPtr ISurveyLogSessionProxy_getCurrentLogSettings(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISurveyLogSessionProxy_getFastStaticSurveyLogSession")]
		public static extern IntPtr ISurveyLogSessionProxy_getFastStaticSurveyLogSession(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISurveyLogSessionProxy_getSurveyLogSessionType")]
		public static extern int ISurveyLogSessionProxy_getSurveyLogSessionType(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISurveyLogSessionProxy_listSupportedSessionLogParameterTypes")]
		public static extern IntPtr ISurveyLogSessionProxy_listSupportedSessionLogParameterTypes(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ISurveyLogSessionProxy_removeLogInfoListener")]
		public static extern void ISurveyLogSessionProxy_removeLogInfoListener(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ITiltPrecisionObservationProxy_getPitchPrecision")]
		public static extern double ITiltPrecisionObservationProxy_getPitchPrecision(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ITiltPrecisionObservationProxy_getRollPrecision")]
		public static extern double ITiltPrecisionObservationProxy_getRollPrecision(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ITiltPrecisionObservationProxy_getYawPrecision")]
		public static extern double ITiltPrecisionObservationProxy_getYawPrecision(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ITiltValuesListenerProxy_director_connect")]
		public static extern void ITiltValuesListenerProxy_director_connect(HandleRef arg0, ITiltValuesListenerProxy.OnTiltValuesUpdateCallback arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ITiltValuesListenerProxy_onTiltValuesUpdate")]
		public static extern void ITiltValuesListenerProxy_onTiltValuesUpdate(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IVCVObservationProxy_getUnitVariance")]
		public static extern double IVCVObservationProxy_getUnitVariance(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IVCVObservationProxy_getVCVxx")]
		public static extern double IVCVObservationProxy_getVCVxx(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IVCVObservationProxy_getVCVxy")]
		public static extern double IVCVObservationProxy_getVCVxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IVCVObservationProxy_getVCVxz")]
		public static extern double IVCVObservationProxy_getVCVxz(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IVCVObservationProxy_getVCVyy")]
		public static extern double IVCVObservationProxy_getVCVyy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IVCVObservationProxy_getVCVyz")]
		public static extern double IVCVObservationProxy_getVCVyz(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IVCVObservationProxy_getVCVzz")]
		public static extern double IVCVObservationProxy_getVCVzz(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IVelocityObservationProxy_getHeading")]
		public static extern double IVelocityObservationProxy_getHeading(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IVelocityObservationProxy_getHorizontal")]
		public static extern double IVelocityObservationProxy_getHorizontal(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IVelocityObservationProxy_getVertical")]
		public static extern double IVelocityObservationProxy_getVertical(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_InertialNavigationImuDataProxy_GetPitch")]
		public static extern double InertialNavigationImuDataProxy_GetPitch(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_InertialNavigationImuDataProxy_GetRoll")]
		public static extern double InertialNavigationImuDataProxy_GetRoll(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_InertialNavigationImuDataProxy_GetTilt")]
		public static extern double InertialNavigationImuDataProxy_GetTilt(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_InertialNavigationImuDataProxy_GetTiltDistance")]
		public static extern double InertialNavigationImuDataProxy_GetTiltDistance(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_InertialNavigationImuDataProxy_GetTiltX")]
		public static extern double InertialNavigationImuDataProxy_GetTiltX(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_InertialNavigationImuDataProxy_GetTiltY")]
		public static extern double InertialNavigationImuDataProxy_GetTiltY(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_InertialNavigationImuDataProxy_GetYaw")]
		public static extern double InertialNavigationImuDataProxy_GetYaw(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_InertialNavigationImuDataUpdateProxy_getInertialNavigationImuData")]
		public static extern IntPtr InertialNavigationImuDataUpdateProxy_getInertialNavigationImuData(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_InertialNavigationImuStateUpdateProxy_getInertialNavigationImuState")]
		public static extern int InertialNavigationImuStateUpdateProxy_getInertialNavigationImuState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_InertialNavigationModeVector_getitem")]
		public static extern int InertialNavigationModeVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_InertialNavigationModeVector_size")]
		public static extern uint InertialNavigationModeVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IntVector_getitem")]
		public static extern int IntVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_IntVector_size")]
		public static extern uint IntVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_LinkParameterTypeVector_getitem")]
		public static extern int LinkParameterTypeVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_LinkParameterTypeVector_size")]
		public static extern uint LinkParameterTypeVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_LogInfoContainerProxy_getLogInfoList")]
		public static extern IntPtr LogInfoContainerProxy_getLogInfoList(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_LogInfoContainerVector_getitem")]
		public static extern IntPtr LogInfoContainerVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_LogInfoContainerVector_size")]
		public static extern uint LogInfoContainerVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_LogInfoUpdateProxy_getLogInfoContainer")]
		public static extern IntPtr LogInfoUpdateProxy_getLogInfoContainer(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_LogParameterTypeVector_getitem")]
		public static extern int LogParameterTypeVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_LogParameterTypeVector_size")]
		public static extern uint LogParameterTypeVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_LogSettingsProxy_add")]
		public static extern void LogSettingsProxy_add(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_MeasurementMethodVector_getitem")]
		public static extern int MeasurementMethodVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_MeasurementMethodVector_size")]
		public static extern uint MeasurementMethodVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_MotionStateVector_getitem")]
		public static extern int MotionStateVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_MotionStateVector_size")]
		public static extern uint MotionStateVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_MountPointListProxy_getList")]
		public static extern IntPtr MountPointListProxy_getList(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_NmeaDevicePortVector_getitem")]
		public static extern int NmeaDevicePortVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_NmeaDevicePortVector_size")]
		public static extern uint NmeaDevicePortVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_PositionRateVector_getitem")]
		public static extern int PositionRateVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_PositionRateVector_size")]
		public static extern uint PositionRateVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_PositioningObservationUpdateProxy_getObservations")]
		public static extern IntPtr PositioningObservationUpdateProxy_getObservations(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_PositioningParameterTypeVector_getitem")]
		public static extern int PositioningParameterTypeVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_PositioningParameterTypeVector_size")]
		public static extern uint PositioningParameterTypeVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_PostProcessingBaseInfoProxy_add")]
		public static extern void PostProcessingBaseInfoProxy_add(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_PostProcessingBaseInfoProxy_getBaselineLength")]
		public static extern double PostProcessingBaseInfoProxy_getBaselineLength(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_PostProcessingBaseInfoProxy_getSupportedSatelliteTypes")]
		public static extern IntPtr PostProcessingBaseInfoProxy_getSupportedSatelliteTypes(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_PostProcessingBaseInfoProxy_setBaselineLength")]
		public static extern void PostProcessingBaseInfoProxy_setBaselineLength(HandleRef arg0, double arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_RTKConnectionStatusUpdateProxy_getStatus")]
		public static extern int RTKConnectionStatusUpdateProxy_getStatus(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_RTKFeatureTypeVector_getitem")]
		public static extern int RTKFeatureTypeVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_RTKFeatureTypeVector_size")]
		public static extern uint RTKFeatureTypeVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_RTXDataStreamVector_getitem")]
		public static extern int RTXDataStreamVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_RTXDataStreamVector_size")]
		public static extern uint RTXDataStreamVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_RadioChannelProxy_getFrequency")]
		public static extern double RadioChannelProxy_getFrequency(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_RadioChannelProxy_getId")]
		public static extern int RadioChannelProxy_getId(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_RadioChannelProxy_isInUse")]
		public static extern bool RadioChannelProxy_isInUse(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_RadioChannelVector_getitem")]
		public static extern IntPtr RadioChannelVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_RadioChannelVector_size")]
		public static extern uint RadioChannelVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_RadioProtocolTypeVector_getitem")]
		public static extern int RadioProtocolTypeVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_RadioProtocolTypeVector_size")]
		public static extern uint RadioProtocolTypeVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ReceiverFileInfoProxy_getCreated")]
		public static extern double ReceiverFileInfoProxy_getCreated(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ReceiverFileInfoProxy_getFileName")]
		public static extern string ReceiverFileInfoProxy_getFileName(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ReceiverFileInfoProxy_getSize")]
		public static extern uint ReceiverFileInfoProxy_getSize(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ReceiverFileInfoVector_getitem")]
		public static extern IntPtr ReceiverFileInfoVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ReceiverFileInfoVector_size")]
		public static extern uint ReceiverFileInfoVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_SatelliteContainerProxy_getSatellites")]
		public static extern IntPtr SatelliteContainerProxy_getSatellites(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_SatelliteMaskParameterTypeVector_getitem")]
		public static extern int SatelliteMaskParameterTypeVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_SatelliteMaskParameterTypeVector_size")]
		public static extern uint SatelliteMaskParameterTypeVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_SatelliteMaskProxy_addParameter")]
		public static extern void SatelliteMaskProxy_addParameter(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_SatelliteMaskProxy_getParameters")]
		public static extern IntPtr SatelliteMaskProxy_getParameters(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_SatelliteTypeVector_getitem")]
		public static extern int SatelliteTypeVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_SatelliteTypeVector_size")]
		public static extern uint SatelliteTypeVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_SatelliteUpdateProxy_getSatelliteContainer")]
		public static extern IntPtr SatelliteUpdateProxy_getSatelliteContainer(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_SessionInfoListProxy_getSessionInfo")]
		public static extern IntPtr SessionInfoListProxy_getSessionInfo(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_StringVector_getitem")]
		public static extern string StringVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_StringVector_size")]
		public static extern uint StringVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_SurveyLogSessionTypeVector_getitem")]
		public static extern int SurveyLogSessionTypeVector_getitem(HandleRef arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_SurveyLogSessionTypeVector_size")]
		public static extern uint SurveyLogSessionTypeVector_size(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_TiltValuesProxy_getX")]
		public static extern double TiltValuesProxy_getX(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_TiltValuesProxy_getY")]
		public static extern double TiltValuesProxy_getY(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_TiltValuesUpdateProxy_getTiltValues")]
		public static extern IntPtr TiltValuesUpdateProxy_getTiltValues(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_XFillRTXStateUpdateProxy_getState")]
		public static extern int XFillRTXStateUpdateProxy_getState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_XFillStateUpdateProxy_getState")]
		public static extern int XFillStateUpdateProxy_getState(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_axm")]
		public static extern IntPtr IGeoidUndulationObservationProxy_SWIGUpcast(IntPtr arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_AdvancedBaseDataProxy")]
		public static extern void delete_AdvancedBaseDataProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_AntennaHeightConfigurationProxy")]
		public static extern void delete_AntennaHeightConfigurationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_AntennaTypeVector")]
		public static extern void delete_AntennaTypeVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_BluetoothDeviceContainerProxy")]
		public static extern void delete_BluetoothDeviceContainerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_BluetoothDeviceProxy")]
		public static extern void delete_BluetoothDeviceProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_BluetoothDeviceVector")]
		public static extern void delete_BluetoothDeviceVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_CalibrationAgeInformationProxy")]
		public static extern void delete_CalibrationAgeInformationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_CoordinatesProxy")]
		public static extern void delete_CoordinatesProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_CorrectionDataFormatVector")]
		public static extern void delete_CorrectionDataFormatVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_CorrectionDataSourceTypeVector")]
		public static extern void delete_CorrectionDataSourceTypeVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_DatumRtcmGridResidualsUpdateProxy")]
		public static extern void delete_DatumRtcmGridResidualsUpdateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_DatumRtcmParametersUpdateProxy")]
		public static extern void delete_DatumRtcmParametersUpdateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_DialInStatusUpdateProxy")]
		public static extern void delete_DialInStatusUpdateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_DoubleVector")]
		public static extern void delete_DoubleVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ElectronicBubbleStateUpdateProxy")]
		public static extern void delete_ElectronicBubbleStateUpdateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_FileImportProgressProxy")]
		public static extern void delete_FileImportProgressProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_GNSSObservationContainerProxy")]
		public static extern void delete_GNSSObservationContainerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IAntennaExternalProxy")]
		public static extern void delete_IAntennaExternalProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IAntennaInternalProxy")]
		public static extern void delete_IAntennaInternalProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IAntennaProxy")]
		public static extern void delete_IAntennaProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IAvailableMemoryProxy")]
		public static extern void delete_IAvailableMemoryProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IBiasCalibrationProxy")]
		public static extern void delete_IBiasCalibrationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IBooleanSensorProperty")]
		public static extern void delete_IBooleanSensorProperty(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ICoordinateObservationProxy")]
		public static extern void delete_ICoordinateObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ICorrectionAgeObservationProxy")]
		public static extern void delete_ICorrectionAgeObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ICorrectionDataSourceAdvancedProxy")]
		public static extern void delete_ICorrectionDataSourceAdvancedProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ICorrectionDataSourceBrimetoHubSettingsProxy")]
		public static extern void delete_ICorrectionDataSourceBrimetoHubSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ICorrectionDataSourceGSMExternalSettingsProxy")]
		public static extern void delete_ICorrectionDataSourceGSMExternalSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ICorrectionDataSourceGSMInternalSettingsProxy")]
		public static extern void delete_ICorrectionDataSourceGSMInternalSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ICorrectionDataSourceNTRIPSettingsProxy")]
		public static extern void delete_ICorrectionDataSourceNTRIPSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ICorrectionDataSourcePPPServiceSettingsProxy")]
		public static extern void delete_ICorrectionDataSourcePPPServiceSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ICorrectionDataSourceProxy")]
		public static extern void delete_ICorrectionDataSourceProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ICorrectionDataSourceRTXViaIpSettingsProxy")]
		public static extern void delete_ICorrectionDataSourceRTXViaIpSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ICorrectionDataSourceTCPSettingsProxy")]
		public static extern void delete_ICorrectionDataSourceTCPSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IDialInStatusListenerProxy")]
		public static extern void delete_IDialInStatusListenerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IDilutionOfPrecisionObservationProxy")]
		public static extern void delete_IDilutionOfPrecisionObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IElectronicBubbleStateListenerProxy")]
		public static extern void delete_IElectronicBubbleStateListenerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IEpochObservationProxy")]
		public static extern void delete_IEpochObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IExtendedDilutionOfPrecisionObservationProxy")]
		public static extern void delete_IExtendedDilutionOfPrecisionObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IFastStaticSurveyLogSessionProxy")]
		public static extern void delete_IFastStaticSurveyLogSessionProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IGNSSObservationProxy")]
		public static extern void delete_IGNSSObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IGNSSObservationVector")]
		public static extern void delete_IGNSSObservationVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILinkParameterBluetoothModemSettingsProxy")]
		public static extern void delete_ILinkParameterBluetoothModemSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILinkParameterExternalCorrectionDataSettingsProxy")]
		public static extern void delete_ILinkParameterExternalCorrectionDataSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILinkParameterExternalRadioSettingsProxy")]
		public static extern void delete_ILinkParameterExternalRadioSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILinkParameterInternalInternetSettingsProxy")]
		public static extern void delete_ILinkParameterInternalInternetSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILinkParameterInternalModemSettingsProxy")]
		public static extern void delete_ILinkParameterInternalModemSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILinkParameterInternalRadioSettingsProxy")]
		public static extern void delete_ILinkParameterInternalRadioSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILinkParameterProxy")]
		public static extern void delete_ILinkParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogAchievedBaselineLengthProxy")]
		public static extern void delete_ILogAchievedBaselineLengthProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogAntennaHeightParameterProxy")]
		public static extern void delete_ILogAntennaHeightParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogAntennaHeightProxy")]
		public static extern void delete_ILogAntennaHeightProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogAntennaProxy")]
		public static extern void delete_ILogAntennaProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogDiagnosticParameterProxy")]
		public static extern void delete_ILogDiagnosticParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogDurationParameterProxy")]
		public static extern void delete_ILogDurationParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogElevationMaskProxy")]
		public static extern void delete_ILogElevationMaskProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogFastStaticTimeParameterProxy")]
		public static extern void delete_ILogFastStaticTimeParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogFileInfoProxy")]
		public static extern void delete_ILogFileInfoProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogFileParameterProxy")]
		public static extern void delete_ILogFileParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogInfoListenerProxy")]
		public static extern void delete_ILogInfoListenerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogInfoProxy")]
		public static extern void delete_ILogInfoProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogInfoVector")]
		public static extern void delete_ILogInfoVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogIntervalParameterProxy")]
		public static extern void delete_ILogIntervalParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogIntervalProxy")]
		public static extern void delete_ILogIntervalProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogParameterProxy")]
		public static extern void delete_ILogParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogPointCodeParameterProxy")]
		public static extern void delete_ILogPointCodeParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogPointNameParameterProxy")]
		public static extern void delete_ILogPointNameParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogPointNameProxy")]
		public static extern void delete_ILogPointNameProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogPostProcessingAssessmentParameterProxy")]
		public static extern void delete_ILogPostProcessingAssessmentParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogPostProcessingAssessmentProxy")]
		public static extern void delete_ILogPostProcessingAssessmentProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogSessionNameProxy")]
		public static extern void delete_ILogSessionNameProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogSessionStateProxy")]
		public static extern void delete_ILogSessionStateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogStartTimeParameterProxy")]
		public static extern void delete_ILogStartTimeParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogStartTimeProxy")]
		public static extern void delete_ILogStartTimeProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogStateProxy")]
		public static extern void delete_ILogStateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogStaticEpochsProxy")]
		public static extern void delete_ILogStaticEpochsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogSurveyModeProxy")]
		public static extern void delete_ILogSurveyModeProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogSurveyMotionStateProxy")]
		public static extern void delete_ILogSurveyMotionStateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogSurveyTypeProxy")]
		public static extern void delete_ILogSurveyTypeProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogTimeFastStaticProxy")]
		public static extern void delete_ILogTimeFastStaticProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogTimeProxy")]
		public static extern void delete_ILogTimeProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ILogTimeToGoProxy")]
		public static extern void delete_ILogTimeToGoProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IMagneticDisturbanceObservationProxy")]
		public static extern void delete_IMagneticDisturbanceObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IMechanicalMisalignmentCalibrationProxy")]
		public static extern void delete_IMechanicalMisalignmentCalibrationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IMechanicalMisalignmentCalibrationResetProxy")]
		public static extern void delete_IMechanicalMisalignmentCalibrationResetProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IMotionStateObservationProxy")]
		public static extern void delete_IMotionStateObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IMountPointRequestCallbackProxy")]
		public static extern void delete_IMountPointRequestCallbackProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_INmeaBluetoothOutputSettingsProxy")]
		public static extern void delete_INmeaBluetoothOutputSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_INmeaOutputListenerProxy")]
		public static extern void delete_INmeaOutputListenerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_INmeaOutputSettingsProxy")]
		public static extern void delete_INmeaOutputSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_INmeaSerialOutputSettingsProxy")]
		public static extern void delete_INmeaSerialOutputSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IPositionListenerProxy")]
		public static extern void delete_IPositionListenerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IPositionSigmaObservationProxy")]
		public static extern void delete_IPositionSigmaObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IPositioningParameterMotionStateProxy")]
		public static extern void delete_IPositioningParameterMotionStateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IPositioningParameterProxy")]
		public static extern void delete_IPositioningParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IPositioningParameterRateProxy")]
		public static extern void delete_IPositioningParameterRateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IPrecisionObservationProxy")]
		public static extern void delete_IPrecisionObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IRMSObservationProxy")]
		public static extern void delete_IRMSObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IRTCMOnlineTransformationListenerProxy")]
		public static extern void delete_IRTCMOnlineTransformationListenerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IRTKConnectionStatusListenerProxy")]
		public static extern void delete_IRTKConnectionStatusListenerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IRTKFeaturePPPProxy")]
		public static extern void delete_IRTKFeaturePPPProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IRTKFeatureProxy")]
		public static extern void delete_IRTKFeatureProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IRTKFeatureUserIdentificationProxy")]
		public static extern void delete_IRTKFeatureUserIdentificationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IRTKProgressObservationProxy")]
		public static extern void delete_IRTKProgressObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IRTKStatusObservationProxy")]
		public static extern void delete_IRTKStatusObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IRTXPositionTypeObservationProxy")]
		public static extern void delete_IRTXPositionTypeObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IRTXVelocityObservationProxy")]
		public static extern void delete_IRTXVelocityObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IRadioConfigurationGnssProxy")]
		public static extern void delete_IRadioConfigurationGnssProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IRatioAtInitializationObservationProxy")]
		public static extern void delete_IRatioAtInitializationObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IReferenceSystemObservationProxy")]
		public static extern void delete_IReferenceSystemObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteMaskParameterMinElevationProxy")]
		public static extern void delete_ISatelliteMaskParameterMinElevationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteMaskParameterProxy")]
		public static extern void delete_ISatelliteMaskParameterProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteMaskParameterTrackBeiDouProxy")]
		public static extern void delete_ISatelliteMaskParameterTrackBeiDouProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteMaskParameterTrackGLONASSProxy")]
		public static extern void delete_ISatelliteMaskParameterTrackGLONASSProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteMaskParameterTrackGPSProxy")]
		public static extern void delete_ISatelliteMaskParameterTrackGPSProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteMaskParameterTrackGalileoProxy")]
		public static extern void delete_ISatelliteMaskParameterTrackGalileoProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteMaskParameterTrackIRNSSProxy")]
		public static extern void delete_ISatelliteMaskParameterTrackIRNSSProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteMaskParameterTrackL2CProxy")]
		public static extern void delete_ISatelliteMaskParameterTrackL2CProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteMaskParameterTrackL5Proxy")]
		public static extern void delete_ISatelliteMaskParameterTrackL5Proxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteMaskParameterTrackQZSSProxy")]
		public static extern void delete_ISatelliteMaskParameterTrackQZSSProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteMaskParameterTrackSBASProxy")]
		public static extern void delete_ISatelliteMaskParameterTrackSBASProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteMaskParameterVector")]
		public static extern void delete_ISatelliteMaskParameterVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteProxy")]
		public static extern void delete_ISatelliteProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteUpdateListenerProxy")]
		public static extern void delete_ISatelliteUpdateListenerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatelliteVector")]
		public static extern void delete_ISatelliteVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISatellitesObservationProxy")]
		public static extern void delete_ISatellitesObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISolutionTypeObservationProxy")]
		public static extern void delete_ISolutionTypeObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiAntennaProxy")]
		public static extern void delete_ISsiAntennaProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiDataLogSurveyProxy")]
		public static extern void delete_ISsiDataLogSurveyProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiElectronicBubbleProxy")]
		public static extern void delete_ISsiElectronicBubbleProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiInertialNavigationProxy")]
		public static extern void delete_ISsiInertialNavigationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiNmeaOutputProxy")]
		public static extern void delete_ISsiNmeaOutputProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiPositioningProxy")]
		public static extern void delete_ISsiPositioningProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiRadioConfigurationGnssProxy")]
		public static extern void delete_ISsiRadioConfigurationGnssProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiReceiverFilesProxy")]
		public static extern void delete_ISsiReceiverFilesProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiRtkInitializationProxy")]
		public static extern void delete_ISsiRtkInitializationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiRtkSurveyProxy")]
		public static extern void delete_ISsiRtkSurveyProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiRtxQuickStartProxy")]
		public static extern void delete_ISsiRtxQuickStartProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiSatellitesProxy")]
		public static extern void delete_ISsiSatellitesProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiSessionInfoProxy")]
		public static extern void delete_ISsiSessionInfoProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISsiTiltedMeasurementProxy")]
		public static extern void delete_ISsiTiltedMeasurementProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ISurveyLogSessionProxy")]
		public static extern void delete_ISurveyLogSessionProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ITiltPrecisionObservationProxy")]
		public static extern void delete_ITiltPrecisionObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ITiltValuesListenerProxy")]
		public static extern void delete_ITiltValuesListenerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IVCVObservationProxy")]
		public static extern void delete_IVCVObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IVelocityObservationProxy")]
		public static extern void delete_IVelocityObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_InertialNavigationImuDataProxy")]
		public static extern void delete_InertialNavigationImuDataProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_InertialNavigationImuDataUpdateProxy")]
		public static extern void delete_InertialNavigationImuDataUpdateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_InertialNavigationImuStateUpdateProxy")]
		public static extern void delete_InertialNavigationImuStateUpdateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_InertialNavigationModeVector")]
		public static extern void delete_InertialNavigationModeVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_IntVector")]
		public static extern void delete_IntVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_LinkParameterTypeVector")]
		public static extern void delete_LinkParameterTypeVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_LogInfoContainerProxy")]
		public static extern void delete_LogInfoContainerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_LogInfoContainerVector")]
		public static extern void delete_LogInfoContainerVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_LogInfoUpdateProxy")]
		public static extern void delete_LogInfoUpdateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_LogParameterTypeVector")]
		public static extern void delete_LogParameterTypeVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_LogSettingsProxy")]
		public static extern void delete_LogSettingsProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_MeasurementMethodVector")]
		public static extern void delete_MeasurementMethodVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_MotionStateVector")]
		public static extern void delete_MotionStateVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_MountPointListProxy")]
		public static extern void delete_MountPointListProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_NmeaDevicePortVector")]
		public static extern void delete_NmeaDevicePortVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_NmeaOutputProxy")]
		public static extern void delete_NmeaOutputProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_PositionRateVector")]
		public static extern void delete_PositionRateVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_PositioningObservationUpdateProxy")]
		public static extern void delete_PositioningObservationUpdateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_PositioningParameterTypeVector")]
		public static extern void delete_PositioningParameterTypeVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_PostProcessingBaseInfoProxy")]
		public static extern void delete_PostProcessingBaseInfoProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_RTKConnectionStatusUpdateProxy")]
		public static extern void delete_RTKConnectionStatusUpdateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_RTKFeatureTypeVector")]
		public static extern void delete_RTKFeatureTypeVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_RTXDataStreamVector")]
		public static extern void delete_RTXDataStreamVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_RadioChannelProxy")]
		public static extern void delete_RadioChannelProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_RadioChannelVector")]
		public static extern void delete_RadioChannelVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_RadioProtocolTypeVector")]
		public static extern void delete_RadioProtocolTypeVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ReceiverFileInfoProxy")]
		public static extern void delete_ReceiverFileInfoProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_ReceiverFileInfoVector")]
		public static extern void delete_ReceiverFileInfoVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_SatelliteContainerProxy")]
		public static extern void delete_SatelliteContainerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_SatelliteMaskParameterTypeVector")]
		public static extern void delete_SatelliteMaskParameterTypeVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_SatelliteMaskProxy")]
		public static extern void delete_SatelliteMaskProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_SatelliteTypeVector")]
		public static extern void delete_SatelliteTypeVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_SatelliteUpdateProxy")]
		public static extern void delete_SatelliteUpdateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_SessionInfoListProxy")]
		public static extern void delete_SessionInfoListProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_StringVector")]
		public static extern void delete_StringVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_SurveyLogSessionTypeVector")]
		public static extern void delete_SurveyLogSessionTypeVector(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_TiltValuesProxy")]
		public static extern void delete_TiltValuesProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_TiltValuesUpdateProxy")]
		public static extern void delete_TiltValuesUpdateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_XFillRTXStateUpdateProxy")]
		public static extern void delete_XFillRTXStateUpdateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_delete_XFillStateUpdateProxy")]
		public static extern void delete_XFillStateUpdateProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_gc")]
		public static extern void delete_IGeoidUndulationObservationProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_gd")]
		public static extern double IGeoidUndulationObservationProxy_getDeviation(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_AdvancedBaseDataProxy__SWIG_0")]
		public static extern IntPtr new_AdvancedBaseDataProxy__SWIG_0(string arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_AdvancedBaseDataProxy__SWIG_1")]
		public static extern IntPtr new_AdvancedBaseDataProxy__SWIG_1(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_AntennaHeightConfigurationProxy")]
		public static extern IntPtr new_AntennaHeightConfigurationProxy(double arg0, int arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_IDialInStatusListenerProxy")]
		public static extern IntPtr new_IDialInStatusListenerProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_IElectronicBubbleStateListenerProxy")]
		public static extern IntPtr new_IElectronicBubbleStateListenerProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_IInertialNavigationImuDataListenerProxy")]
		public static extern IntPtr new_IInertialNavigationImuDataListenerProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_ILogInfoListenerProxy")]
		public static extern IntPtr new_ILogInfoListenerProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_IMountPointRequestCallbackProxy")]
		public static extern IntPtr new_IMountPointRequestCallbackProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_INmeaOutputListenerProxy")]
		public static extern IntPtr new_INmeaOutputListenerProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_IPositionListenerProxy")]
		public static extern IntPtr new_IPositionListenerProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_IRTCMOnlineTransformationListenerProxy")]
		public static extern IntPtr new_IRTCMOnlineTransformationListenerProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_IRTKConnectionStatusListenerProxy")]
		public static extern IntPtr new_IRTKConnectionStatusListenerProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_ISatelliteUpdateListenerProxy")]
		public static extern IntPtr new_ISatelliteUpdateListenerProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_ITiltValuesListenerProxy")]
		public static extern IntPtr new_ITiltValuesListenerProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_LogSettingsProxy")]
		public static extern IntPtr new_LogSettingsProxy(int arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_PostProcessingBaseInfoProxy")]
		public static extern IntPtr new_PostProcessingBaseInfoProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_SatelliteMaskProxy")]
		public static extern IntPtr new_SatelliteMaskProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_XFillRTXStateUpdateProxy__SWIG_1")]
		public static extern IntPtr new_XFillRTXStateUpdateProxy__SWIG_1(int arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_new_XFillStateUpdateProxy__SWIG_1")]
		public static extern IntPtr new_XFillStateUpdateProxy__SWIG_1(int arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_zb")]
		public static extern void delete_IFileImportProgressListenerProxy(HandleRef arg0);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_zc")]
		public static extern void IFileImportProgressListenerProxy_onFileImportProgressUpdate(HandleRef arg0, HandleRef arg1);

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_zd")]
		public static extern IntPtr new_IFileImportProgressListenerProxy();

		[DllImport("TorvaDor.CSWrapped.GNSS.dll", EntryPoint = "CSharp_ze")]
		public static extern void IFileImportProgressListenerProxy_director_connect(HandleRef arg0, IFileImportProgressListenerProxy.SwigDelegateIFileImportProgressListenerProxy_0 arg1);
	}
}
