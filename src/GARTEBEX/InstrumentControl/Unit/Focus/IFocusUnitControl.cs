/*
 * Controls focus on an instrument: SetFocusDistance fixes a distance, while Autofocus and
 * AutofocusAsync run automatic focusing. Both autofocus methods take a timeout in milliseconds
 * that defaults to 1000 and an allowTargetChange flag that defaults to true. AutofocusState values
 * reach handlers added through RegisterEvent.
 */
using System;
using System.Threading.Tasks;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.InstrumentControl.Unit.Focus
{
    public interface IFocusUnitControl : IUnitControl, IDisposable
    {
        void SetFocusDistance(Distance focusDistance);

        /// <summary>
        /// Autofocus が完了するまで戻ってこない
        /// </summary>
        /// <param name="timeout">タイムアウト[ms]</param>
        /// <param name="allowTargetChange">ターゲットを変えた(フォーカスが外れた)ことにより終了できるかどうか</param>
        /// <returns>成功したかどうか。</returns>
        bool Autofocus(int timeout = 1000, bool allowTargetChange = true);

        /// <summary>
        /// Autofocus が完了するまで戻ってこないが、TaskオブジェクトはすぐにReturnする
        /// </summary>
        /// <param name="timeout">タイムアウト[ms]</param>
        /// <returns>成功したかどうか。</returns>
        Task<bool> AutofocusAsync(int timeout = 1000, bool allowTargetChange = true);

        void RegisterEvent(Action<AutofocusState> eventAction, bool doInitNotify = true);

        void UnregisterEvent(Action<AutofocusState> eventAction);
    }
}
