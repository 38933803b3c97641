/*
 * Wraps scan resolution proxies in the .NET resolution types: AngularResolutionAdapter handles
 * interval-based angular resolution and ScanResolution handles named presets with sublevels. Each
 * use passes the held IScanResolutionProxy to a static accessor to get the specific proxy view,
 * then converts proxy angles or preset values to .NET ones. The angular adapter also copies the
 * interval into its ResolutionAngular base at construction and on each set, while its getters read
 * the proxy directly. ScanResolution translates preset enums through a four-entry mapping table
 * and compares equal only to other presets of the same type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Scanner.Wrapper;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner;

namespace ProductInfo
{
    /// <summary>
    /// Represents a resolution given as angles.
    /// </summary>
    internal class AngularResolutionAdapter : ResolutionAngular, IProxyObjectHolder<IScanResolutionProxy>
    {
        /// <summary>
        /// Must be set before UpdateFromProxy runs in the constructor, because that method reaches
        /// it through angularProxy.
        /// </summary>
        private readonly IScanResolutionProxy proxy;

        public AngularResolutionAdapter(IScanResolutionProxy proxy)
        {
            this.proxy = proxy;
            // Copies the proxy's current interval into the base, so the base-class state matches
            // the proxy from the start.
            UpdateFromProxy();
        }

        #region interfaces

        #region IProxyObjectHolder<IScanResolutionProxy>

        /// <summary>
        /// Get the proxy object of type IScanResolutionProxy.
        /// </summary>
        public IScanResolutionProxy ProxyObject => proxy;

        #endregion

        #endregion

        /// <summary>
        /// Fetched again on every access rather than cached, so each use sees whatever angular view
        /// the held proxy returns at that moment.
        /// </summary>
        private IResolutionAngularProxy angularProxy => IScanResolutionProxy.getResolutionAngular(ProxyObject);

        /// <summary>
        /// Get/Set the interval length between scan points.
        /// </summary>
        public override SphericalAngles IntervalInRadian
        {
            get
            {
                // Reads live from the proxy, not from the base copy, so the result reflects
                // interval changes made outside this object.
                IResolutionAngularProxy helperProxy = angularProxy;
                SphericalAnglesProxy helperInternalProxy = helperProxy.getIntervalInRadian();

                // Converting from SphericalAnglesProxy to .NET SphericalAngles
                return new SphericalAngles(helperInternalProxy.getHorizontalAngle(),
                                            helperInternalProxy.getVerticalAngle());
            }
            set
            {
                // The base copy is written before the proxy, so after a successful set both hold
                // the same interval.
                base.IntervalInRadian = value;
                IResolutionAngularProxy helperProxy = angularProxy;

                helperProxy.setIntervalInRadian(new SphericalAnglesProxy(value.HorizontalAngle,
                                                                    value.VerticalAngle));
            }
        }

        public override SphericalAngles ResolutionMax
        {
            // getResolutionMax is called twice per read, once for each angle, and each call goes
            // through a freshly fetched angular view.
            get
            {
                // Converting from SphericalAnglesProxy to .NET SphericalAngles
                return new SphericalAngles(angularProxy.getResolutionMax().getHorizontalAngle(),
                                            angularProxy.getResolutionMax().getVerticalAngle());
            }
        }

        public override SphericalAngles ResolutionMin
        {
            get
            {
                // Converting from SphericalAnglesProxy to .NET SphericalAngles
                return new SphericalAngles(angularProxy.getResolutionMin().getHorizontalAngle(),
                                            angularProxy.getResolutionMin().getVerticalAngle());
            }
        }


        /// <summary>
        /// Update values from proxy.
        /// Must be done after every method that can change the values.
        /// </summary>
        public void UpdateFromProxy()
        {
            // Reads the proxy but writes nothing back; call it after any operation that changes
            // the proxy's interval to refresh the base copy.
            SphericalAnglesProxy intervalProxy = angularProxy.getIntervalInRadian();
            base.IntervalInRadian = new SphericalAngles(intervalProxy.getHorizontalAngle(), intervalProxy.getVerticalAngle());
        }
    }

    /// <summary>
    /// Represents a resolution given as type.
    /// </summary>
    internal class ScanResolution : SpatialResolution, IResolutionPreset, IEquatable<IScanResolution>
    {
        /// <summary>
        /// Translates between the .NET PresetType and PresetTypeProxy; Fill registers four pairs,
        /// and a preset outside them has no mapping here.
        /// </summary>
        private class PresetTypeMap : MappingTable<PresetTypeMap, PresetType, PresetTypeProxy>
        {
            protected override void Fill()
            {
                base.Add(PresetType.Coarse, PresetTypeProxy.PresetType_Coarse);
                base.Add(PresetType.Standard, PresetTypeProxy.PresetType_Standard);
                base.Add(PresetType.Fine, PresetTypeProxy.PresetType_Fine);
                base.Add(PresetType.SuperFine, PresetTypeProxy.PresetType_SuperFine);
            }
        }

        public ScanResolution(IScanResolutionProxy proxy)
          : base(proxy)
        {
        }

        #region interfaces

        #region IResolution

        /// <summary>
        /// Get resolution type.
        /// </summary>
        /// <remarks>
        /// <see cref="ResolutionType"/>
        /// </remarks> 
        public override ResolutionType ResolutionType
        {
            get { return ResolutionType.ResolutionPreset; }
        }

        #endregion IResolution

        /// <summary>
        /// enumerate supported presets
        /// </summary>
        /// <remarks>
        /// <see cref="PresetType"/>
        /// </remarks> 
        public IEnumerable<PresetType> ListSupportedPresetTypes
        {
            get
            {
                // The getter is an iterator, so the proxy list is fetched only when enumeration
                // starts, and the using block disposes the proxy enumerator when a foreach over it
                // finishes or exits early.
                using (PresetTypeVector.PresetTypeVectorEnumerator enumerator = presetProxy.listSupportedPresetTypes().GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        PresetTypeProxy type = enumerator.Current;
                        // Each proxy value is mapped back to its .NET key; for example,
                        // PresetType_Fine yields PresetType.Fine.
                        yield return PresetTypeMap.Map.MapValueToKey(type);
                    }
                }
            }
        }

        /// <summary>
        /// enumerate supported preset sublevels
        /// </summary>
        public IEnumerable<int> ListSupportedSubLevel
        {
            get
            {
                // Passes the proxy's result through unchanged, with no mapping.
                return presetProxy.listSupportedSubLevel();
            }
        }

        /// <summary>
        /// Get/Set the sublevel.
        /// </summary>
        public int SubLevel
        {
            get
            {
                return presetProxy.getSubLevel();
            }
            set
            { 
               presetProxy.setSubLevel(value); 
            }
        } 

        #endregion

        /// <summary>
        /// Like angularProxy, fetched from the held proxy on every access rather than stored.
        /// </summary>
        private IResolutionPresetProxy presetProxy => IScanResolutionProxy.getResolutionPreset(ProxyObject);

        public PresetType PresetType
        { 
            get
            {
                return PresetTypeMap.Map.MapValueToKey(presetProxy.getPresetType());
            }
            set
            {
                // Maps the .NET enum to its proxy value before sending it; for example,
                // PresetType.Coarse is sent as PresetType_Coarse.
                presetProxy.setPresetType(PresetTypeMap.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// Explicit implementation, so it runs only when called through
        /// IEquatable&lt;IScanResolution&gt;. The checks run in order: resolution type first, then
        /// that other is a preset with the same PresetType, and only then the base comparison.
        /// </summary>
        bool IEquatable<IScanResolution>.Equals(IScanResolution other)
        {
            if (other.ResolutionType != this.ResolutionType)
            {
                return false;
            }

            // For example, two preset resolutions, one Fine and one Standard, return false here
            // without reaching base.Equals.
            if (!(other is IResolutionPreset) || (other as IResolutionPreset).PresetType != PresetType)
            { 
                return false;
            }

            // A matching preset type is not enough on its own; whatever base.Equals compares must
            // also match.
            return base.Equals(other);
        }
    }
}
