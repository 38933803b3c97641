using System;

namespace TorvaDor.Interfaces.ServiceInfo
{
    /// <summary>
    /// Reads service information of the sensor (runtime, next service date, ...).
    /// </summary>
    public interface ISsiServiceInfo : ISsiInterface
    {
        IServiceInfo GetInfo(ServiceInfoType type);

        TServiceInfo GetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType) where TServiceInfo : class, IServiceInfo;

        TServiceInfo GetInfo<TServiceInfo>() where TServiceInfo : class, IServiceInfo;

        bool HasInfo(ServiceInfoType serviceInfoType);

        IAsyncResult BeginGetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType, AsyncCallback callback, object state) where TServiceInfo : class, IServiceInfo;

        IAsyncResult BeginGetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType, AsyncCallback callback) where TServiceInfo : class, IServiceInfo;

        IAsyncResult BeginGetInfo<TServiceInfo>(AsyncCallback callback, object state) where TServiceInfo : class, IServiceInfo;

        IAsyncResult BeginGetInfo<TServiceInfo>(AsyncCallback callback) where TServiceInfo : class, IServiceInfo;

        TServiceInfo EndGetInfo<TServiceInfo>(IAsyncResult asyncResult) where TServiceInfo : class, IServiceInfo;
    }
}
