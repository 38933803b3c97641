/*
 * Exposes a sensor's SSI calibration features through driver proxies. Construction requires a
 * connected sensor. The calibration list is built once from the proxy's supported entries, with
 * each entry mapped by type to a tilt, magnetometer or alignment container, and then cached. The
 * active calibration type is read from the proxy on each access. Change notifications arrive
 * through a nested listener that maps the type and enqueues the event, wired in by a listener
 * bridge container.
 */
using System;
using System.Collections.Generic;
using Adapters;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.Calibration
{
    public class SsiCalibration : SsiCalibrationBase
    {
        private readonly ProxySensor _proxySensor;
        private readonly ISsiCalibrationProxy _ssiCalibrationProxy;
        /// <summary>
        /// Cached calibration list, filled on the first read of Calibrations and never rebuilt.
        /// </summary>
        private IEnumerable<CalibrationContainer> _calibrations;
        private readonly ListenerBridgeContainer<CalibrationTypeEventArgs, ActiveCalibrationTypeListener> _listenerBridgeContainer;

        public SsiCalibration(ProxySensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            _proxySensor = proxySensor;
            // Checked before any proxy is obtained, so a disconnected sensor never yields an
            // instance.
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            _ssiCalibrationProxy = ISsiCalibrationProxy.getSsiCalibration(interfaceProxy);
            _listenerBridgeContainer = new ListenerBridgeContainer<CalibrationTypeEventArgs, ActiveCalibrationTypeListener>(
                proxySensor,
                _ssiCalibrationProxy.addActiveCalibrationChangeListener,
                _ssiCalibrationProxy.removeActiveCalibrationChangeListener
            );
        }

        public override CalibrationType ActiveCalibrationType
        {
            // Queried from the proxy on every read, not cached; unknown proxy values come back as
            // None.
            get { return MapCalibrationType(_ssiCalibrationProxy.getActiveCalibrationType()); }

            set
            {
            }
        }

        public override event EventHandler<CalibrationTypeEventArgs> ActiveCalibrationTypeChanged
        {
            add { _listenerBridgeContainer.Add(value); }
            remove { _listenerBridgeContainer.Remove(value); }
        }

        protected override IEnumerable<CalibrationContainer> Calibrations
        {
            get
            {
                // The connection check runs on every access, even when the cached list already
                // exists.
                if (_proxySensor.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }

                if (_calibrations != null)
                {
                    return _calibrations;
                }

                var calibrationList = new List<CalibrationContainer>();
                foreach (var calibrationProxy in _ssiCalibrationProxy.listSupportedCalibrations())
                {
                    // Entries that map to null, such as CT_None or an unrecognized type, are left
                    // out, so the list can be shorter than the proxy's.
                    CalibrationContainer calibration = MapCalibration(calibrationProxy);
                    if (calibration != null)
                    {
                        calibrationList.Add(calibration);
                    }
                }

                _calibrations = calibrationList;

                return _calibrations;
            }
        }

        /// <summary>
        /// Chooses the container by proxy type and converts the generic proxy to the matching
        /// specific proxy. It returns null for CT_None and for any other type. Because it is
        /// virtual, it can be overridden.
        /// </summary>
        protected virtual CalibrationContainer MapCalibration(ICalibrationContainerProxy calibrationContainerProxy)
        {
            CalibrationTypeProxy calibrationType = calibrationContainerProxy.getType();
            if (calibrationType == CalibrationTypeProxy.CT_TiltSensorCalibration)
            {
                return new TiltSensorCalibrationContainer(_proxySensor, ITiltCalibrationProxy.getTiltCalibration(calibrationContainerProxy));
            }
            if (calibrationType == CalibrationTypeProxy.CT_MagnetometerCalibration)
            {
                return new ProxyMagnetometerCalibration(_proxySensor, IMagnetometerCalibrationProxy.getMagnetometerCalibration(calibrationContainerProxy));
            }
            if (calibrationType == CalibrationTypeProxy.CT_MagnetometerAllignment)
            {
                return new ProxyMagnetometerAlignment(_proxySensor, IMagnetometerAlignmentProxy.getMagnetometerAlignment(calibrationContainerProxy));
            }
            if (calibrationType == CalibrationTypeProxy.CT_None)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Translates proxy types one for one; anything not listed, including CT_None, becomes
        /// None.
        /// </summary>
        protected virtual CalibrationType MapCalibrationType(CalibrationTypeProxy calibrationTypeProxy)
        {
            switch (calibrationTypeProxy)
            {
                case CalibrationTypeProxy.CT_TiltSensorCalibration:
                    return CalibrationType.TiltSensorCalibration;
                case CalibrationTypeProxy.CT_MagnetometerCalibration:
                    return CalibrationType.MagnetometerCalibration;
                case CalibrationTypeProxy.CT_MagnetometerAllignment:
                    return CalibrationType.MagnetometerAlignment;
                case CalibrationTypeProxy.CT_None:
                    return CalibrationType.None;
                default:
                    return CalibrationType.None;
            }
        }

        private class ActiveCalibrationTypeListener : IActiveCalibrationChangedListenerProxy, IListenerBridge<CalibrationTypeEventArgs>
        {
            public override void activeCalibrationTypeChanged(CalibrationTypeEventProxy eventProxy)
            {
                // The sensor's Calibration interface must be an SsiCalibration, or the cast
                // throws. Its MapCalibrationType is used, so overrides apply. The event is
                // enqueued rather than raised here, and EventInvokeQueue must be set before the
                // first callback.
                var calibrationType = ((SsiCalibration)EventInvokeQueue.Sensor.GetInterface<ISsiCalibration>(InterfaceType.Calibration)).MapCalibrationType(eventProxy.getCalibrationType());
                EventInvokeQueue.Enqueue(new CalibrationTypeEventArgs(calibrationType));
            }

            #region Implementation of IListenerBridge<CalibrationTypeEventArgs>

            public IEventInvokeQueue<CalibrationTypeEventArgs> EventInvokeQueue { get; set; }
            public EventHandler<CalibrationTypeEventArgs> EventHandler { get; set; }

            #endregion
        }

        /// <summary>
        /// Pairs each of the six calibration states with its proxy counterpart for use through
        /// MappingTable.
        /// </summary>
        internal class CalibrationStateMap : MappingTable<CalibrationStateMap, CalibrationState, CalibrationStateProxy>
        {
            protected override void Fill()
            {
                Add(CalibrationState.Canceled, CalibrationStateProxy.CS_Canceled);
                Add(CalibrationState.Prepare, CalibrationStateProxy.CS_Prepare);
                Add(CalibrationState.WaitForConfirm, CalibrationStateProxy.CS_WaitForConfirm);
                Add(CalibrationState.Running, CalibrationStateProxy.CS_Running);
                Add(CalibrationState.Complete, CalibrationStateProxy.CS_Complete);
                Add(CalibrationState.Idle, CalibrationStateProxy.CS_Idle);
            }
        }
    }
}
