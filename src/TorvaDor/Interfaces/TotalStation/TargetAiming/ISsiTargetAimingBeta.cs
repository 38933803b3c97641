using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// Parameters of the target aiming.
    /// </summary>
    public interface ISsiTargetAimingBeta : ISsiInterface
    {
        IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes();
        bool IsSupported(TargetAimingParameterType type);
        ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType);
        ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType parameter);
        void SetTargetAimingParameter(ITargetAimingParameter parameter);
        IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback, object state);
        IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback);
        ITargetAimingParameter EndGetTargetAimingParameter(IAsyncResult asyncResult);
        IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback, object state);
        IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback);
        void EndSetTargetAimingParameter(IAsyncResult asyncResult);
    }
}
