/*
 * Native target classes that MapTarget creates, each a thin wrapper over the driver proxy held by
 * TargetBase. Most add no members of their own and exist so the returned object implements the
 * matching target interface. Brimeto360Target exposes the check-ID mode through its own two-way
 * mapping table, and MachineControlSwitchToTarget exposes a position. Both convert the stored
 * generic proxy to the driver's specific target type on each access and cache nothing.
 */
using System.Collections.Generic;
using System.Linq;

using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge
{
    /// <summary>
    /// Adds nothing beyond TargetBase; the driver proxy and type pass straight through.
    /// </summary>
    internal class PrismTarget : TargetBase, IPrismTarget
    {
        protected internal PrismTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }


    /// <summary>
    /// Inherits all of its behaviour from PrismAdvancedTarget and adds only the
    /// IReflectiveFoilStickerTarget interface.
    /// </summary>
    internal class ReflectiveFoilStickerTarget : PrismAdvancedTarget, IReflectiveFoilStickerTarget
    {
        protected internal ReflectiveFoilStickerTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }


    internal class Brimeto360PassiveTarget : PrismAdvancedTarget, IBrimeto360PassiveTarget
    {
        protected internal Brimeto360PassiveTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }


    /// <summary>
    /// Derives from PrismIdTarget and adds check-ID mode support on top of it.
    /// </summary>
    internal class Brimeto360Target : PrismIdTarget, IBrimeto360Target
    {
        protected internal Brimeto360Target(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }

        #region IBrimeto360Target Members

        /// <summary>
        /// Every get and every set converts the proxy to its Brimeto360 form and translates the
        /// mode through the table below, so each read reflects the driver's current value.
        /// </summary>
        public Brimeto360CheckIdMode CheckIdMode
        {
            get
            {
                return CheckIdModeMappingTable.Map.MapValueToKey(ITargetProxy.getBrimeto360Target(ProxyObject).getCheckIdMode());
            }
            set
            {
                ITargetProxy.getBrimeto360Target(ProxyObject).setCheckIdMode(
                    CheckIdModeMappingTable.Map.MapKeyToValue(value));
            }
        }

        // This table maps the check id mode to the wrapper type  
        private class CheckIdModeMappingTable : MappingTable<CheckIdModeMappingTable, Brimeto360CheckIdMode, Brimeto360CheckIdModeProxy>
        {
            /// <summary>
            /// Only these three modes have translations; a mode outside them cannot pass through
            /// CheckIdMode or ListSupportedCheckIdModes.
            /// </summary>
            protected override void Fill()
            {
                base.Add(Brimeto360CheckIdMode.Brimeto360CheckIdMode_Always, Brimeto360CheckIdModeProxy.TCID_Always);
                base.Add(Brimeto360CheckIdMode.Brimeto360CheckIdMode_Search, Brimeto360CheckIdModeProxy.TCID_Search);
                base.Add(Brimeto360CheckIdMode.Brimeto360CheckIdMode_SearchAndMeasure, Brimeto360CheckIdModeProxy.TCID_SearchAndMeasure);
            }
        }


        /// <summary>
        /// The driver list is fetched immediately, but Select maps each mode only as the caller
        /// enumerates.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Brimeto360CheckIdMode> ListSupportedCheckIdModes()
        {
            var result = ITargetProxy.getBrimeto360Target(ProxyObject).listSupportedCheckIdModes();
            var values = result.Select(mode => CheckIdModeMappingTable.Map.MapValueToKey(mode));

            return values;
        }

        #endregion
    }


    internal class ActiveTrack360Target : PrismIdTarget, IBrimetoActiveTrack360Target
    {
        protected internal ActiveTrack360Target(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }
    }


    internal class MachineControlSwitchToTarget : PrismIdTarget, IBrimetoMultiTrackMachineControlSwitchToTarget
    {
        protected internal MachineControlSwitchToTarget(ITargetProxy proxy, TargetType type)
            : base(proxy, type)
        {
        }

        /// <summary>
        /// Copies the horizontal and vertical angles as-is between the driver's
        /// SphericalAnglesProxy and the native SphericalAngles, with no unit conversion. The setter
        /// builds a new proxy value on each assignment.
        /// </summary>
        public SphericalAngles Position
        {
            get
            {
                var position = ITargetProxy.getBrimetoMultiTrackMachineControlSwitchToTarget(ProxyObject).getPosition();
                return new SphericalAngles(position.getHorizontalAngle(), position.getVerticalAngle());
            }
            set
            {
                var position = new TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy(value.HorizontalAngle, value.VerticalAngle);
                ITargetProxy.getBrimetoMultiTrackMachineControlSwitchToTarget(ProxyObject).setPosition(position);
            }
        }
    }
}
