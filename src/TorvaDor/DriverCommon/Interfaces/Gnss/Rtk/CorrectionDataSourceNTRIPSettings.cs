/*
 * Holds NTRIP correction-source settings on top of the TCP-based advanced settings and reports its
 * type as NTRIP. User, password and mount point are plain stored strings with no validation.
 * Choosing a mount point is left to subscribers of MountPointRequested. RequestMountPoint hands
 * them a loader for a source table and reads back their choice. It does not write MountPoint
 * itself, so the caller decides whether to keep the returned string.
 */
using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.Rtk;
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class CorrectionDataSourceNTRIPSettings : CorrectionDataSourceAdvancedTCP, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceNTRIPSettings, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceTCPSettings, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSource, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceAdvanced
    {
        public CorrectionDataSourceNTRIPSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats) : base(supportedCorrectionDataFormats)
        {
        }
        public override CorrectionDataSourceType Type
        {
            get
            {
                return CorrectionDataSourceType.NTRIP;
            }
        }
        /// <summary>
        /// Handlers receive the source-table loader in the event args and answer by setting
        /// MountPoint or Cancel on those same args.
        /// </summary>
        public virtual event EventHandler<MountPointRequestedEventArgs> MountPointRequested;
        private string m_user;
        public virtual string User
        {
            get
            {
                return m_user;
            }

            set
            {
                m_user = value;
            }
        }
        private string m_password;
        public virtual string Password
        {
            get
            {
                return m_password;
            }

            set
            {
                m_password = value;
            }
        }
        private string m_mountPoint;
        public virtual string MountPoint
        {
            get
            {
                return m_mountPoint;
            }

            set
            {
                m_mountPoint = value;
            }
        }
        /// <summary>
        /// The delegate is never invoked here; only a handler calls it, and only if it needs the
        /// table. The result is the handler's MountPoint, or an empty string in three cases: no
        /// subscriber, Cancel set, or MountPoint left null or empty. For example, if a handler
        /// picks a mount point but also sets Cancel, the result is empty.
        /// </summary>
        public string RequestMountPoint(Func<IEnumerable<string[]>> loadSourceTableDelegate)
        {
            var eventArgs = default(MountPointRequestedEventArgs);
            // Copying the delegate to a local first keeps a concurrent unsubscribe from nulling it
            // between the check and the call.
            var handler = MountPointRequested;
            if (handler != null)
            {
                eventArgs = new MountPointRequestedEventArgs(loadSourceTableDelegate);
                handler(this, eventArgs);
            }

            // eventArgs is still null when nobody subscribed, so this check also covers the
            // no-handler case.
            if (eventArgs != null)
            {
                if (eventArgs.Cancel == false)
                {
                    if (string.IsNullOrEmpty(eventArgs.MountPoint) == false)
                    {
                        return eventArgs.MountPoint;
                    }
                }
            }

            return string.Empty;
        }
    }
}
