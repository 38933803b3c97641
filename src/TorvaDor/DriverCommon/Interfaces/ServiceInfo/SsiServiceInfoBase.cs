/*
 * Answers service info queries by searching a sequence of IServiceInfo items that each subclass
 * supplies, matching by ServiceInfoType tag or by CLR type. The Begin overloads pass a GetInfo
 * overload to AsyncHelper as the delegate. EndGetInfo hands the IAsyncResult back to AsyncHelper
 * for the typed result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.ServiceInfo;

namespace TorvaDor.DriverCommon.Interfaces.ServiceInfo
{
    public abstract class SsiServiceInfoBase : ISsiServiceInfo
    {
        #region members
        protected SsiServiceInfoBase()
        {
        }
        #endregion

        #region Implementation of ISsiInterface

        public InterfaceType InterfaceType => InterfaceType.ServiceInfo;

        #endregion

        #region Implementation of ISsiServiceInfo

        #region synchronously

        public virtual IServiceInfo GetInfo(ServiceInfoType type)
        {
            // Returns null when no item carries the tag, and throws InvalidOperationException when
            // more than one does.
            return ServiceInfos.SingleOrDefault(a => a.ServiceInfoType == type);
        }

        public virtual TServiceInfo GetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType) where TServiceInfo : class, IServiceInfo
        {
            return ServiceInfos.SingleOrDefault(a => a.ServiceInfoType == serviceInfoType) as TServiceInfo;
        }

        public virtual TServiceInfo GetInfo<TServiceInfo>() where TServiceInfo : class, IServiceInfo
        {
            // OfType filters by runtime type before SingleOrDefault, so two items of type
            // TServiceInfo make this throw, while none gives null.
            return ServiceInfos.OfType<TServiceInfo>().SingleOrDefault();
        }

        public virtual bool HasInfo(ServiceInfoType serviceInfoType)
        {
            return ServiceInfos.Any(a => a.ServiceInfoType == serviceInfoType);
        }

        /// <summary>
        /// Every lookup reads this anew, so subclasses may compute it on demand.
        /// </summary>
        protected abstract IEnumerable<IServiceInfo> ServiceInfos { get; }
        #endregion

        #region asynchronously

        public virtual IAsyncResult BeginGetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType, AsyncCallback callback, object state) where TServiceInfo : class, IServiceInfo
        {
            return AsyncHelper.BeginMethod<ServiceInfoType<TServiceInfo>, TServiceInfo>(GetInfo<TServiceInfo>, serviceInfoType, callback, state);
        }

        public virtual IAsyncResult BeginGetInfo<TServiceInfo>(ServiceInfoType<TServiceInfo> serviceInfoType, AsyncCallback callback) where TServiceInfo : class, IServiceInfo
        {
            // TServiceInfo is inferred from serviceInfoType, so this resolves to the
            // three-argument tag-based overload with a null state.
            return BeginGetInfo(serviceInfoType, callback, null);
        }

        public virtual IAsyncResult BeginGetInfo<TServiceInfo>(AsyncCallback callback) where TServiceInfo : class, IServiceInfo
        {
            // Resolves to the AsyncCallback-and-state overload below, passing a null state.
            return BeginGetInfo<TServiceInfo>(callback, null);
        }

        public virtual IAsyncResult BeginGetInfo<TServiceInfo>(AsyncCallback callback, object state) where TServiceInfo : class, IServiceInfo
        {
            return AsyncHelper.BeginMethod(GetInfo<TServiceInfo>, callback, state);
        }

        public virtual TServiceInfo EndGetInfo<TServiceInfo>(IAsyncResult asyncResult) where TServiceInfo : class, IServiceInfo
        {
            return AsyncHelper.EndMethod<TServiceInfo>(asyncResult);
        }

        #endregion
        #endregion

    }
}
