/*
 * Defines an instrument's angle unit: reading current or stable angles, setting the horizontal
 * angle, and streaming angle updates that are started and stopped explicitly. Angles,
 * StreamingState and FaceState changes reach handlers added through RegisterEvent. The state and
 * face overloads take doInitNotify, which defaults to true, while the Angles overload does not. An
 * offset captured with StashOffset is later passed to ApplyOffset.
 */
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.InstrumentControl.Unit.Servo;
using GARTEBEX.Model;
using GARTEBEX.Model.Raw;
using System;
using System.Threading.Tasks;

namespace GARTEBEX.InstrumentControl.Unit.Angle
{
    public interface IAngleUnitControl : IUnitControl, IDisposable
    {
        #region Streaming

        StreamingState StreamingState { get; }

        bool StartStreaming();

        Task<bool> StartStreamingAsync();

        bool StopStreaming();

        Task<bool> StopStreamingAsync();

        #endregion

        #region Angle

        Angles GetCurrentAngles();

        Task<Angles> GetCurrentAnglesAsync();

        Angles GetStableAngles();

        Task<Angles> GetStableAnglesAsync();

        bool SetHorizontalAngle(Model.Raw.Angle angle);

        /// <summary>
        /// Offsetを事前に設定する。
        /// Instrumentの電源が切れるか、角度を設定するとリセットされます。
        /// </summary>
        OffsetStash StashOffset();

        /// <summary>
        /// <see cref="StashOffset()"/>で設定したOffsetを反映します。
        /// </summary>
        bool ApplyOffset(OffsetStash offset);

        bool HasHorizontalAngleAdjustmentFeature();

        #endregion

        #region Event

        void RegisterEvent(Action<Angles> eventAction);

        void UnregisterEvent(Action<Angles> eventAction);

        void RegisterEvent(Action<StreamingState> eventAction, bool doInitNotify = true);

        void UnregisterEvent(Action<StreamingState> eventAction);

        void RegisterEvent(Action<FaceState> eventAction, bool doInitNotify = true);

        void UnregisterEvent(Action<FaceState> eventAction);

        #endregion
    }
}
