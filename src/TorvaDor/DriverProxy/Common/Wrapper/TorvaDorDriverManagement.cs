/*
 * Static entry points that call the native driver-management library through DriverManagerNative
 * and turn any error reported during the call into a thrown managed exception. Each method stores
 * its result first, then throws if an exception is pending, so a result is never returned
 * alongside an error.
 */
using System;
using Adapters;

namespace TorvaDor.DriverProxy.Common.Wrapper {
public class TorvaDorDriverManagement {
  public static IDriverManagerProxy getDriverManagerInstance() {
    IDriverManagerProxy ret = new IDriverManagerProxy(DriverManagerNative.CSharp_getDriverManagerInstance(), false);
    if (DriverManagerNative.PendingException.HasPendingException) throw DriverManagerNative.PendingException.TakePendingException();
    return ret;
  }

  public static IDriverManagerProxy createDriverManagerInstance() {
    IntPtr cPtr = DriverManagerNative.CSharp_createDriverManagerInstance();
    // A zero pointer yields null, while the get variant above wraps its pointer without this check
    // and passes false rather than true.
    IDriverManagerProxy ret = (cPtr == IntPtr.Zero) ? null : new IDriverManagerProxy(cPtr, true);
    if (DriverManagerNative.PendingException.HasPendingException) throw DriverManagerNative.PendingException.TakePendingException();
    return ret;
  }

  public static string getSsiVersion() {
    string ret = DriverManagerNative.CSharp_getSsiVersion();
    if (DriverManagerNative.PendingException.HasPendingException) throw DriverManagerNative.PendingException.TakePendingException();
    return ret;
  }

}

}
