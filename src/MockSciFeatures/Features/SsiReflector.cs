using System;
using System.Collections.Generic;
using TorvaDor.Driver.MockTotalStation;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace MockSciFeatures.Features
{
    /// <summary>
    /// The reflector the simulated instrument measures to: a prism, or none (direct reflex, with
    /// the laser pointer of the instrument). It starts on the prism.
    /// </summary>
    public class SsiReflector : SsiTargetsBase
    {
        private readonly MockSensor _sensor;
        private ITarget _target;

        public SsiReflector(MockSensor sensor)
        {
            _sensor = sensor;
            _target = CreateTarget(TargetType.Prism);
        }

        public override IEnumerable<TargetType> ListSupportedTargetTypes()
        {
            yield return TargetType.Prism;
            yield return TargetType.ReflectorLess;
        }

        public override ITarget CreateTarget(TargetType targetType)
        {
            switch (targetType)
            {
                case TargetType.Prism:
                    return new DefaultPrismTarget();
                case TargetType.ReflectorLess:
                    return new DefaultDirectReflexTarget(TargetType.ReflectorLess, true);
                default:
                    throw new ArgumentException("Unsupported target type.", "targetType");
            }
        }

        public override ITarget GetTarget()
        {
            _sensor.ThrowSensorErrors(true);
            return _target;
        }

        public override void SetTarget(ITarget target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            if (!IsSupported(target.TargetType))
            {
                throw new ArgumentException("Unsupported target type.", "target");
            }

            _sensor.ThrowSensorErrors();
            _target = target;
            OnTargetChanged(target);
        }
    }
}
