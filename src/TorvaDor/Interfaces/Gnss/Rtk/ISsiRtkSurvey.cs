using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Starts and ends RTK surveys: link parameters, correction sources, RTK features and datum transformations.
    /// </summary>
    public interface ISsiRtkSurvey : ISsiInterface
    {
        SurveySettings SurveySettings { get; }
        SurveyState SurveyState { get; }
        XFillState XFillState { get; }
        XFillRTXState XFillRTXState { get; }
        event EventHandler<SurveyStateChangedEventArgs> SurveyStateChanged;
        event EventHandler<ReferenceStationUpdateEventArgs> ReferenceStationUpdated;
        event EventHandler<XFillStateChangedEventArgs> XFillStateChanged;
        event EventHandler<XFillRTXStateChangedEventArgs> XFillRTXStateChanged;
        event EventHandler<DatumRtcmParametersEventArgs> DatumRTCMParametersUpdate;
        event EventHandler<DatumRtcmGridResidualsEventArgs> DatumRTCMGridResidualsUpdate;
        event EventHandler<CorrectionDataReceivedEventArgs> DataReceived;
        IEnumerable<LinkParameterType> ListSupportedLinkParameterTypes();
        IEnumerable<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType);
        IEnumerable<RtkFeatureType> ListSupportedRtkFeatureTypes(CorrectionDataSourceType correctionDataSourceType);
        bool IsSupported(LinkParameterType type);
        bool IsSupported(LinkParameterType linkParameterType, CorrectionDataSourceType correctionDataSourceType);
        bool IsSupported(CorrectionDataSourceType correctionDataSourceType, RtkFeatureType rtkFeatureType);
        ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType);
        ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType);
        IRtkFeature CreateRtkFeature(RtkFeatureType rtkFeatureType);
        bool IsDatumTransformationSupported();
        IDatumTransformationTimeDependent CreateDatumTransformation(bool useLocalSettings);
        bool IsVerticalAdjustmentSupported();
        IVerticalAdjustment CreateVerticalAdjustment(bool useLocalSettings);
        void StartSurvey(SurveySettings settings);
        IAsyncResult BeginStartSurvey(SurveySettings surveySettings, AsyncCallback callback, object state);
        IAsyncResult BeginStartSurvey(SurveySettings surveySettings, AsyncCallback callback);
        void EndStartSurvey(IAsyncResult asyncResult);
        void CancelStartSurvey();
        IAsyncResult BeginCancelStartSurvey(AsyncCallback callback, object state);
        IAsyncResult BeginCancelStartSurvey(AsyncCallback callback);
        void EndCancelStartSurvey(IAsyncResult asyncResult);
        void EndSurvey();
        IAsyncResult BeginEndSurvey(AsyncCallback callback, object state);
        IAsyncResult BeginEndSurvey(AsyncCallback callback);
        void EndEndSurvey(IAsyncResult asyncResult);
        void DisconnectCorrectionSource(LinkParameterType linkParameterType);
        IAsyncResult BeginDisconnectCorrectionSource(LinkParameterType linkParameterType, AsyncCallback callback, object state);
        IAsyncResult BeginDisconnectCorrectionSource(LinkParameterType linkParameterType, AsyncCallback callback);
        void EndDisconnectCorrectionSource(IAsyncResult asyncResult);
    }
}
