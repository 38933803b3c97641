/*
 * Declares a mock GNSS driver whose metadata comes from the attribute's information type, passing
 * the license and a fixed factory name to the proxy base.
 */
using TorvaDor.DriverCommon.Core;
using TorvaDor.DriverCommon.Interfaces.Gnss;
using TorvaDor.DriverProxy.Gnss.Windows.Bridge;

namespace TorvaDor.Driver.MockGnss.Windows
{
    [SensorDriver(typeof(MockGnssDriverInfo.MockDriverInformation))]
    public class MockDriver : ProxyGnssDriver
    {
        private readonly ITransformationFactory _transformationFactory = new ItrfTransformationFactory();
        private const string FactoryName = "TorvaDor.Driver.Mock.GNSS";

        private MockDriver(IApplicationLicense license) : base(license, FactoryName)
        {
        }

        /// <summary>
        /// Returns the same factory instance on every access.
        /// </summary>
        public override ITransformationFactory TransformationFactory => _transformationFactory;
    }
}
