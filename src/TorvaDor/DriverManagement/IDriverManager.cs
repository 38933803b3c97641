/*
 * Driver contract: list, check and register driver assemblies, create or load drivers, and read
 * the host serial directly or through a Begin/End pair, where EndGetHostSerial takes the
 * IAsyncResult from BeginGetHostSerial.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace TorvaDor.DriverManagement
{
    public interface IDriverManager
    {
        IDriver CreateDriver(IDriverInformation driverInformation);
        IDriver LoadFrom(string driverAssemblyPath);
        IList<IDriverInformation> ListAvailableDrivers();
        bool IsSupported(Assembly assembly);
        bool IsSupported(string driverAssemblyPath);
        IDriverInformation[] RegisterDriverAssembly(Assembly assembly);
        String GetHostSerial();
        IAsyncResult BeginGetHostSerial(AsyncCallback asyncCallback);
        String EndGetHostSerial(IAsyncResult asyncResult);
    }
}
