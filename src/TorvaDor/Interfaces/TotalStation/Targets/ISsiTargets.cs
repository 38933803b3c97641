using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Lists, creates, reads and sets the target of the instrument.
    /// </summary>
    public interface ISsiTargets : ISsiInterface
    {
        event EventHandler<TargetChangedEventArgs> TargetChanged;
        IEnumerable<TargetType> ListSupportedTargetTypes();
        bool IsSupported(TargetType type);
        ITarget CreateTarget(TargetType targetType);
        ITarget GetTarget();
        void SetTarget(ITarget target);
        IAsyncResult BeginGetTarget(AsyncCallback callback, object state);
        IAsyncResult BeginGetTarget(AsyncCallback callback);
        ITarget EndGetTarget(IAsyncResult asyncResult);
        IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback, object state);
        IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback);
        void EndSetTarget(IAsyncResult asyncResult);
    }
}
