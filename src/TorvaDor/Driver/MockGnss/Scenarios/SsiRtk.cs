namespace TorvaDor.Driver.MockGnss.Scenarios
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
    using TorvaDor.Interfaces.Gnss.Rtk;

    /// <summary>
    /// RTK survey: a rover over the internal radio. Starting the survey runs the base setup of the
    /// simulator, after which the positions are RTK fixed and the reference station is reported.
    /// </summary>
    public class SsiRtk : SsiRtkBase
    {
        private readonly MockSensor sensor;

        private SurveySettings surveySettings;

        public SsiRtk(MockSensor sensor)
        {
            this.sensor = sensor;
            this.sensor.Simulator.NewReferenceStationUpdate += this.OnReferenceStationUpdate;
        }

        public override SurveySettings SurveySettings
        {
            get { return this.surveySettings; }
        }

        public override IEnumerable<LinkParameterType> ListSupportedLinkParameterTypes()
        {
            yield return LinkParameterType.InternalRadio;
        }

        public override IEnumerable<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType)
        {
            if (linkParameterType == LinkParameterType.InternalRadio)
            {
                yield return CorrectionDataSourceType.RadioRover;
            }
        }

        public override IEnumerable<RtkFeatureType> ListSupportedRtkFeatureTypes(CorrectionDataSourceType correctionDataSourceType)
        {
            return Enumerable.Empty<RtkFeatureType>();
        }

        public override ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType)
        {
            throw new ArgumentException("Unsupported link parameter type.", "linkParameterType");
        }

        public override ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType)
        {
            if (correctionDataSourceType != CorrectionDataSourceType.RadioRover)
            {
                throw new ArgumentException("Unsupported correction data source type.", "correctionDataSourceType");
            }

            return new CorrectionDataSourceRadioRoverSettings(Enumerable.Empty<CorrectionDataFormat>());
        }

        public override IRtkFeature CreateRtkFeature(RtkFeatureType rtkFeatureType)
        {
            throw new ArgumentException("Unsupported RTK feature type.", "rtkFeatureType");
        }

        public override bool IsDatumTransformationSupported()
        {
            return false;
        }

        public override IDatumTransformationTimeDependent CreateDatumTransformation(bool useLocalSettings)
        {
            throw new NotSupportedException("Datum transformation is not supported.");
        }

        public override bool IsVerticalAdjustmentSupported()
        {
            return false;
        }

        public override IVerticalAdjustment CreateVerticalAdjustment(bool useLocalSettings)
        {
            throw new NotSupportedException("Vertical adjustment is not supported.");
        }

        public override void StartSurvey(SurveySettings settings)
        {
            if (settings == null || settings.CorrectionDataSource == null)
            {
                throw new ArgumentNullException("settings");
            }

            this.sensor.ThrowSensorErrors();
            // The reference station is named after the correction source it sends over.
            this.sensor.Simulator.StartBaseSetup(settings.CorrectionDataSource.Type.ToString());
            this.surveySettings = settings;
        }

        public override void CancelStartSurvey()
        {
            this.sensor.ThrowSensorErrors(true);
            this.sensor.Simulator.StopBaseSetup();
        }

        public override void EndSurvey()
        {
            this.sensor.ThrowSensorErrors(true);
            this.sensor.Simulator.StopBaseSetup();
            this.surveySettings = null;
        }

        public override void DisconnectCorrectionSource(LinkParameterType linkParameterType)
        {
            this.EndSurvey();
        }
    }
}
