using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TorvaDor.DriverCommon.Core;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
	/// <summary>
	/// A totalstation driver that does not support measurement can implement this class optimized for current .NET Frameworks.
	/// </summary>
	public abstract class SsiMeasurementBase : ISsiMeasurement
	{
		/// <summary>
		/// Starts as NotMeasuring; only the protected setter changes it, and each change raises
		/// MeasurementStateChanged.
		/// </summary>
		private MeasurementState _measurementState = MeasurementState.NotMeasuring;
		private EventHandler<MeasurementStateChangedEventArgs> _measurementStateChanged;

		/// <summary>
		///     Lists the supported measurement types.
		/// </summary>
		public abstract IEnumerable<MeasurementType> ListSupportedMeasurementTypes();

		/// <summary>
		///     Lists the supported measurement parameter types based on the measurement type.
		/// </summary>
		public abstract IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType);

		/// <summary>
		///     Creates a measurement parameter instance based on it's type.
		/// </summary>
		public abstract IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType);

		/// <summary>
		///     Performs the measurement asynchronously built in the specified measurment settings container.
		/// </summary>
		/// <param name="measurementSettings">The measurement settings cantainer that contains all the parameters for the measurement.</param>
		/// <returns>Returns a IObsevationContainer which contains all the observations of requested measurument type.</returns>
		/// <exception cref="InterfaceException">Throws an InterfaceException if something went wrong during the measurement process.</exception>
		public abstract IObservationContainer Measure(MeasurementSettings measurementSettings);
		/// <summary>
		/// Has no async wrapper of its own here; BeginCancelMeasure runs it through AsyncHelper, so
		/// it may execute on another thread than Measure.
		/// </summary>
		public abstract void CancelMeasure();

		/// <summary>
		/// Occurs when measurement state has been changed.
		/// </summary>
		public virtual event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged
		{
			// Lock-free subscribe: builds a new combined delegate from a snapshot and publishes it
			// only if the field still holds that snapshot, otherwise retries with the value
			// another thread stored. This keeps concurrent adds from losing one another.
			add
			{
				EventHandler<MeasurementStateChangedEventArgs> snapshot;
				var current = _measurementStateChanged;
				do
				{
					snapshot = current;
					// Delegate.Combine returns a new delegate and leaves the snapshot untouched,
					// so a failed exchange loses nothing and the loop can retry.
					var updated = (EventHandler<MeasurementStateChangedEventArgs>)Delegate.Combine(snapshot, value);
					current = Interlocked.CompareExchange(ref _measurementStateChanged, updated, snapshot);
				}
				while (current != snapshot);
			}
			// Same compare-and-swap retry as add. Removing a handler that was never added leaves
			// the list unchanged, and removing the last one sets the field to null.
			remove
			{
				EventHandler<MeasurementStateChangedEventArgs> snapshot;
				var current = _measurementStateChanged;
				do
				{
					snapshot = current;
					var updated = (EventHandler<MeasurementStateChangedEventArgs>)Delegate.Remove(snapshot, value);
					current = Interlocked.CompareExchange(ref _measurementStateChanged, updated, snapshot);
				}
				while (current != snapshot);
			}
		}

		/// <summary>
		///     Gets/sets the state of measurement.
		/// </summary>
		public virtual MeasurementState MeasurementState
		{
			get
			{
				return _measurementState;
			}

			// Raises the event on every set, even when the value equals the current state, and
			// runs the handlers synchronously on the caller's thread, so a derived driver pays for
			// the subscribers' work.
			protected set
			{
				_measurementState = value;
				RaiseMeasurementStateChanged(this, new MeasurementStateChangedEventArgs(value));
			}
		}

		/// <summary>
		/// Reads the field once into a local so a concurrent unsubscribe between the null check and
		/// the call cannot leave it invoking null.
		/// </summary>
		private void RaiseMeasurementStateChanged(object sender, MeasurementStateChangedEventArgs e)
		{
			var eventHandler = _measurementStateChanged;
			if (eventHandler != null)
			{
				eventHandler(sender, e);
			}
		}

		/// <summary>
		/// Begins an asynchronous operation to perform a measurement.
		/// </summary>
		/// <param name="measurementSettings">The measurement settings cantainer that contains all the parameters for the measurement.</param>
		/// <param name="callback">An optional asynchronous callback, to be called when the check is complete.</param>
		/// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
		/// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</returns>
		public virtual IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback, object state)
		{
			// Measure is passed as a method group; it runs later under AsyncHelper, and its
			// InterfaceException comes back to the caller of EndMeasure.
			return AsyncHelper.BeginMethod(Measure, measurementSettings, callback, state);
		}

		/// <summary>
		/// Begins an asynchronous operation to perform a measurement.
		/// </summary>
		/// <param name="measurementSettings">The measurement settings cantainer that contains all the parameters for the measurement.</param>
		/// <param name="callback">An optional asynchronous callback, to be called when the check is complete.</param>
		/// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</returns>
		public virtual IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback)
		{
			return BeginMeasure(measurementSettings, callback, null);
		}

		/// <summary>
		/// Returns an observation container. The observation container typically contains a <see cref="TorvaDor.Interfaces.TotalStation.Observations.IZaDoubleZaTypeObservation"/>.
		/// </summary>
		/// <param name="asyncResult">An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</param>
		/// <returns>Returns the indication if the check was successful.</returns>
		/// <exception cref="InterfaceException">Throws an <see cref="InterfaceException" /> when the asynchronous operation fails. Refer to the InnerException property for the actual error that occurred.</exception>
		/// <remarks>The <see cref="EndMeasure(IAsyncResult)"/> method waits for the pending asynchronous operation to complete before it returns,
		/// even if the operation was started using the <see cref="BeginMeasure(MeasurementSettings, AsyncCallback, object)"/> overload that provides a callback method to be invoked when the operation is complete.
		/// <para>
		/// When your application calls <see cref="EndMeasure(IAsyncResult)"/>, the system will use the <see cref="AsyncCallback"/> class to wait for the asynchronous
		/// operation to complete if it has not already done so. The <see cref="EndMeasure(IAsyncResult)"/> method then retrieves the return value of the asynchronous method.
		/// </para>
		/// </remarks>
		public virtual IObservationContainer EndMeasure(IAsyncResult asyncResult)
		{
			// Blocks until the pending measurement finishes and returns the container produced by
			// Measure.
			return AsyncHelper.EndMethod<IObservationContainer>(asyncResult);
		}

		/// <summary>
		/// Begins an asynchronous operation to cancel the measurement.
		/// </summary>
		/// <param name="callback">An optional asynchronous callback, to be called when the cancelling is complete.</param>
		/// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
		/// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</returns>
		public virtual IAsyncResult BeginCancelMeasure(AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod(CancelMeasure, callback, state);
		}

		/// <summary>
		/// Begins an asynchronous operation to cancel the measurement.
		/// </summary>
		/// <param name="callback">An optional asynchronous callback, to be called when the cancelling is complete.</param>
		/// <returns>An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</returns>
		public virtual IAsyncResult BeginCancelMeasure(AsyncCallback callback)
		{
			return BeginCancelMeasure(callback, null);
		}

		/// <summary>
		/// Cancel the asynchronous operation.
		/// </summary>
		/// <param name="asyncResult">An <see cref="System.IAsyncResult"/> that represents the asynchronous operation, which could still be pending.</param>
		/// <exception cref="InterfaceException">Throws an <see cref="InterfaceException" /> when the asynchronous operation fails. Refer to the InnerException property for the actual error that occurred.</exception>
		/// <remarks>The <see cref="EndCancelMeasure(IAsyncResult)"/> method waits for the pending asynchronous operation to complete before it returns,
		/// even if the operation was started using the <see cref="BeginCancelMeasure(AsyncCallback, object)"/> overload that provides a callback method to be invoked when the operation is complete.
		/// <para>
		/// When your application calls <see cref="EndCancelMeasure(IAsyncResult)"/>, the system will use the <see cref="AsyncCallback"/> class to wait for the asynchronous
		/// operation to complete if it has not already done so. The <see cref="EndCancelMeasure(IAsyncResult)"/> method then retrieves the return value of the asynchronous method.
		/// </para>
		/// </remarks>
		public virtual void EndCancelMeasure(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		/// <summary>
		/// Returns if the specified <see cref="MeasurementType"/> is supported by this instrument. Returns true if the specified <see cref="MeasurementType"/> is supported.
		/// </summary>
		/// <param name="measurementType">The <see cref="MeasurementType"/>.</param>
		/// <returns>Returns true if the specified <see cref="MeasurementType"/> is supported by this instrument.</returns>
		/// <exception cref="InterfaceException">Throws an InterfaceException if something went wrong during the measurement process.</exception>
		public virtual bool IsSupported(MeasurementType measurementType)
		{
			// Enumerates the derived class's list on every call; an empty list means every type
			// reports unsupported.
			return ListSupportedMeasurementTypes().Contains(measurementType);
		}

		/// <summary>
		/// Returns if the specified <see cref="MeasurementType"/> is supported by this instrument. Returns true if the specified <see cref="MeasurementType"/> is supported.
		/// </summary>
		/// <param name="measurementType">The <see cref="MeasurementType"/>.</param>
		/// <param name="measurementParameterType">The <see cref="MeasurementParameterType"/> which belongs to the specified Measurment Type.</param>
		/// <returns>Returns true if the specified <see cref="MeasurementType"/> is supported by this instrument.</returns>
		/// <exception cref="InterfaceException">Throws an InterfaceException if something went wrong during the measurement process.</exception>
		public virtual bool IsSupported(MeasurementType measurementType, MeasurementParameterType measurementParameterType)
		{
			// Unsupported parameter types and measurement types both just yield false; any
			// exception from the derived list method propagates.
			return ListSupportedMeasurementParameterTypes(measurementType).Contains(measurementParameterType);
		}

		/// <summary>
		/// Gets the interface type. The driver must return the Interface type it implements.
		/// </summary>
		public virtual InterfaceType InterfaceType
		{
			get
			{
				return InterfaceTypeTotalStation.Measurement;
			}
		}
	}
}
