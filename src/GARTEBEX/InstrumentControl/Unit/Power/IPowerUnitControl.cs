/*
 * Reports an instrument's power source, its level and whether it is external, through streaming
 * that is started and stopped explicitly. PowerSource values and StreamingState changes reach
 * handlers added with RegisterEvent.
 */
using GARTEBEX.Model.Raw;
using System;
using System.Threading.Tasks;

namespace GARTEBEX.InstrumentControl.Unit.Power
{
    public interface IPowerUnitControl : IUnitControl, IDisposable
    {
        StreamingState StreamingState { get; }

        PowerSource PowerSource { get; }

        bool StartStreaming();

        Task<bool> StartStreamingAsync();

        bool StopStreaming();

        Task<bool> StopStreamingAsync();

        void RegisterEvent(Action<PowerSource> eventAction);

        void UnregisterEvent(Action<PowerSource> eventAction);

        void RegisterEvent(Action<StreamingState> eventAction, bool doInitNotify = true);

        void UnregisterEvent(Action<StreamingState> eventAction);
    }
}
