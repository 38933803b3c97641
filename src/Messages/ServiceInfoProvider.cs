/*
 * Builds the service-status entries for the connected device. It yields a next-service date only
 * when the device reports one, and it yields a service-required flag in both branches.
 */
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon.Interfaces.ServiceInfo;
using TorvaDor.Interfaces.ServiceInfo;

namespace Messages
{
    internal class ServiceInfoProvider : SsiServiceInfoBase
    {
        private readonly VisionDriver m_DriverManager;
        public ServiceInfoProvider(VisionDriver driverManager)
        {
            m_DriverManager = driverManager;
        }

        protected override IEnumerable<IServiceInfo> ServiceInfos
        {
            get
            {
                m_DriverManager.EnsureConnected();
                if (m_DriverManager.Device.HasServiceDate())
                {
                    yield return new NextServiceDateInfo
                    {
                        Value = m_DriverManager.Device.GetNextServiceDate()
                    };

                    // Service is required when the device reports invalid returns or when the next
                    // service date is earlier than the local current time. For example, a date of
                    // yesterday with no invalid returns yields true.
                    yield return new ServiceRequiredInfo
                    {
                        Value = m_DriverManager.Device.HasInvalidReturns() || m_DriverManager.Device.GetNextServiceDate() < DateTime.Now
                    };
                }
                else
                {
                    // Without a service date, only invalid returns decide the flag.
                    yield return new ServiceRequiredInfo
                    {
                        Value = m_DriverManager.Device.HasInvalidReturns()
                    };
                }
            }
        }
    }
}
