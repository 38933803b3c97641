using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.DataLog;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Log parameter for PostProcessingAssessment
    /// </summary>
    internal class LogPostProcessingAssessmentAdapter :
        LogPostProcessingAssessmentParameter, IProxyObjectHolder<ILogParameterProxy>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogPostProcessingAssessmentAdapter" /> class
        /// </summary>
        public LogPostProcessingAssessmentAdapter(ILogParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
        }

        /// <summary>
        /// Gets or sets the BaseInfo.
        /// </summary>
        public override TorvaDor.Interfaces.Gnss.DataLog.PostProcessingBaseInfo BaseInfo
        {
            get
            {
                // Each read builds a fresh adapter from the proxy's current base info, so the
                // returned object is a snapshot and changing it does not write back.
                return new PostProcessingBaseInfoAdapter(PostprocBaseInfoParameterProxy.getBaseInfo());
            }

            set
            {
                // Converting first copies the baseline length and maps every satellite type into
                // proxy form before anything is written.
                var baseInfo = new PostProcessingBaseInfoAdapter(value);
                // Only the converted proxy object is sent; the managed value passed in is not kept
                // by this adapter.
                PostprocBaseInfoParameterProxy.setBaseInfo(baseInfo.ProxyObject);
            }
        }

        /// <summary>
        /// Gets the proxy parameter object.
        /// </summary>
        private ILogPostProcessingAssessmentParameterProxy PostprocBaseInfoParameterProxy
        {
            // Fetched from the wrapped parameter proxy on each access instead of being cached.
            get { return ILogParameterProxy.getLogPostProcessingAssessmentParameter(ProxyObject); }
        }

        /// <summary>
        /// Gets the proxy instance wrapped by this class
        /// </summary>
        public ILogParameterProxy ProxyObject { get; private set; }

        #region IProxyObjectHolder members

        /// <summary>
        /// Updates the state of the underlying proxy object mirrored in this one
        /// </summary>
        public void UpdateFromProxy()
        {
        }
        #endregion

        /// <summary>
        /// Private class which implements the PostProcessingBaseInfo class
        /// provides convinient constructors for DriverProxy.Gnss.Wrapper and interface constructors
        /// </summary>
        private class PostProcessingBaseInfoAdapter : TorvaDor.Interfaces.Gnss.DataLog.PostProcessingBaseInfo,
                                        IProxyObjectHolder<PostProcessingBaseInfoProxy>
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="PostProcessingBaseInfoAdapter" /> class based on a TorvaDor.Gnss PostProcessingBaseInfo
            /// for later transfer to proxy
            /// </summary>
            /// <param name="baseInfo">TorvaDor.Gnss.PostProcessingBaseInfo instance to be used for a new PostProcessingBaseInfo</param>
            public PostProcessingBaseInfoAdapter(TorvaDor.Interfaces.Gnss.DataLog.PostProcessingBaseInfo baseInfo)
                : base(baseInfo.SupportedSatelliteTypes, baseInfo.BaselineLength)
            {
                // A new proxy object is filled from the managed base info, so later changes to the
                // managed value are not seen by it.
                ProxyObject = new PostProcessingBaseInfoProxy();
                ProxyObject.setBaselineLength(baseInfo.BaselineLength);
                foreach (var type in baseInfo.SupportedSatelliteTypes)
                {
                    // Each managed satellite type is mapped to its proxy equivalent through the
                    // shared satellite type table; an empty list adds nothing.
                    ProxyObject.add(MappingTable<SatelliteAdapter.SatelliteTypeMap, TorvaDor.Interfaces.Gnss.Satellites.SatelliteType, SatelliteTypeProxy>.Map.MapKeyToValue(type));
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="PostProcessingBaseInfoAdapter" /> class based on the proxy class
            /// PostProcessingBaseInfoProxy wrapped in the PostProcessingBaseInfo
            /// </summary>
            /// <param name="baseInfoProxy">PostProcessingBaseInfoProxy instance to be used for base info for this PostProcessingBaseInfo</param>
            public PostProcessingBaseInfoAdapter(PostProcessingBaseInfoProxy baseInfoProxy)
            {
                ProxyObject = baseInfoProxy;
                // Fills the managed fields from the proxy so the base properties hold the proxy's
                // values straight away.
                UpdateFromProxy();
            }

            /// <summary>
            /// Gets the proxy instance wrapped by this class
            /// </summary>
            public PostProcessingBaseInfoProxy ProxyObject { get; private set; }

            #region IProxyObjectHolder members

            /// <summary>
            /// Updates the state of the underlying proxy object mirrored in this one
            /// </summary>
            public void UpdateFromProxy()
            {
                var satelliteTypes = new List<TorvaDor.Interfaces.Gnss.Satellites.SatelliteType>();

                // The using block disposes the native enumerator even when a mapping throws
                // partway through.
                using (var satelliteTypeVector = ProxyObject.getSupportedSatelliteTypes().GetEnumerator())
                {
                    while (satelliteTypeVector.MoveNext())
                    {
                        // Mapped back from proxy to managed type through the same table that the
                        // other constructor uses in the opposite direction.
                        satelliteTypes.Add(MappingTable<SatelliteAdapter.SatelliteTypeMap, TorvaDor.Interfaces.Gnss.Satellites.SatelliteType, SatelliteTypeProxy>.Map.MapValueToKey(satelliteTypeVector.Current));
                    }
                }
                // The list is fully built before being assigned, so the property never exposes a
                // partly filled list.
                SupportedSatelliteTypes = satelliteTypes;
                BaselineLength = ProxyObject.getBaselineLength();
            }
            #endregion
        }
    }
}
