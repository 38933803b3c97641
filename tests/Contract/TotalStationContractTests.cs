using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Search;
using TorvaDor.Interfaces.TotalStation.Calibration;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Search;
using Xunit;

namespace Tests.Contract
{
    public class TotalStationContractTests
    {
        private class MeasurePoints : SsiMeasurePointsBase
        {
            public void Set(MeasurementState state) => MeasurementState = state;
            public void Fire(IObservationContainer container) => FireDataEvent(this, container);
            public override IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes() { yield return MeasurementParameterType.PointList; }
            public override IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType type) => new MeasurementParameterPointList();
            public override void Measure(IEnumerable<IMeasurementParameter> parameters) { }
            public override void CancelMeasure() { }
        }

        [Fact]
        public void ObservationContainer_FindsObservationsByInterface()
        {
            IObservationContainer container = new ObservationContainer(new IObservation[] { new AngleObservation(1.0, 2.0), new DistanceObservation(12.5) });

            Assert.Equal(2, container.Count);
            Assert.Equal(12.5, container.GetObservation<IDistanceObservation>().SlopeDistance);
            Assert.Equal(2.0, container.GetObservation<IAngleObservation>().Angles.VerticalAngle);
            Assert.False(container.HasObservation<ITiltObservation>());
            Assert.Null(container.GetObservation<ITiltObservation>());
        }

        [Fact]
        public void MeasurementSettings_AllowsOneParameterPerType()
        {
            var distance = new MeasurementParameterDistance(10.0, 0.5);

            Assert.Throws<ArgumentException>(() => new MeasurementSettings(MeasurementType.AnglesAndDistance, new IMeasurementParameter[] { distance, new MeasurementParameterDistance(20.0, 0.5) }));
            Assert.Single(new MeasurementSettings(MeasurementType.AnglesAndDistance, new IMeasurementParameter[] { distance }).MeasurementParameters);
        }

        [Fact]
        public void InvalidMeasurementException_ListsEveryReasonInOrder()
        {
            var e = new InvalidMeasurementException(null, true, false, true, false);

            Assert.Equal("Measurement is not valid (Tilt is out of range;Wrong target distance)", e.Message);
        }

        [Fact]
        public void MeasurePoints_DeliversDataOnlyWhileMeasuring()
        {
            var points = new MeasurePoints();
            int received = 0;
            points.Data += (s, e) => received++;
            var container = new ObservationContainer(new IObservation[] { new DistanceObservation(1.0) });

            points.Fire(container);
            points.Set(MeasurementState.Measuring);
            points.Fire(container);
            points.Set(MeasurementState.NotMeasuring);
            points.Fire(container);

            Assert.Equal(1, received);
        }

        [Fact]
        public void SearchParameters_KeepTheirTypeAndLimits()
        {
            ISearchParameter longRange = new SearchParameterRelativeAnglesLongRange(0.0, 1.0, 0.0, 2.0);
            var relative = new SearchParameterRelativeAngles(0.0, 1.0, 0.0, 2.0);

            Assert.Equal(SearchParameterType.LimitedAnglesLongRange, longRange.Type);
            Assert.Equal(SearchParameterType.RelativeAngles, relative.Type);
            Assert.Throws<ArgumentOutOfRangeException>(() => relative.HorizontalAngle = 2.5);
            relative.HorizontalAngle = 1.5;
            Assert.Equal(1.5, relative.HorizontalAngle);
        }

        [Fact]
        public void CalibrationTypes_AreDistinctKeys()
        {
            var types = typeof(CalibrationTypeTotalStation).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => f.GetValue(null)).ToList();

            Assert.Equal(14, types.Count);
            Assert.DoesNotContain(null, types);
            Assert.Equal(types.Count, types.Distinct().Count());
        }
    }
}
