/*
 * Serves as the base for drivers that forward calls to a native driver loaded through one shared,
 * lazily created driver manager. A process-wide cache pairs each application license with one
 * adapter proxy. The cache holds both sides weakly and prunes dead pairs on each lookup, so
 * drivers built for the same live license reuse one proxy. The constructor that takes a library
 * name first gets that proxy, then loads the driver through DriverManager. The DriverManager
 * getter pushes the current log file path to the manager before returning it.
 */
using System.Collections.Generic;
using TorvaDor.DriverManagement;
using Adapters;
using TorvaDor.DriverProxy.Common.Wrapper;
using System.Runtime.CompilerServices;
using System.Linq;
using System;
using TorvaDor.DriverCommon;

namespace TorvaDor.DriverProxy.Common.Bridge
{
	public abstract class ProxyDriver : DriverBase
	{
		/// <summary>
		/// Keys and values are both weak, so the cache never keeps a license or proxy alive by
		/// itself. A proxy survives only while something else holds it, such as a driver's
		/// _licenseProxy field.
		/// </summary>
		private static Dictionary<WeakReference<IApplicationLicense>, WeakReference<IApplicationLicenseProxy>> s_licenseDictionary = new Dictionary<WeakReference<IApplicationLicense>, WeakReference<IApplicationLicenseProxy>>();

        internal static IApplicationLicenseProxy GetLicenseProxy(IApplicationLicense license)
        {
            // A null license gets no proxy and adds nothing to the cache.
            if (license == null)
            {
                return null;
            }

            lock (s_licenseDictionary)
            {
                // The loop walks a snapshot, so pairs can be removed from the dictionary inside
                // it.
                var pairs = s_licenseDictionary.ToArray();

                for(int i = 0; i < pairs.Length; ++i)
                {
                    var pair = pairs[i];

                    if (pair.Key.TryGetTarget(out var existingSourceLicense))
                    {
                        // == on interface-typed values compares references, so only the very same
                        // license object matches.
                        if (existingSourceLicense == license)
                        {
                            if (pair.Value.TryGetTarget(out var matchingProxyLicense))
                            {
                                return matchingProxyLicense;
                            }
                            else
                            {
                                // The license is alive but its proxy was collected. The stale pair
                                // is dropped and the scan goes on, and a new proxy is then created
                                // below.
                                s_licenseDictionary.Remove(pair.Key);
                            }
                        }
                        // else, left alone
                    }
                    else 
                    {
                        // If the source license is no longer referenced outside 
                        // the Dictionary, remove it, and its linked proxy
                        s_licenseDictionary.Remove(pair.Key);
                    }
                }

                var weakSourceLicense = new WeakReference<IApplicationLicense>(license);

                IApplicationLicenseProxy foundOrCreatedLicenseProxy;

                // V2 licenses are wrapped in the V2 adapter, and all other licenses in the basic
                // one.
                if (license is IApplicationLicenseV2 v2License)
                {
                    foundOrCreatedLicenseProxy = new ApplicationLicenseV2Adapter(v2License);
                }
                else
                {
                    foundOrCreatedLicenseProxy = new ApplicationLicenseAdapter(license);
                }

                s_licenseDictionary.Add(weakSourceLicense, new WeakReference<IApplicationLicenseProxy>(
                    foundOrCreatedLicenseProxy));

                return foundOrCreatedLicenseProxy;
            }
        }

		protected ProxyDriver(IApplicationLicense license) : base(license)
		{
		}

		/// <summary>
		/// Loads the named native driver through the driver manager, handing it the license. The
		/// license proxy is kept here because the native driver calls back into it.
		/// </summary>
		protected ProxyDriver(IApplicationLicense license, string libraryName) : base(license)
		{
			_licenseProxy = GetLicenseProxy(license);
			_driverProxy = DriverManager.loadDriver(libraryName, _licenseProxy);
		}

		private readonly IApplicationLicenseProxy _licenseProxy;

		internal static IDriverManagerProxy DriverManager
		{
			get
			{
				// Lazy creation under the lock makes concurrent first callers share one manager
				// instance.
				lock (s_driverManagerLock)
				{
					if (s_driverManager == null)
					{
						s_driverManager = TorvaDorDriverManagement.createDriverManagerInstance();
					}
				}

				// This runs on every access, so a log path changed in DriverManagerBase since the
				// last access reaches the native manager before the caller uses it.
				UpdateNativeDriverLogFilePath();

				return s_driverManager;
			}
		}

		public static void UpdateNativeDriverLogFilePath()
		{
			lock (s_driverManagerLock)
			{
				if (s_driverManager == null)
				{
					s_driverManager = TorvaDorDriverManagement.createDriverManagerInstance();
				}
			}

			// A non-empty path is only set when it differs from the manager's current one. A null
			// or empty path always sets the empty string.
			if(!String.IsNullOrEmpty(DriverManagerBase.DriverLogFilePath))
			{
				if (s_driverManager.getDriverLogFilePath() != DriverManagerBase.DriverLogFilePath)
				{
					s_driverManager.setDriverLogFilePath(DriverManagerBase.DriverLogFilePath);
				}
			}
			else
			{
				s_driverManager.setDriverLogFilePath(String.Empty);
			}
			
		}
		
		private static object s_driverManagerLock = new object();
		private static IDriverManagerProxy s_driverManager;

		protected override IDriverInformation CreateDriverInformation()
		{
			return new ProxyDriverInformation(_driverProxy.getDriverInformation());
		}

		/// <summary>
		/// Returns null when the license is not an IApplicationLicenseV2.
		/// </summary>
		protected string GetBrimetoId()
		{
			if (License is IApplicationLicenseV2 licenseV2)
			{
				return licenseV2.BrimetoId;
			}
			return null;
		}

		protected IDriverProxy _driverProxy;
	}
}
