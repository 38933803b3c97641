/*
 * Abstract base for an RTK survey interface. Subclasses supply the supported-type lists, the
 * factories for link parameters, correction sources and features, and the synchronous start,
 * cancel, end and disconnect operations. The base derives the IsSupported checks from those lists
 * and wraps each synchronous operation in a Begin/End pair through AsyncHelper. It also holds the
 * survey and XFill states, whose protected setters raise the change events, and routes
 * connection-progress callbacks to the correction data source in the current SurveySettings when
 * that source has a matching runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public abstract class SsiRtkBase : ISsiRtkSurvey, TorvaDor.ISsiInterface
    {
        public abstract SurveySettings SurveySettings { get; }

        public abstract IEnumerable<LinkParameterType> ListSupportedLinkParameterTypes();
        public abstract IEnumerable<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType);
        public abstract IEnumerable<RtkFeatureType> ListSupportedRtkFeatureTypes(CorrectionDataSourceType correctionDataSourceType);

        public abstract ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType);
        public abstract ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType);
        public abstract IRtkFeature CreateRtkFeature(RtkFeatureType rtkFeatureType);
        public abstract bool IsDatumTransformationSupported();
        public abstract IDatumTransformationTimeDependent CreateDatumTransformation(bool useLocalSettings);
        public abstract bool IsVerticalAdjustmentSupported();
        public abstract IVerticalAdjustment CreateVerticalAdjustment(bool useLocalSettings);

        public abstract void StartSurvey(SurveySettings settings);
        public abstract void CancelStartSurvey();
        public abstract void EndSurvey();
        public abstract void DisconnectCorrectionSource(LinkParameterType linkParameterType);

        public virtual event EventHandler<SurveyStateChangedEventArgs> SurveyStateChanged;
        public virtual event EventHandler<ReferenceStationUpdateEventArgs> ReferenceStationUpdated;
        public virtual event EventHandler<XFillStateChangedEventArgs> XFillStateChanged;
        public virtual event EventHandler<XFillRTXStateChangedEventArgs> XFillRTXStateChanged;
        public virtual event EventHandler<DatumRtcmParametersEventArgs> DatumRTCMParametersUpdate;
        public virtual event EventHandler<DatumRtcmGridResidualsEventArgs> DatumRTCMGridResidualsUpdate;
        public virtual event EventHandler<CorrectionDataReceivedEventArgs> DataReceived;

        /// <summary>
        /// Reads as Undefined until a subclass first assigns SurveyState.
        /// </summary>
        private SurveyState surveyState = SurveyState.Undefined;
        public virtual SurveyState SurveyState
        {
            get
            {
                return surveyState;
            }
            // Raises SurveyStateChanged on every assignment, even when the new value equals the
            // current one, unlike the XFill setters below.
            protected set
            {
                surveyState = value;
                this.OnSurveyStateChanged(this, new SurveyStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Starts at the enum's default value until a subclass assigns XFillState.
        /// </summary>
        private XFillState xFillState;
        public virtual XFillState XFillState
        {
            get
            {
                return xFillState;
            }
            protected set
            {
                // Only a changed value is stored and announced, so assigning the current value
                // again raises nothing.
                if (this.xFillState != value)
                {
                    this.xFillState = value;
                    // With no subscribers the new state is still stored; only the notification is
                    // skipped.
                    if (this.XFillStateChanged != null)
                    {
                        this.XFillStateChanged(this, new XFillStateChangedEventArgs(value));
                    }
                }
            }
        }

        private XFillRTXState xFillRtxState;
        public virtual XFillRTXState XFillRTXState
        {
            get
            {
                return this.xFillRtxState;
            }
            protected set
            {
                // Same change-only rule as XFillState: repeated assignments of one value raise
                // XFillRTXStateChanged once.
                if (this.xFillRtxState != value)
                {
                    this.xFillRtxState = value;
                    if (this.XFillRTXStateChanged != null)
                    {
                        this.XFillRTXStateChanged(this, new XFillRTXStateChangedEventArgs(value));
                    }
                }
            }
        }

        /// <summary>
        /// Enumerates the subclass's list on every call with LINQ Contains, so the answer reflects
        /// whatever that list returns at the time.
        /// </summary>
        public virtual bool IsSupported(LinkParameterType type)
        {
            return ListSupportedLinkParameterTypes().Contains(type);
        }

        /// <summary>
        /// The answer depends on the link type, so a correction source type listed under one link
        /// type can still be reported unsupported under another.
        /// </summary>
        public virtual bool IsSupported(LinkParameterType linkParameterType, CorrectionDataSourceType correctionDataSourceType)
        {
            return ListSupportedCorrectionDataSourceTypes(linkParameterType).Contains(correctionDataSourceType);
        }

        /// <summary>
        /// Checks the feature against the list the subclass returns for this particular correction
        /// source type.
        /// </summary>
        public virtual bool IsSupported(CorrectionDataSourceType correctionDataSourceType, RtkFeatureType rtkFeatureType)
        {
            return ListSupportedRtkFeatureTypes(correctionDataSourceType).Contains(rtkFeatureType);
        }

        /// <summary>
        /// Always builds an ITRF transformation with fixed frames: source ITRF at epoch 2000.0,
        /// target Unknown at epoch 1989.0, on the Eurasian plate. useLocalSettings is not read
        /// here, so the result depends only on the factory.
        /// </summary>
        protected IDatumTransformationTimeDependent CreateDatumTransformationInternal(bool useLocalSettings, TorvaDor.DriverCommon.Core.ITransformationFactory transformationFactory)
        {
            return new ItrfDatumTransformation(transformationFactory)
            {
                SourceFrame = new ReferenceFrameDefinition() { ReferenceFrame = ReferenceFrame.Itrf, ReferenceFrameEpoch = ReferenceFrameEpoch.Epoch_2000_0 },
                TargetFrame = new ReferenceFrameDefinition() { ReferenceFrame = ReferenceFrame.Unknown, ReferenceFrameEpoch = ReferenceFrameEpoch.Epoch_1989_0 },
                TectonicPlate = TectonicPlate.TPEurasia
            };
        }

        /// <summary>
        /// The flag is passed by reference but not consulted; every call returns a new
        /// VerticalAdjustment from the Internal namespace built on the given factory.
        /// </summary>
        protected VerticalAdjustmentBase CreateVerticalAdjustmentInternal([In] ref bool useLocalSettings, TorvaDor.DriverCommon.Core.ITransformationFactory transformationFactory)
        {
            return new Internal.VerticalAdjustment(transformationFactory);
        }

        /// <summary>
        /// Runs StartSurvey through AsyncHelper.BeginMethod. Pass the returned IAsyncResult to
        /// EndStartSurvey to complete the call.
        /// </summary>
        public virtual IAsyncResult BeginStartSurvey(SurveySettings surveySettings, AsyncCallback asyncCallback, Object state)
        {
            return AsyncHelper.BeginMethod(StartSurvey, surveySettings, asyncCallback, state);
        }

        /// <summary>
        /// Convenience overload that passes a null state object.
        /// </summary>
        public virtual IAsyncResult BeginStartSurvey(SurveySettings surveySettings, AsyncCallback asyncCallback)
        {
            return BeginStartSurvey(surveySettings, asyncCallback, null);
        }

        /// <summary>
        /// Completes a BeginStartSurvey call by handing its IAsyncResult to AsyncHelper.EndMethod.
        /// </summary>
        public virtual void EndStartSurvey(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Runs CancelStartSurvey through AsyncHelper. Pair it with EndCancelStartSurvey, passing
        /// back the returned IAsyncResult.
        /// </summary>
        public virtual IAsyncResult BeginCancelStartSurvey(AsyncCallback asyncCallback, Object state)
        {
            return AsyncHelper.BeginMethod(CancelStartSurvey, asyncCallback, state);
        }

        public virtual IAsyncResult BeginCancelStartSurvey(AsyncCallback asyncCallback)
        {
            return BeginCancelStartSurvey(asyncCallback, null);
        }

        public virtual void EndCancelStartSurvey(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Runs EndSurvey through AsyncHelper. Complete it with EndEndSurvey, not EndSurvey, which
        /// is the synchronous operation itself.
        /// </summary>
        public virtual IAsyncResult BeginEndSurvey(AsyncCallback asyncCallback, Object state)
        {
            return AsyncHelper.BeginMethod(EndSurvey, asyncCallback, state);
        }

        public virtual IAsyncResult BeginEndSurvey(AsyncCallback asyncCallback)
        {
            return BeginEndSurvey(asyncCallback, null);
        }

        public virtual void EndEndSurvey(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Runs DisconnectCorrectionSource for the given link type through AsyncHelper. Pair it
        /// with EndDisconnectCorrectionSource.
        /// </summary>
        public virtual IAsyncResult BeginDisconnectCorrectionSource(LinkParameterType linkParameterType, AsyncCallback asyncCallback, Object state)
        {
            return AsyncHelper.BeginMethod(DisconnectCorrectionSource, linkParameterType, asyncCallback, state);
        }

        public virtual IAsyncResult BeginDisconnectCorrectionSource(LinkParameterType linkParameterType, AsyncCallback asyncCallback)
        {
            return BeginDisconnectCorrectionSource(linkParameterType, asyncCallback, null);
        }

        public virtual void EndDisconnectCorrectionSource(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Called only from the SurveyState setter. The handler is copied to a local first so that
        /// an unsubscribe between the null check and the call cannot lead to a null invocation.
        /// </summary>
        private void OnSurveyStateChanged(object sender, SurveyStateChangedEventArgs e)
        {
            EventHandler<SurveyStateChangedEventArgs> eventHandler = this.SurveyStateChanged;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// Protected so subclasses can report reference station updates. Unlike the datum notifiers
        /// below, it is not virtual.
        /// </summary>
        protected void OnReferenceStationUpdate(object sender, ReferenceStationUpdateEventArgs e)
        {
            EventHandler<ReferenceStationUpdateEventArgs> eventHandler = this.ReferenceStationUpdated;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// Virtual so a subclass can intercept or replace how datum RTCM parameter updates are
        /// published.
        /// </summary>
        protected virtual void OnDatumRTCMParametersUpdate(object sender, DatumRtcmParametersEventArgs e)
        {
            EventHandler<DatumRtcmParametersEventArgs> eventHandler = this.DatumRTCMParametersUpdate;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        protected virtual void OnDatumRTCMGridResidualsUpdate(object sender, DatumRtcmGridResidualsEventArgs e)
        {
            EventHandler<DatumRtcmGridResidualsEventArgs> eventHandler = this.DatumRTCMGridResidualsUpdate;
            if (eventHandler != null)
            {
                eventHandler(sender, e);
            }
        }

        /// <summary>
        /// Forwards the status to the current correction source when it is an advanced TCP or an
        /// RTX-via-IP source. If SurveySettings is null or the source is of any other type, the
        /// status is dropped silently.
        /// </summary>
        protected void OnRtkGprsNtripConnectionProgress(GPRSNtripStartStatus status)
        {
            if (SurveySettings?.CorrectionDataSource is CorrectionDataSourceAdvancedTCP csAdvanceTCP)
            {
                csAdvanceTCP.OnConnectionStatusChanged(new NtripConnectionStatusChangedEventArgs(status));
            }
            if (SurveySettings?.CorrectionDataSource is CorrectionDataSourceRtxViaIpSettings csRtxViaIpSettings)
            {
                csRtxViaIpSettings.OnConnectionStatusChanged(new NtripConnectionStatusChangedEventArgs(status));
            }
        }

        /// <summary>
        /// Unlike the other notifiers, the sender is always this instance rather than a
        /// caller-supplied object.
        /// </summary>
        protected void OnRtkDataReceived(uint bytes)
        {
            EventHandler<CorrectionDataReceivedEventArgs> eventHandler = this.DataReceived;
            if (eventHandler != null)
            {
                eventHandler(this, new CorrectionDataReceivedEventArgs(bytes));
            }
        }

        /// <summary>
        /// Only a GSM base correction source receives dial-in progress. With no settings or any
        /// other source type, nothing happens.
        /// </summary>
        protected void OnRtkModemDialInConnectionProgress(GSMModemDialStatus status)
        {
            if (SurveySettings?.CorrectionDataSource is CorrectionDataSourceGSMBaseSettings csGsmBase)
            {
                csGsmBase.OnDialInStatusChanged(new DialInStatusChangedEventArgs(status));
            }
        }

        #region ISsiInterface

        /// <summary>
        /// Fixed value: every subclass reports the GNSS RTK survey interface type.
        /// </summary>
        public TorvaDor.InterfaceType InterfaceType { get { return TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.RtkSurvey; } }

        #endregion
    }
}
