/*
 * Defines the contract for one instrument: its identity, firmware and optical details, opening and
 * closing a connection over a chosen transport, and handing out unit controls by UnitType. A
 * caller can check a transport or unit with IsSupported or ListSupportedConnectionTypes, open the
 * connection with an optional parameter and retry count, and then request unit controls.
 * Connection state changes reach handlers added with RegisterEvent.
 */
using GARTEBEX.InstrumentControl.Unit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARTEBEX.InstrumentControl
{
    public interface IInstrumentControl : IDisposable
    {
        InstrumentType InstrumentType { get; }
        ConnectionState ConnectionState { get; }

        bool Disposed { get; }

        string Id { get; }
        string Name { get; }
        string Model { get; }
        string SerialNumber { get; }
        string Firmware { get; }

        /// <summary>
        /// キャリア波長情報
        /// </summary>
        double CarrierWaveLength { get; }

        /// <summary>
        /// 大気屈折率(気圧/温度補正)
        /// </summary>
        double RefractiveIndex { get; }

        /// <summary>
        /// Firmwareの無償期間期限日
        /// </summary>
        DateTime FirmwareWarrantyDate { get; }

        /// <summary>
        /// Firmwareの使用期限日
        /// </summary>
        DateTime FirmwareExpireDate { get; }

        /// <summary>
        /// 本体の内部メモリ量
        /// </summary>
        long InstalledMemory { get; }

        /// <summary>
        /// 各通信タイプに対するPING等によるPC側の切断確認を再試行する回数
        /// この回数の試行に失敗したら<see cref="ConnectionState.LinkDown"/>が発行する
        /// </summary>
        int LinkDownWaitTimeout { get; set; }

        bool CanOpenConnection(ConnectionType connectionType, IConnectionParameter parameter = null);

        /// <summary>
        /// Both open methods default retryCount to 0 and report failure as a ConnectionResult such
        /// as FailedNotSupported or FailedInUse rather than as a bool.
        /// </summary>
        ConnectionResult OpenConnection(ConnectionType connectionType, IConnectionParameter connectionParameter = null, int retryCount = 0);

        Task<ConnectionResult> OpenConnectionAsync(ConnectionType connectionType, IConnectionParameter connectionParameter = null, int retryCount = 0);

        bool CloseConnection();

        Task<bool> CloseConnectionAsync();

        /// <summary>
        /// Returns the control through the out parameter, already typed as TUnitControl, which must
        /// be a class implementing IUnitControl.
        /// </summary>
        bool GetUnitControl<TUnitControl>(UnitType unitType, out TUnitControl unitControl) where TUnitControl : class, IUnitControl;

        bool GetUnitControl(UnitType unitType, out IUnitControl unitControl);

        bool IsSupported(UnitType unitType);

        bool IsSupported(ConnectionType connectionType);

        IEnumerable<ConnectionType> ListSupportedConnectionTypes();

        void RegisterEvent(Action<ConnectionState> eventAction);

        void UnregisterEvent(Action<ConnectionState> eventAction);
    }
}
