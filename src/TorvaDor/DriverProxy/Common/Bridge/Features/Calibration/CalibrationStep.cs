/*
 * Base wrapper for an ICalibrationStepProxy that forwards Cancel, Confirm and Reset to the proxy.
 * State and Type are read from the proxy on each access. Handlers added to StateChanged go through
 * a ListenerBridgeContainer of CalibrationStateListenerBridge. The container is given AddListeners
 * and RemoveListeners as callbacks, and these attach or detach a bridge's progress and state
 * listeners together. The nested map converts between step types and proxy step types.
 */
using System;
using System.Collections.Generic;
using Adapters;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverCommon;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.Calibration
{
	public class CalibrationStep: ICalibrationStep, IProxyObjectHolder<ICalibrationStepProxy>  
	{
		private readonly ListenerBridgeContainer<CalibrationStateChangedEventArgs, CalibrationStateListenerBridge> _stateChangedListeners;

		/// <summary>
		/// Constructor for generated subtypes.
		/// </summary>
		protected CalibrationStep(ProxySensor proxySensor, ICalibrationStepProxy proxyObject) 
		{
			this.ProxyObject = proxyObject;
			_stateChangedListeners = new ListenerBridgeContainer<CalibrationStateChangedEventArgs, CalibrationStateListenerBridge>(proxySensor, AddListeners, RemoveListeners);
		}

		public event EventHandler<CalibrationStateChangedEventArgs> StateChanged
		{
			add {_stateChangedListeners.Add(value);}
			remove {_stateChangedListeners.Remove(value);}
		}

		public virtual void Cancel()
		{
			this.ProxyObject.cancel();
		}

		public virtual void Confirm()
		{
			this.ProxyObject.confirm();
		}

		public virtual void Reset()
		{
			this.ProxyObject.reset();
		}

		public virtual CalibrationState State
		{
			// This is not cached: every read asks the proxy and maps the value through the shared
			// calibration state table.
			get
			{
				return SsiCalibration.CalibrationStateMap.Map.MapValueToKey(this.ProxyObject.getState());
			}
		}

		public CalibrationStepType Type
		{
			get
			{
				return StepTypeMap.Map.MapValueToKey(this.ProxyObject.getType());
			}
		}

		#region IProxyObjectHolder Members
		private ICalibrationStepProxy _proxyObject;
		public ICalibrationStepProxy ProxyObject { get { return _proxyObject;} private set { _proxyObject = value;} }
	
		/// <summary>
		/// Left empty because this wrapper caches nothing. State and Type already query the proxy
		/// on every read.
		/// </summary>
		public void UpdateFromProxy()
		{
		}
		#endregion

		/// <summary>
		/// Each bridge registers two proxy listeners. RemoveListeners detaches the same pair, so
		/// both must be the instances held by the bridge.
		/// </summary>
		private void AddListeners(CalibrationStateListenerBridge listener)
		{
			ProxyObject.addCalibrationProgressListener(listener.ProgressListener);
			ProxyObject.addCalibrationStateChangedListener(listener.StateChangedListener);
		}

		private void RemoveListeners(CalibrationStateListenerBridge listener)
		{
			ProxyObject.removeCalibrationProgressListener(listener.ProgressListener);
			ProxyObject.removeCalibrationStateChangedListener(listener.StateChangedListener);
		}

		private class StepTypeMap : MappingTable<StepTypeMap, CalibrationStepType, CalibrationStepTypeProxy>
		{
			protected override void Fill()
			{
				Add(CalibrationStepType.Automatic, CalibrationStepTypeProxy.CST_Automatic);
				Add(CalibrationStepType.Manual, CalibrationStepTypeProxy.CST_Manual);
				Add(CalibrationStepType.Result, CalibrationStepTypeProxy.CST_Result);
			}
		}
	}
}
