using System;
using System.Collections.Generic;
using TorvaDor.Driver.MockTotalStation;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Search;
using TorvaDor.Interfaces.TotalStation.Search;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace MockSciFeatures.Features
{
    /// <summary>
    /// Searches by sweeping the simulated instrument over the given angles around where it points.
    /// </summary>
    public class SsiPointSearch : SsiSearchBase
    {
        private readonly MockSensor _sensor;

        public SsiPointSearch(MockSensor sensor)
        {
            _sensor = sensor;
        }

        public override IEnumerable<SearchParameterType> ListSupportedParameterTypes()
        {
            yield return SearchParameterType.RelativeAngles;
            yield return SearchParameterType.HorizontalAngle;
        }

        public override ISearchParameter CreateParameter(SearchParameterType parameterType)
        {
            switch (parameterType)
            {
                case SearchParameterType.RelativeAngles:
                    return new SearchParameterRelativeAngles(0.03491, 0.8727, 0.03491, 6.28318357);
                case SearchParameterType.HorizontalAngle:
                    return new SearchParameterHorizontalAngle(0.03491, 6.28318357);
                default:
                    throw new ArgumentException("Unsupported search parameter type.", "parameterType");
            }
        }

        public override bool IsTargetSupported(ITarget target)
        {
            return true;
        }

        public override void Search(ISearchParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            _sensor.ThrowSensorErrors();
            SearchState = SearchState.Searching;
            try
            {
                // Clears a cancel left from an earlier search.
                _sensor.Simulator.ResetSearch();
                string result;
                switch (parameter)
                {
                    case SearchParameterRelativeAngles relativeAngles:
                        result = _sensor.Simulator.Search(relativeAngles);
                        break;
                    case SearchParameterHorizontalAngle horizontalAngle:
                        result = _sensor.Simulator.SearchHorizontal(horizontalAngle);
                        break;
                    default:
                        throw new ArgumentException("Unsupported search parameter.", "parameter");
                }

                if (result.Length != 0)
                {
                    throw new TorvaDor.OperationCanceledException(result);
                }
            }
            finally
            {
                SearchState = SearchState.NotSearching;
            }
        }

        public override void CancelSearch()
        {
            _sensor.ThrowSensorErrors(true);
            _sensor.Simulator.StopSearch();
        }
    }
}
