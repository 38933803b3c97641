/*
 * Provides the shared base for legacy application licenses: subclasses supply license groups and
 * encrypted licenses per product, and the base decides from the group of the current ApplicationId
 * whether a sensor driver may be used. Subclasses set ApplicationId and HostSerialNumber through
 * the protected setters. They call RaiseLicenseFileChanged to notify subscribers, and each handler
 * runs on its own, with any failure logged through DriverManager.
 */
using System;
using System.Linq;
using Brimeto.Licensing.V2;
using TorvaDor;
using TorvaDor.DriverManagement;
namespace Licensing
{
    internal abstract class ApplicationLicenseBase : IApplicationLicenseV2
    {
        string _applicationId;
        string _hostSerialNumber;
        private readonly Func<string> _getBrimetoId;
        
        public abstract ILicenseGroup GetLicenseGroup(string productId);     
        
        public string ApplicationId
        {
            get { return _applicationId; }
            protected set { _applicationId = value; }
        }
        public string HostSerialNumber
        {
            get
            {
                return _hostSerialNumber;
            }
            protected set
            {
                _hostSerialNumber = value;
            }
        }

        //initialize the getBrimetoId delegate.
        protected ApplicationLicenseBase(Func<string> getBrimetoId)
        {
            _getBrimetoId = getBrimetoId;
        }

       
        public bool IsSensorDriverAllowed(string driverName)
        {
            if(LicenseChecker2.IsAllowed(ApplicationId, driverName) == false)
                return true;           
            // The group is looked up using ApplicationId as the product id, and a missing group
            // denies every driver that reaches this point.
            var group = GetLicenseGroup(ApplicationId); 
            if (group == null)
                return false;

            if (driverName == "BrimetoCatalyst")
                //Catalyst driver is allowed if there exists a license that isn't expired with the Catalyst feature
                return group.HasExpired == false && group.Licenses.Select(l => l.GetLicenseFeature("Receiver.Catalyst")).Any(s => s != null);

            //for other drivers, check if the group has expired (none of the licenses have expired), then check if the applicationId group has a license that contains the property Drivers, which allows the driver if it's in the list.
            if (group.HasExpired)
                return false;
            // At most one license in the group may carry the device-type feature: SingleOrDefault
            // yields null when none does and throws InvalidOperationException when two or more do.
            var lic = group.Licenses.Select(l => l.GetLicenseFeature("TPSDK.SSI.DeviceType")).SingleOrDefault(l => l != null);
            if (lic == null)
                return false;
            var drivers = lic.GetDataField("Drivers");
            if (drivers == null)
                return false;
            return drivers.Contains(driverName);
        }


        /// <summary>
        /// The delegate is called on every read, so the value follows whatever its source currently
        /// returns; without a delegate the id is null.
        /// </summary>
        public string BrimetoId { get { return _getBrimetoId !=null ? _getBrimetoId(): null; } }
       
        public event EventHandler LicenseFileChangedNotification;      
        public Func<string> GetCorrectionUserSettings { get;  protected set; }
        public Func<string, string> SyncGeoidFile { get; protected set; }

        public LicenseType Type
        {
            // Every license derived from this base reports itself as Legacy.
            get { return LicenseType.Legacy; }
        }

        abstract public string GetEncryptedLicense(string productId);

        //Trigger local change manually
        protected void RaiseLicenseFileChanged()
        {
            if (LicenseFileChangedNotification != null)
            {
                // Handlers are taken from a snapshot of the invocation list and called one at a
                // time, so an exception in one is logged and the remaining handlers still run.
                var mycopy = LicenseFileChangedNotification.GetInvocationList();
                if (mycopy != null)
                {
                    for (int index = 0; index < mycopy.Length; index++)
                    {
                        try
                        {
                            mycopy[index].DynamicInvoke(this, EventArgs.Empty);
                        }
                        catch (Exception error)
                        {
                            DriverManager.LogError("SyncFileCheck- Failed to call instrument method {0}", error.Message);
                        }
                    }
                }
            }
        }
    }
}
