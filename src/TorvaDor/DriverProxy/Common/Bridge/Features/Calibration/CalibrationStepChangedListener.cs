/*
 * Receives step-changed callbacks from the proxy and forwards each new step, wrapped by a
 * StepMapper, to the event invoke queue.
 */
using System;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.Calibration
{
	public class CalibrationStepChangedListener : ICalibrationStepChangedListenerProxy, IListenerBridge<CalibrationStepChangedEventArgs>
	{
		private StepMapper _stepMapper;

		public IEventInvokeQueue<CalibrationStepChangedEventArgs> EventInvokeQueue { get; set; }
		public EventHandler<CalibrationStepChangedEventArgs> EventHandler { get; set; }

		public CalibrationStepChangedListener()
		{
		}

		public void SetStepMapper(StepMapper stepMapper)
		{
			_stepMapper = stepMapper;
		}

		/// <summary>
		/// Both SetStepMapper and EventInvokeQueue must be set before the proxy calls this, since
		/// both are used without a null check. This calls InvokeEvent instead of Enqueue.
		/// </summary>
		public override void calibrationStepChanged(CalibrationStepChangedEventProxy arg0)
		{
			EventInvokeQueue.InvokeEvent(new CalibrationStepChangedEventArgs(_stepMapper.MapStep(arg0.getStep())));
		}
	}
}
