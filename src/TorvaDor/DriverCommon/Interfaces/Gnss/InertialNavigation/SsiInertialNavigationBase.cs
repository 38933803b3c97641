using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Gnss.InertialNavigation;
using TorvaDor.Interfaces.Gnss;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.InertialNavigation
{
	/// <summary>
	/// Defines a base class that implements the basic functionality of a SSI compliant Inertial Navigation.
	/// This base class implements the boiler plate functionality common to all derived InertialNavigationBase interfaces.
	/// </summary>
	/// <remarks>This base class implements all functions in the ISsiInertialNavigation
	/// interface by calling the equivalent abstract functions which can be overridden
	/// in a derived class.
	/// <para>To write an interface for a IMU assembly the derived class need only
	/// override the abstract methods defined in this base class to connect the SSI
	/// functionality to a driver.</para></remarks>
	public abstract class SsiInertialNavigationBase : ISsiInertialNavigation
	{
		#region ISsiInertialNavigation Members

		/// <include file='XmlComments.xml' path='SsiInertialNavigation/InterfaceType/*' />
		public TorvaDor.InterfaceType InterfaceType
		{
			// The interface type is fixed here and is not virtual, so every derived driver reports
			// itself as inertial navigation.
			get { return InterfaceTypeGnss.InertialNavigation; }
		}

		#region ASynch methods

		#region IMU mode functions

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginGetImuMode_1/*' />
		public virtual IAsyncResult BeginGetInertialNavigationMode(AsyncCallback callback, object state)
		{
			// The abstract getter is passed as a delegate, so the derived class's override runs
			// inside the helper and not on the caller's thread at this point. Its result or
			// exception is collected by the matching End call.
			return AsyncHelper.BeginMethod(GetInertialNavigationMode, callback, state);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginGetImuMode_2/*' />
		public virtual IAsyncResult BeginGetInertialNavigationMode(AsyncCallback callback)
		{
			// This overload passes a null state and then calls the virtual three-argument
			// overload, so a derived class that overrides only that overload changes both. The
			// same pattern is used by every two-argument Begin method below.
			return BeginGetInertialNavigationMode(callback, null);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/EndGetImuMode/*' />
		public virtual InertialNavigationMode EndGetInertialNavigationMode(IAsyncResult asyncResult)
		{
			// The type argument must match what the getter returns, because the helper hands back
			// the stored result as this type. Errors raised by the derived getter come out here
			// and not in the Begin call.
			return AsyncHelper.EndMethod<InertialNavigationMode>(asyncResult);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/ListSupportedImuModes/*' />
		public abstract IEnumerable<InertialNavigationMode> ListSupportedInertialNavigationModes();

		/// <include file='XmlComments.xml' path='SsiImuControl/IsSupported/*' />
		public virtual bool IsSupported(InertialNavigationMode mode)
		{
			// Support is decided only by membership in the list the derived class returns, so a
			// mode missing from that list reports as unsupported even if the driver could handle
			// it. Each call asks the derived class for the list again, and an empty list makes
			// every mode unsupported.
			return ListSupportedInertialNavigationModes().Contains(mode);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginSetImuMode_1/*' />
		public virtual IAsyncResult BeginSetInertialNavigationMode(InertialNavigationMode mode, AsyncCallback callback, object state)
		{
			// The mode is captured when Begin is called and passed unchanged to the derived
			// setter. Checking it against the supported list is left to that setter.
			return AsyncHelper.BeginMethod(SetInertialNavigationMode, mode, callback, state);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginSetImuMode_2/*' />
		public virtual IAsyncResult BeginSetInertialNavigationMode(InertialNavigationMode mode, AsyncCallback callback)
		{
			return BeginSetInertialNavigationMode(mode, callback, null);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/EndSetImuMode/*' />
		public virtual void EndSetInertialNavigationMode(IAsyncResult asyncResult)
		{
			// This is the non-generic End, as the setter returns nothing. It is still needed to
			// observe completion and any failure of the set.
			AsyncHelper.EndMethod(asyncResult);
		}

		#endregion

		#region CalibrationAge functions

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginGetCalibrationAgeInformation_1/*' />
		public virtual IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback, object state)
		{
			return AsyncHelper.BeginMethod(GetCalibrationAgeInformation, asyncCallback, state);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginGetCalibrationAgeInformation_2/*' />
		public virtual IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback asyncCallback)
		{
			return BeginGetCalibrationAgeInformation(asyncCallback, null);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/EndGetCalibrationAgeInformation/*' />
		public virtual CalibrationAgeInformation EndGetCalibrationAgeInformation(IAsyncResult asyncResult)
		{
			return AsyncHelper.EndMethod<CalibrationAgeInformation>(asyncResult);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginSetCalibrationAgeLimit_1/*' />
		public virtual IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback, object state)
		{
			// The limit goes to the derived setter as given. No range check is made here, so zero
			// or negative values reach the driver unchanged.
			return AsyncHelper.BeginMethod(SetCalibrationAgeLimit, calibrationAgeLimit, callback, state);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginSetCalibrationAgeLimit_2/*' />
		public virtual IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback)
		{
			return BeginSetCalibrationAgeLimit(calibrationAgeLimit, callback, null);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/EndSetCalibrationAgeLimit/*' />
		public virtual void EndSetCalibrationAgeLimit(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		#endregion

		#region IMU value functions

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginGetImuData_1/*' />
		public virtual IAsyncResult BeginGetImuData(AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod(GetImuData, callback, state);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginGetImuData_2/*' />
		public virtual IAsyncResult BeginGetImuData(AsyncCallback callback)
		{
			return BeginGetImuData(callback, null);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/EndGetImuData/*' />
		public virtual ImuData EndGetImuData(IAsyncResult asyncResult)
		{
			return AsyncHelper.EndMethod<ImuData>(asyncResult);
		}

		#endregion

		#region StreamingState

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginStartStreamingImuData_1/*' />
		public virtual IAsyncResult BeginStartStreamingImuData(AsyncCallback callback, object state)
		{
			// Starting the stream goes through the same helper as the single reads, so
			// EndStartStreamingImuData reports only that the start request finished. Data that
			// arrives later is expected to come through ImuDataChanged.
			return AsyncHelper.BeginMethod(StartStreamingImuData, callback, state);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginStartStreamingImuData_2/*' />
		public virtual IAsyncResult BeginStartStreamingImuData(AsyncCallback callback)
		{
			return BeginStartStreamingImuData(callback, null);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/EndStartStreamingImuData/*' />
		public virtual void EndStartStreamingImuData(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginStopStreamingImuData_1/*' />
		public virtual IAsyncResult BeginStopStreamingImuData(AsyncCallback callback, object state)
		{
			// Stopping mirrors starting. Nothing in this base class changes StreamingState or
			// raises StreamingStateChanged, so a derived class has to do both.
			return AsyncHelper.BeginMethod(StopStreamingImuData, callback, state);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/BeginStopStreamingImuData_2/*' />
		public virtual IAsyncResult BeginStopStreamingImuData(AsyncCallback asyncCallback)
		{
			return BeginStopStreamingImuData(asyncCallback, null);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/EndStopStreamingImuData/*' />
		public virtual void EndStopStreamingImuData(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <include file='XmlComments.xml' path='SsiImuControl/StreamingStateChanged/*' />
		public virtual event EventHandler<TorvaDor.Interfaces.StreamingStateChangedEventArgs> StreamingStateChanged;

		/// <include file='XmlComments.xml' path='SsiImuControl/StreamingState/*' />
		public virtual TorvaDor.Interfaces.StreamingState StreamingState { get; }

		#endregion

		#region IMU Status

		/// <include file='XmlComments.xml' path='SsiImuControl/ImuStateChanged/*' />
		public virtual event EventHandler<ImuStateChangedEventArgs> ImuStateChanged;

		/// <include file='XmlComments.xml' path='SsiImuControl/ImuDataChanged/*' />
		public virtual event EventHandler<ImuDataChangedEventArgs> ImuDataChanged;

		/// <include file='XmlComments.xml' path='SsiImuControl/ImuState/*' />
		public virtual MotionSensorState ImuState { get; }

		#endregion

		#endregion

		#region methods to be implemented in derived classes

		#region IMU Mode functions

		/// <include file='XmlComments.xml' path='SsiImuControl/GetImuMode/*' />
		public abstract InertialNavigationMode GetInertialNavigationMode();

		/// <include file='XmlComments.xml' path='SsiImuControl/SetImuMode/*' />
		public abstract void SetInertialNavigationMode(InertialNavigationMode mode);

		#endregion

		#region Imu CalibrationAge functions

		/// <include file='XmlComments.xml' path='SsiImuControl/GetCalibrationAgeInformation/*' />
		public abstract CalibrationAgeInformation GetCalibrationAgeInformation();

		/// <include file='XmlComments.xml' path='SsiImuControl/SetCalibrationAgeLimit/*' />
		public abstract void SetCalibrationAgeLimit(int calibrationAgeLimit);

		#endregion

		#region IMU value functions

		/// <include file='XmlComments.xml' path='SsiImuControl/GetImuData/*' />
		public abstract ImuData GetImuData();

		#endregion

		#region IMU streaming

		/// <include file='XmlComments.xml' path='SsiImuControl/StartStreamingImuData/*' />
		public abstract void StartStreamingImuData();

		/// <include file='XmlComments.xml' path='SsiImuControl/StopStreamingImuData/*' />
		public abstract void StopStreamingImuData();

		#endregion

		#endregion

		#endregion
	}
}
