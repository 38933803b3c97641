/*
 * Parses text commands from the connected client and turns each one into a call on the instrument
 * wrapper or into a reply sent back through the app. A message's first two characters choose one
 * of three groups: "@$" for actions, "@!" for settings and "@?" for queries. The next three
 * characters name the command. Dispatch calls every handler of the matching group in turn, and
 * each handler checks its own five-character prefix, so only the one whose tag matches does any
 * work. Replies start with "@_". Settings that the instrument does not hold are kept in
 * DataManager, which later queries and actions read back.
 */
using System;
using System.Globalization;

using ExtensionClasses;

namespace ObdeNix
{
	/// <summary>
	/// Holds no state of its own beyond the app, used to send replies and log, and the instrument
	/// wrapper that executes commands. Every handler shares the same shape: match the prefix, check
	/// the parameter length, parse fixed-width fields, then act or reply.
	/// </summary>
	public class MessageDispatcher
	{
		//メッセージヘッダー
		private const string actHeader = "@$";
		/// <summary>
		/// Header for setting commands, answered only when a value is rejected or unsupported.
		/// </summary>
		private const string setHeader = "@!";
		/// <summary>
		/// Header for query commands, each of which normally answers with ansHeader plus the same
		/// three-letter tag.
		/// </summary>
		private const string getHeader = "@?";
		private const string ansHeader = "@_";

		/// <summary>
		/// Used only for SendMessage replies; the static App.DebugWriteLine is used for logging
		/// instead.
		/// </summary>
		private App MainApp = null;

		//TotalStation（ObdeNixが接続しているデバイス）との接続クラス
		private SyriFen ToolMng = null;

		/// <summary>
		/// Stores the two collaborators without checking them. A null argument surfaces later, when
		/// a handler first dereferences it.
		/// </summary>
		public MessageDispatcher(App app, SyriFen mng)
		{
			MainApp = app;
			ToolMng = mng;
		}

		/// <summary>
		/// Within each group the three-letter tags are all distinct and equally long, so a message
		/// can start with at most one of them and at most one handler acts. A message with an
		/// unknown tag, or with no known header, falls through every handler and gets no reply.
		/// Only DispatchActionMSR catches exceptions. A parse failure in any other handler, such as
		/// int.Parse on a non-digit, propagates out of Dispatch to its caller.
		/// </summary>
		public void Dispatch(string message)
		{					
			string strParam = string.Empty;
			// The three header checks are independent ifs, but the headers differ in their second
			// character, so only one block can run for a given message.
			if (StartWith(message, actHeader, out strParam))
			{   
				//動作要求
				DispatchActionMSR(message);
				DispatchActionSRM(message);
				DispatchActionFCS(message);
				DispatchActionSCH(message);
				DispatchActionREV(message);
				DispatchActionROT(message);
				DispatchActionROL(message);
				DispatchActionTSM(message);
			}

			// Settings handlers store a value, either on the instrument through ToolMng or in
			// DataManager, and most send nothing back on success.
			if (StartWith(message, setHeader, out strParam))
			{
				//設定系
				DispatchSetT_P(message);
                DispatchSetLPT(message);
                DispatchSetLGT(message);
                DispatchSetALC(message);
				DispatchSetTGT(message);
				DispatchSetMSR(message);
				DispatchSetAVE(message);
				DispatchSetHAN(message);
				DispatchSetPSM(message);
				DispatchSetPNP(message);
				DispatchSetASH(message);
				DispatchSetSCH(message);
				DispatchSetRNG(message);
				DispatchSetAST(message);
				DispatchSetLST(message);
				DispatchSetPIF(message);
				DispatchSetMRC(message);
				DispatchSetNPR(message);
				DispatchSetVRT(message);
				DispatchSetAMD(message);
				DispatchSetLIT(message);
				DispatchSetCPS(message);
				DispatchSetRTI(message);
				DispatchSetBLT(message);
				DispatchSetSBF(message);
		    }

			// Query handlers read current state and answer with "@_" followed by the same tag and
			// a fixed-width value.
			if (StartWith(message, getHeader, out strParam))
			{
				//問い合わせ系
				DispatchGetAVD(message);
				DispatchGetANG(message);
				DispatchGetBAT(message);
				DispatchGetT_P(message);
				DispatchGetTGT(message);
				DispatchGetMSR(message);
				DispatchGetAVE(message);
				DispatchGetPSM(message);
				DispatchGetPNP(message);
				DispatchGetASH(message);
				DispatchGetLPT(message);
				DispatchGetLGT(message);
				DispatchGetALC(message);
				DispatchGetSCH(message);
				DispatchGetSER(message);
				DispatchGetSYS(message);
				DispatchGetRNG(message);
				DispatchGetSPD(message);
				DispatchGetAST(message);
				DispatchGetPRS(message);
				DispatchGetLST(message);
				DispatchGetPIF(message);
				DispatchGetMRC(message);
				DispatchGetNPR(message);
				DispatchGetVRT(message);
				DispatchGetAMD(message);
				DispatchGetLIT(message);
				DispatchGetTLT(message);
                DispatchGetCPS(message);
                DispatchGetRTI(message);
                DispatchGetBLT(message);
                DispatchGetSBF(message);
                DispatchGetDIA(message);
            }
		}

		/// <summary>
		/// Returns whether the message begins with code, using the culture-sensitive string
		/// StartsWith overload. On a match, param receives the message with code removed by
		/// Replace, and otherwise it receives the empty string. For example, "@$MSR205" against
		/// "@$MSR" gives "205".
		/// </summary>
		private bool StartWith(string message, string code, out string param)
		{
			param = string.Empty;
			var ret = message.StartsWith(code);
			if (ret) {
                param = message.Replace(code, string.Empty);
            }
			return ret;
		}

		/// <summary>
		/// 測定開始/停止/終了時処理
		/// </summary> 
		/// <param name="message">MSR=0|1|2_平均回数</param>
		private void DispatchActionMSR(string message)
		{
			// The parameter is a one-digit request code followed by the averaging count. For
			// example, "@$MSR205" gives code 2 and count 5, and "@$MSR1" is rejected by the length
			// check below.
			string strParam = string.Empty;
			if (!StartWith(message, "@$MSR", out strParam))
			{
				//不一致
				return;
			}

			if (strParam.GetByteCount() < 2)
			{
				App.DebugWriteLine("ERROR: DispatchActionMSR:パラメータエラー[" + message + "]");
				return;
			}

			//探査中は処理をキャンセル
			if (ToolMng.IsRunningSearch())
			{
				return;
			}

			try
			{
				// Both parses sit inside the try, so a non-numeric code or count is logged and
				// ignored rather than thrown to Dispatch.
				var reqestCode = int.Parse(strParam.SubstringByte(0, 1));
				var meas_count = int.Parse(strParam.SubstringByte(1));

                // Code 0 stops the measurement. Codes 1 and 2 start it, and any other digit does
                // nothing.
                switch (reqestCode)
				{
					case 0:
						//観測停止
                        ToolMng.StopMeasurement();
						break;
					case 1:
					case 2:
						//1:(初回)観測開始 2:新規観測開始 リモート執務アプリ用
						if (reqestCode == 1)
						{
							// Code 1 discards the count in the message and uses the averaging
							// count stored earlier by "@!AVE". Code 2 uses the count carried in
							// the message itself.
							meas_count = DataManager.MeasCnt;
						}
						// A refused start is reported to the client as "@_ERR0030". A successful
						// start sends nothing from here.
						if (!ToolMng.StartMeasurement(meas_count))
						{
							MainApp.SendMessage("@_ERR0030");
						}
                        break;

                    default:
						break;
				}
			}
			catch (Exception ex)
			{
				App.DebugWriteLine("ERROR: DispatchActionMSR:[" + ex.Message + "]");
				return;
			}
		}
				
		/// <summary>
		/// FCS繰り出し制御
		/// </summary> 
		/// <param name="message">FCS最大パラメータ長(文字数)=0000000</param>
		private void DispatchActionFCS(string message)
		{
			// The seven-character parameter is four digits before the decimal point and three
			// after. All zeros is the special value for autofocus.
			string strParam = string.Empty;
			if (!StartWith(message, "@$FCS", out strParam))
			{
				//不一致
				return;
			}

			if (strParam.GetByteCount() < 7)
			{
				App.DebugWriteLine("ERROR: DispatchActionFCS:パラメータエラー[" + message + "]");
				return;
			}

			// Instruments without a focus unit answer "@_NON005" and nothing else happens.
			if (!ToolMng.IsSupportedUnitFocus())
			{
				MainApp.SendMessage("@_NON005");
				return;
			}

			//繰り出し中は処理をキャンセル
			if (ToolMng.IsRunningFocus()) { return; }

			//ピント調整
			if (strParam == "0000000")
			{
				//オート
				ToolMng.AutoFocusAsync(1000);
			}
			else
			{
				//マニュアル
				var int_part = int.Parse(strParam.SubstringByte(0, 4));
				// Trace for "0012345": int_part is "0012" → 12, dec_part is "345" → 345, and the
				// formatted text "12.345" parses to 12.345. The ":000" format restores leading
				// zeros lost by int.Parse, so "0012005" gives "12.005" rather than "12.5".
				var dec_part = int.Parse(strParam.SubstringByte(4));

				// Both the format and the parse here avoid culture, so the decimal point is always
				// '.' whatever the machine's locale is.
				double fcs_value = double.Parse(string.Format("{0}.{1:000}", int_part, dec_part), CultureInfo.InvariantCulture);

				// The double is cast to the library's Distance type. The cast is the only
				// conversion, so the value is used as the number sent.
				ToolMng.SetFocus((GARTEBEX.Model.Raw.Distance)fcs_value);

				// Manual focus is acknowledged at once with "@_STS040". The autofocus branch sends
				// no acknowledgement here.
				MainApp.SendMessage("@_STS040");
            }
        }

        /// <summary>
        /// 探査開始/停止
        /// </summary> 
        /// <param name="message">SCH最大パラメータ長(文字数)=1</param>
        private void DispatchActionSCH(string message)
		{
			// The parameter must be exactly "0" or "1". Any other non-empty value passes the
			// length check and then falls into the empty default case.
			string strParam = string.Empty;
			if (!StartWith(message, "@$SCH", out strParam))
			{
				//不一致
				return;
			}

			if (strParam.GetByteCount() < 1)
			{
				App.DebugWriteLine("ERROR: DispatchActionSCH:パラメータエラー[" + message + "]");
				return;
			}
			
			switch (strParam)
			{
				case "0":
					//探査停止
					ToolMng.StopSearch();
					break;
				case "1":
					//探査検索
					if (ToolMng.IsCurrentTargetDirectReflex() || !ToolMng.GetUseTargetLock(true))
					{
						//反射プリズム測定モードに切り替える
						ToolMng.SetPrismTarget(true);
					}
					// The search window comes from the angles stored by "@!SCH". If that setting
					// was never sent, the search uses whatever DataManager holds.
					ToolMng.StartSearchAsync(DataManager.SearchRadAngleHoriz, DataManager.SearchRadAngleVerti);
					break;
				default:
					break;
			}			
		}

        /// <summary>
        /// 角度データ配信停止/開始
        /// </summary> 
        /// <param name="message">SRM最大パラメータ長(文字数)=1</param>
        private void DispatchActionSRM(string message)
        {
            // Starts or stops the stream of angle data. Only "0" and "1" are accepted; anything
            // else is logged.
            string strParam = string.Empty;
            if (!StartWith(message, "@$SRM", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 1)
            {
                App.DebugWriteLine("ERROR: DispatchActionSRM:パラメータエラー[" + message + "]");
                return;
            }
            
            switch (strParam)
            {
                case "0":
                    //配信切断
                    ToolMng.StopAngleStreaming();
                    break;
                case "1":
                    //配信接続
                    ToolMng.StartAngleStreaming();
                    break;
                default:
                    App.DebugWriteLine("ERROR: DispatchActionSRM:unknown param[" + message + "]");
                    break;
            }
        }

        /// <summary>
        /// 反転状態を変更する
        /// </summary>
        /// <param name="message">REV</param>
        private void DispatchActionREV(string message)
        {
            // Any text after the tag is ignored, so "@$REV" and "@$REVxyz" both flip the face.
            string strParam = string.Empty;
            if (!StartWith(message, "@$REV", out strParam))
            {
                //不一致
                return;
            }

            ToolMng.FlipFace();
        }

        /// <summary>
        /// 水平動 to 水平角、垂直動 to 垂直角
        /// </summary>
        /// <param name="message"></param>
        private void DispatchActionROL(string message)
        {
            // The layout is mode(1), axis(1), horizontal DDDMMSS(7), vertical DDDMMSS(7), or 16
            // characters in all. Mode "1" means relative to the current pointing. Axis "0" turns
            // the horizontal axis only, "1" the vertical axis only, and "2" both.
            string strParam = string.Empty;
            if (!StartWith(message, "@$ROL", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 3)
            {
                App.DebugWriteLine("ERROR: DispatchActionROL:パラメータエラー[" + message + "]");
                return;
            }

            var modeCode = strParam.SubstringByte(0, 1);
            var rolCode = strParam.SubstringByte(1, 1);

            var hanStr = strParam.SubstringByte(2, 7);
            var aviStr = strParam.SubstringByte(9, 7);

            // Each seven-digit field is rewritten as DDD.MMSS and reverted from DMS. For example,
            // "0453000" becomes "045.3000", that is 45°30'00", and its Raw value is used from here
            // on. The 2π and π/2 arithmetic below treats Raw as radians.
            double han = GARTEBEX.Model.Raw.Angle.Revert(GARTEBEX.Model.Unit.AngleUnitType.Dms, double.Parse(hanStr.SubstringByte(0, 3) + "." + hanStr.SubstringByte(3, 4), CultureInfo.InvariantCulture)).Raw;
            double avi = GARTEBEX.Model.Raw.Angle.Revert(GARTEBEX.Model.Unit.AngleUnitType.Dms, double.Parse(aviStr.SubstringByte(0, 3) + "." + aviStr.SubstringByte(3, 4), CultureInfo.InvariantCulture)).Raw;

            if (modeCode == "1")
            {
                // 現在の角度を取得
                var cab = ToolMng.GetCurrentAngles();

                // 相対角を絶対角にするために補正する
                han += cab.HorizontalAngle.Raw;
                // Normalize keeps the sum within the library's angle range. For example, a current
                // horizontal angle near 350° plus a 20° offset would otherwise exceed a full turn.
                han = GARTEBEX.Model.Raw.Angle.Normalize(han);

                if (DataManager.VertiOfs == VerticalOffset.H0)
                {
                    // With the H0 vertical reference the offset's sign is inverted before it is
                    // added. A positive vertical offset then moves the opposite way to the
                    // instrument's raw vertical angle.
                    avi = -avi;
                }

                avi += cab.VerticalAngle.Raw;
                avi = GARTEBEX.Model.Raw.Angle.Normalize(avi);
            }            
            else
            {
                if (DataManager.VertiOfs == VerticalOffset.H0)
                {
                    // In absolute mode with the H0 reference, the requested angle is mapped onto
                    // the instrument's raw vertical scale. For example, 30°00'00" becomes 2π − π/6
                    // + π/2 before Normalize wraps it. With the other reference the value is used
                    // unchanged.
                    avi = GARTEBEX.Model.Raw.Angle.Normalize((Math.PI * 2.0) - avi + (Math.PI * 0.5));
                }
            }

            // A refused turn and an unknown axis code both answer "@_NON007"; a successful turn
            // sends nothing.
            switch (rolCode)
            {
                case "0":
                    if (!ToolMng.TurnToHorizontal(han))
                    {
                        MainApp.SendMessage("@_NON007");
                    }
                    break;
                case "1":
                    if (!ToolMng.TurnToVertical(avi))
                    {
                        MainApp.SendMessage("@_NON007");
                    }
                    break;
                case "2":
                    if (!ToolMng.TurnToAngles(han, avi))
                    {
                        MainApp.SendMessage("@_NON007");
                    }
                    break;
                default:
                    MainApp.SendMessage("@_NON007");
                    break;
            }
        }

        /// <summary>
        /// 回転開始/停止
        /// </summary>
        /// <param name="message">ROT=0|1_0|1|2|3|4</param>
        private void DispatchActionROT(string message)
        {
            // The layout is on/off(1), speed(1), direction(1). For example, "123" turns left at
            // Third speed, and "0" followed by any two characters stops.
            string strParam = string.Empty;
            if (!StartWith(message, "@$ROT", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 3)
            {
                App.DebugWriteLine("ERROR: DispatchActionROL:パラメータエラー[" + message + "]");
                return;
            }

            // Without joystick support, every request, stop included, is answered with "@_NON007".
            if (!ToolMng.HasJoystickFeature())
            {
                MainApp.SendMessage("@_NON007");
                return;
            }

            // A stop needs only the first digit. The speed and direction digits are not parsed, so
            // a stop with non-digit filler still works.
            if (int.Parse(strParam.SubstringByte(0, 1)) == 0)
            {
                //回転停止
                ToolMng.StopJoystick();

                return;
            }

            //速度
            var spdCode = int.Parse(strParam.SubstringByte(1, 1));
            var spd = GARTEBEX.InstrumentControl.Unit.Servo.JoystickSpeed.Low;
            // Speed codes 1–4 map to Second–OverTop, and any other digit falls back to Low.
            switch (spdCode)
            {
                case 1:
                    spd = GARTEBEX.InstrumentControl.Unit.Servo.JoystickSpeed.Second;
                    break;
                case 2:
                    spd = GARTEBEX.InstrumentControl.Unit.Servo.JoystickSpeed.Third;
                    break;
                case 3:
                    spd = GARTEBEX.InstrumentControl.Unit.Servo.JoystickSpeed.Top;
                    break;
                case 4:
                    spd = GARTEBEX.InstrumentControl.Unit.Servo.JoystickSpeed.OverTop;
                    break;
                default:
                    spd = GARTEBEX.InstrumentControl.Unit.Servo.JoystickSpeed.Low;
                    break;
            }

            // Directions 1–4 map to Up, Down, Left and Right. Any other digit starts no movement
            // and sends no reply, although speed was already worked out.
            switch (int.Parse(strParam.SubstringByte(2, 1)))
            {
                case 1:
                    //上
                    ToolMng.StartJoystick(GARTEBEX.InstrumentControl.Unit.Servo.JoystickDirection.Up, spd);
                    break;
                case 2:
                    //下
                    ToolMng.StartJoystick(GARTEBEX.InstrumentControl.Unit.Servo.JoystickDirection.Down, spd);
                    break;
                case 3:
                    //左
                    ToolMng.StartJoystick(GARTEBEX.InstrumentControl.Unit.Servo.JoystickDirection.Left, spd);
                    break;
                case 4:
                    //右
                    ToolMng.StartJoystick(GARTEBEX.InstrumentControl.Unit.Servo.JoystickDirection.Right, spd);
                    break;
            }
        }

        /// <summary>
        /// 傾斜データ配信 開始/停止
        /// </summary>
        /// <param name="message">TSM=0|1</param>
        private void DispatchActionTSM(string message)
        {
            // Starts or stops the stream of tilt data. An empty parameter returns silently, and
            // any value other than "0" or "1" is logged.
            string strParam = string.Empty;
            if (!StartWith(message, "@$TSM", out strParam))
            {
                //不一致
                return;
            }

            if (string.IsNullOrEmpty(strParam))
            {
                return;
            }

            switch (strParam)
            {
                case "0":
                    //配信切断
                    ToolMng.StopTiltStreaming();
                    break;
                case "1":
                    //配信接続
                    ToolMng.StartTiltStreaming();
                    break;
                default:
                    App.DebugWriteLine("ERROR: DispatchActionTSM:unknown param[" + message + "]");
                    break;
            }
        }


        //////////////////////////////////////////////////////////////////////////////////////
        //ここから設定系

        /// <summary>
        /// 気圧と温度をセットする  ※リモート執務では使用しない
        /// </summary>
        /// <param name="message">T-P=温度(4桁)気圧(6桁)</param>
        private void DispatchSetT_P(string message)
        {
            // The layout is temperature(4) then pressure(6). For example, "0215101325" sets 21.5
            // for temperature and 1013.25 for pressure.
            string strParam = string.Empty;
            if (!StartWith(message, "@!T-P", out strParam))
            {
                //不一致
                return;
            }
            if (strParam.GetByteCount() < 10)
            {
                App.DebugWriteLine("ERROR: DispatchSetT_P:パラメータエラー[" + message + "]");
                return;
            }
            //温度
            var tempStr = strParam.SubstringByte(0, 4);
            string tempData1 = tempStr.SubstringByte(0, 1);
            string tempData2 = tempStr.SubstringByte(1, 2);
            string tempData3 = tempStr.SubstringByte(3, 1);
            // The first temperature character is dropped only when it is "0". Anything else, such
            // as a sign, is kept, so "-055" becomes "-05.5" → −5.5 and "0215" becomes "21.5".
            DataManager.Temp = Convert.ToDouble((tempData1 == "0" ? "" : tempData1) + tempData2 + "." + tempData3, CultureInfo.InvariantCulture);
            //気圧
            var pressStr = strParam.SubstringByte(4, 6);
            var pressData1 = pressStr.SubstringByte(0, 4);
            var pressData2 = pressStr.SubstringByte(4, 2);
            // The six pressure digits split four and two around an inserted point: "101325" →
            // "1013.25". Both conversions use the invariant culture, so '.' is always the decimal
            // separator.
            DataManager.Press = Convert.ToDouble(pressData1 + "." + pressData2, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// スポットガイド投光 起動/停止
        /// </summary>
        /// <param name="message">LPT=0|1</param>
        private void DispatchSetLPT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!LPT", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 1)
            {
                App.DebugWriteLine("ERROR: DispatchSetLPT:パラメータエラー[" + message + "]");
                return;
            }

            // A laser pointer request on hardware without one answers "@_NON001" for both on and
            // off.
            if (!ToolMng.IsSupportedLaserPointer())
            {
                MainApp.SendMessage("@_NON001");
                return;
            }

            switch (strParam)
            {
                case "0":
                    ToolMng.SetLaserPointer(false);
                    break;
                case "1":
                    // The spot guide and the tracking light are not left on together: switching
                    // the pointer on first turns the tracking light off if it is lit.
                    // DispatchSetLGT applies the same rule in reverse.
                    if (ToolMng.GetTrackLightState())
                    {
                        ToolMng.SetTrackLightState(false);
                    }

                    ToolMng.SetLaserPointer(true);
                    break;

                default:
                    App.DebugWriteLine("ERROR: DispatchSetLPT:パラメータエラー[" + message + "]");
                    break;
            }
        }

        /// <summary>
        /// トラッキングガイド投光 起動/停止
        /// </summary>
        /// <param name="message">LGT=0|1</param>
        private void DispatchSetLGT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!LGT", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 1)
            {
                App.DebugWriteLine("ERROR: DispatchSetLGT:パラメータエラー[" + message + "]");
                return;
            }

            // Without the tracking light feature the reply is "@_NON004", and the state is left
            // alone.
            if (!ToolMng.HasTrackLightFeature())
            {
                MainApp.SendMessage("@_NON004");
                return;
            }

            switch (strParam)
            {
                case "0":
                    ToolMng.SetTrackLightState(false);
                    break;
                case "1":
                    // Mirrors DispatchSetLPT: the laser pointer is switched off before the
                    // tracking light comes on.
                    if (ToolMng.GetLaserPointer())
                    {
                        ToolMng.SetLaserPointer(false);
                    }

                    ToolMng.SetTrackLightState(true);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 自動視準オン/オフ
        /// </summary>
        /// <param name="message">ALC=0|1</param>
        private void DispatchSetALC(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!ALC", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 1)
            {
                App.DebugWriteLine("ERROR: DispatchSetALC:パラメータエラー[" + message + "]");
                return;
            }

            // Hardware without target lock answers "@_NON002". Otherwise "0" and "1" switch to
            // prism mode with lock off or on, and other values are ignored.
            if (!ToolMng.IsSupportedTargetLock())
            {
                MainApp.SendMessage("@_NON002");
                return;
            }

            switch (strParam)
            {
                case "0":
                    ToolMng.SetPrismTarget(false);
                    break;
                case "1":
                    ToolMng.SetPrismTarget(true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ターゲットを設定 反射プリズム/直接反射
        /// </summary>
        /// <param name="message">TGT=0|1</param>
        private void DispatchSetTGT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!TGT", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 1)
            {
                App.DebugWriteLine("ERROR: DispatchSetTGT:パラメータエラー[" + message + "]");
                return;
            }
            
            // "0" selects prism mode and keeps the current target-lock preference. "1" selects
            // direct reflex and carries the current laser pointer state into that mode. Other
            // values change nothing.
            if (strParam == "0")
            {
                //反射プリズム測定モードに切り替える
                ToolMng.SetPrismTarget(ToolMng.GetUseTargetLock(true));                
            }
            else if (strParam == "1")
            {
                //直接反射測定モードに切り替える
                ToolMng.SetDirectReflexTarget(ToolMng.GetLaserPointer());
            }
        }

        /// <summary>
        /// 測定モードを設定 通常/追尾
        /// </summary>
        /// <param name="message">MSR=0|1</param>
        private void DispatchSetMSR(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!MSR", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 1)
            {
                App.DebugWriteLine("ERROR: DispatchSetMSR:パラメータエラー[" + message + "]");
                return;
            }

            // Only "0" selects Fine; every other value, including "1" and unexpected characters,
            // selects Coarse. DispatchGetMSR reports Fine as "0" and anything else as "1".
            ToolMng.SetMeasurementMode((strParam == "0" ? GARTEBEX.InstrumentControl.Unit.Measurement.MeasurementMode.Fine : GARTEBEX.InstrumentControl.Unit.Measurement.MeasurementMode.Coarse));
        }

        /// <summary>
        /// 距離測定値を取得する際の平均化回数
        /// </summary>
        /// <param name="message">AVE=01~99</param>
        private void DispatchSetAVE(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!AVE", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 2)
            {
                App.DebugWriteLine("ERROR: DispatchSetAVE:パラメータエラー[" + message + "]");
                return;
            }

            // The whole parameter is parsed, not just two characters. "05" stores 5, which
            // "@$MSR1" later uses and "@?AVE" reports back as "05".
            DataManager.MeasCnt = int.Parse(strParam);
        }

        /// <summary>
        /// 水平角を設定
        /// </summary>
        /// <param name="message">HAN=000.0000</param>
        private void DispatchSetHAN(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!HAN", out strParam))
            {
                //不一致
                return;
            }

            // The seven characters are DDDMMSS. For example, "1203000" becomes "120.3000", that is
            // 120°30'00", which is reverted from DMS and set as the instrument's horizontal angle.
            if (strParam.GetByteCount() < 7)
            {
                App.DebugWriteLine("ERROR: DispatchSetHAN:パラメータエラー[" + message + "]");
                return;
            }

            var hanInt1 = strParam.SubstringByte(0, 3);
            var hanInt2 = strParam.SubstringByte(3, 4);

            var han = GARTEBEX.Model.Raw.Angle.Revert(GARTEBEX.Model.Unit.AngleUnitType.Dms, double.Parse(hanInt1 + "." + hanInt2, CultureInfo.InvariantCulture));
            // Unlike the search and turn handlers, this passes the Angle object itself rather than
            // its Raw value.
            ToolMng.SetHorizontalAngle(han);
        }


        /// <summary>
        /// PSMをセットする   ※リモート執務では使用しない。
        /// </summary>
        /// <param name="message">PSM=0000~9999</param>
        private void DispatchSetPSM(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!PSM", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 4)
            {
                App.DebugWriteLine("ERROR: DispatchSetPSM:パラメータエラー[" + message + "]");
                return;
            }

            var data1 = strParam.SubstringByte(0, 1);
            var data2 = strParam.SubstringByte(1, 3);

            // The first character is dropped only when it is "0". "0123" gives 123 and "-030"
            // gives −30; any other non-digit first character makes int.Parse throw.
            ToolMng.SetPsm(int.Parse((data1 == "0" ? "" : data1) + data2));
        }

        /// <summary>
        /// 非プリズム測定 定数付加値をセットする   ※リモート執務では使用しない。
        /// </summary>
        /// <param name="message">PNP=0000~9999</param>
        private void DispatchSetPNP(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!PNP", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 4)
            {
                App.DebugWriteLine("ERROR: DispatchSetPNP:パラメータエラー[" + message + "]");
                return;
            }

            var data1 = strParam.SubstringByte(0, 1);
            var data2 = strParam.SubstringByte(1, 3);

            // Parsed exactly like the PSM value, but kept only in DataManager, not sent to the
            // instrument. "@?PNP" reports it back.
            DataManager.NonPrismConst = int.Parse((data1 == "0" ? "" : data1) + data2);
        }

        /// <summary>
        /// オートサーチ 有効/無効
        /// </summary>
        /// <param name="message">ASH=0|1</param>
        private void DispatchSetASH(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!ASH", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 1)
            {
                App.DebugWriteLine("ERROR: DispatchSetASH:パラメータエラー[" + message + "]");
                return;
            }

            // Only "1" enables auto search; every other value disables it.
            DataManager.AutoSearch = (strParam == "1" ? true : false);
        }

        /// <summary>
        /// サーチ水平角度と垂直角度
        /// </summary>
        /// <param name="message">SCH=000.0000_0059.9999</param>
        private void DispatchSetSCH(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!SCH", out strParam))
            {
                //不一致
                return;
            }

            // Two seven-character DDDMMSS fields, horizontal then vertical. For example,
            // "01000000050000" stores 10°00'00" and 5°00'00" after DMS reversion.
            if (strParam.GetByteCount() < 14)
            {
                App.DebugWriteLine("ERROR: DispatchSetSCH:パラメータエラー[" + message + "]");
                return;
            }

            var hanStr = strParam.SubstringByte(0, 7);
            var aviStr = strParam.SubstringByte(7, 7);

            // Stored as Raw angle values, the same units that StartSearchAsync receives in
            // DispatchActionSCH and that DispatchGetSCH converts back for display.
            DataManager.SearchRadAngleHoriz = GARTEBEX.Model.Raw.Angle.Revert(GARTEBEX.Model.Unit.AngleUnitType.Dms, double.Parse(hanStr.SubstringByte(0, 3) + "." + hanStr.SubstringByte(3, 4), CultureInfo.InvariantCulture)).Raw;
            DataManager.SearchRadAngleVerti = GARTEBEX.Model.Raw.Angle.Revert(GARTEBEX.Model.Unit.AngleUnitType.Dms, double.Parse(aviStr.SubstringByte(0, 3) + "." + aviStr.SubstringByte(3, 4), CultureInfo.InvariantCulture)).Raw;
        }

        /// <summary>
        /// ターゲット探査する無反射レンジ (直接反射の時)
        /// </summary>
        /// <param name="message">RNG=0000_1000</param>
        private void DispatchSetRNG(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!RNG", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 8)
            {
                App.DebugWriteLine("ERROR: DispatchSetRNG:パラメータエラー[" + message + "]");
                return;
            }


            // Two four-digit ranges, minimum then maximum. For example, "00501000" stores 50 and
            // 1000. No check is made that the minimum is below the maximum.
            var min_r = strParam.SubstringByte(0, 4);
            var max_r = strParam.SubstringByte(4, 4);

            DataManager.NonPrismMeasureMinRange = int.Parse(min_r);
            DataManager.NonPrismMeasureMaxRange = int.Parse(max_r);
        }

        /// <summary>
        /// 自動視準解除の時間(/秒), 0の場合は解除無し, プリズムのみ有効
        /// </summary>
        /// <param name="message">AST=0_0~2</param>
        private void DispatchSetAST(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!AST", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 3)
            {
                App.DebugWriteLine("ERROR: DispatchSetAST:パラメータエラー[" + message + "]");
                return;
            }

            // A first character of "1" is refused with "@_NON008" and nothing is stored.
            if (strParam.SubstringByte(0, 1) == "1")
            {
                MainApp.SendMessage("@_NON008");
                return;
            }

            // Only the second character is used as the time. For example, "020" sets 2, and the
            // third character is read by nothing. DispatchGetAST echoes the value in the same
            // three-character shape.
            ToolMng.SetLostTargetFollowTime(int.Parse(strParam.SubstringByte(1, 1)));
        }

        /// <summary>
        /// 測定結果保存 しない/する
        /// </summary>
        /// <param name="message">LST=0|1</param>
        private void DispatchSetLST(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!LST", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 1)
            {
                App.DebugWriteLine("ERROR: DispatchSetLST:パラメータエラー[" + message + "]");
                return;
            }
        }

        /// <summary>
        /// プリズム定数
        /// </summary>
        /// <param name="message">PIF=1_1_1_1_1</param>
        private void DispatchSetPIF(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!PIF", out strParam))
            {
                //不一致
                return;
            }

            // Each of the first five characters is one digit code, passed in order to
            // SetPrismParam. For example, "12301" gives 1, 2, 3, 0, 1.
            if (strParam.GetByteCount() < 5)
            {
                App.DebugWriteLine("ERROR: DispatchSetPIF:パラメータエラー[" + message + "]");
                return;
            }

            int code1 = int.Parse(strParam.SubstringByte(0, 1));
            int code2 = int.Parse(strParam.SubstringByte(1, 1));
            int code3 = int.Parse(strParam.SubstringByte(2, 1));
            int code4 = int.Parse(strParam.SubstringByte(3, 1));
            int code5 = int.Parse(strParam.SubstringByte(4, 1));

            ToolMng.SetPrismParam(code1, code2, code3, code4, code5);
        }

        /// <summary>
        /// USB大気補正 無効/有効
        /// </summary>
        /// <param name="message">MRC=0|1</param>
        private void DispatchSetMRC(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!MRC", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 1)
            {
                App.DebugWriteLine("ERROR: DispatchSetMRC:パラメータエラー[" + message + "]");
                return;
            }

            // "0" turns weather correction off and "1" turns it on. Any other first character
            // leaves the stored setting as it was.
            var code = strParam.SubstringByte(0, 1);
            if (code == "0")
            {
                DataManager.EnableWeather = false;
                return;
            }
            else if (code == "1")
            {
                DataManager.EnableWeather = true;
            }
        }

        /// <summary>
        /// 非プリズム標準偏差設定
        /// </summary>
        /// <param name="message">NPR=00~99</param>
        private void DispatchSetNPR(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!NPR", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 2)
            {
                App.DebugWriteLine("ERROR: DispatchSetNPR:パラメータエラー[" + message + "]");
                return;
            }

            // Two digits, 00 to 99, stored as an int. "@?NPR" pads it back to two digits.
            DataManager.NonPrismStdDev = int.Parse(strParam.SubstringByte(0, 2));
        }

        /// <summary>
        /// 鉛直角度の基準値設定
        /// </summary>
        /// <param name="message">VRT=0|1</param>
        private void DispatchSetVRT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!VRT", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 1)
            {
                App.DebugWriteLine("ERROR: DispatchSetVRT:パラメータエラー[" + message + "]");
                return;
            }

            // 00=0度(H0) / 01=90度(VZ)
            DataManager.VertiOfs = strParam.SubstringByte(0, 1) == "0" ? VerticalOffset.H0 : VerticalOffset.T0;
        }

        /// <summary>
        /// 角度最小取得
        /// </summary>
        /// <param name="message">AMD=01|05|10</param>
        private void DispatchSetAMD(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!AMD", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 2)
            {
                App.DebugWriteLine("ERROR: DispatchSetAMD:パラメータエラー[" + message + "]");
                return;
            }

            // The whole parameter is parsed as a number, so "01", "05" and "10" map to 1, 5 and 10
            // seconds. Any other value is logged and leaves the current setting in place.
            switch (int.Parse(strParam))
            {
                case 1:
                    DataManager.MinimumAngleSecond = Second.S1;
                    break;
                case 5:
                    DataManager.MinimumAngleSecond = Second.S5;
                    break;
                case 10:
                    DataManager.MinimumAngleSecond = Second.S10;
                    break;
                default:
                    App.DebugWriteLine("ERROR: DispatchSetAMD:パラメータエラー[" + message + "]");
                    break;
            }
        }

        /// <summary>
        /// ライブ画像治具の補正値
        /// </summary>
        /// <param name="message">LIT=0_0_0_0_0</param>
        private void DispatchSetLIT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!LIT", out strParam))
            {
                //不一致
                return;
            }

            // Any "@!LIT" message, whatever its parameter, is answered with "@_NON010" and changes
            // nothing.
            MainApp.SendMessage("@_NON010");
        }

        /// <summary>
        /// コンペンセータ有効/無効
        /// </summary>
        /// <param name="message">CPS=0|1</param>
        private void DispatchSetCPS(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!CPS", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 1)
            {
                App.DebugWriteLine("ERROR: DispatchSetCPS:パラメータエラー[" + message + "]");
                return;
            }

            // The wire value is inverted here: "0" passes true and any other character passes
            // false. DispatchGetCPS reverses the same mapping, answering "0" for true.
            ToolMng.SetCompensatorState(strParam.SubstringByte(0, 1) == "0");
        }

        /// <summary>
        /// 輝度
        /// </summary>
        /// <param name="message">RTI=000~255</param>
        private void DispatchSetRTI(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!RTI", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 3)
            {
                App.DebugWriteLine("ERROR: DispatchSetRTI:パラメータエラー[" + message + "]");
                return;
            }

            // The first three digits are passed as they are, for example "128" → 128. No range
            // check is made, so "999" is passed on unchanged.
            ToolMng.SetBrightness(int.Parse(strParam.SubstringByte(0, 3)));
        }

        /// <summary>
        /// バックライトON/OFF
        /// </summary> 
        /// <param name="message">BLT</param>
        private void DispatchSetBLT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!BLT", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 1)
            {
                App.DebugWriteLine("ERROR: DispatchSetBLT:パラメータエラー[" + message + "]");
                return;
            }

            // Only "1" turns the display on; every other digit turns it off. A non-digit throws
            // from int.Parse.
            ToolMng.SetDisplayState(int.Parse(strParam.SubstringByte(0, 1)) == 1);
        }


        /// <summary>
        /// サイドボタンのキー起動対象を下地ボタン向けにする
        /// </summary>
        /// <param name="message"></param>
        private void DispatchSetSBF(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@!SBF", out strParam))
            {
                //不一致
                return;
            }

            if (strParam.GetByteCount() < 1)
            {
                App.DebugWriteLine("ERROR: DispatchSetSBF:パラメータエラー[" + message + "]");
                return;
            }

            // Only "1" means true; every other digit means false.
            bool isFocus = (int.Parse(strParam.SubstringByte(0, 1)) == 1);

            // The choice is stored in DataManager only when the instrument accepts it. "@?SBF"
            // therefore reports the last accepted value, not the last requested one.
            if (ToolMng.SetSideButtonIsFocus(isFocus))
            {
                DataManager.SideButtonFocus = isFocus;  //サイドボタンの設定が下地ボタンを対象にするか。
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////////
        //ここから問い合わせ系

        /// <summary>
        /// 距離、方位値取得
        /// </summary>
        /// <param name="message">AVD=00000+000.0000-89.0000+0.002</param>
        private void DispatchGetAVD(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?AVD", out strParam))
            {
                //不一致
                return;
            }

            // The current angles are read live, but the distance is DataManager.LastSd, the last
            // stored slope distance, so it may be older than the angles. DataManager.AVD builds
            // the reply text.
            var hv = ToolMng.GetCurrentAngles();

            MainApp.SendMessage("@_AVD" + DataManager.AVD(hv.HorizontalAngle.Raw, hv.VerticalAngle.Raw, DataManager.LastSd));
        }

        /// <summary>
        /// 水平垂直角取得
        /// </summary>
        /// <param name="message">ANG</param>
        private void DispatchGetANG(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?ANG", out strParam))
            {
                //不一致
                return;
            }

            // Reads the angles live and has DataManager.ANG format them. No distance is included.
            var hv = ToolMng.GetCurrentAngles();
            MainApp.SendMessage("@_ANG" + DataManager.ANG(hv.HorizontalAngle.Raw, hv.VerticalAngle.Raw));
        }


        /// <summary>
        /// 電池情報取得
        /// </summary>
        /// <param name="message">BAT=00|01|10</param>
        private void DispatchGetBAT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?BAT", out strParam))
            {
                //不一致
                return;
            }

            // Internal battery levels are reduced to a two-digit tenth scale, and external power
            // always reports "10".
            if (!ToolMng.IsExternalBattery())
            {
                var c = ToolMng.GetBatteryLevel();
                // A level of 0 answers "00".
                if (c == 0)
                {
                    MainApp.SendMessage("@_BAT00");
                    MainApp.SendMessage("@_BAT00");
                }
                else if (c.ToString().Length == 1)
                {
                    // Single-digit levels 1 to 9 all report "01".
                    MainApp.SendMessage("@_BAT01");
                }
                else
                {
                    var per = 0;

                    if (c >= 100)
                    {
                        per = 10;
                    }
                    else
                    {
                        // For two-digit levels the tens digit plus one is the result: 47 → 4 + 1 =
                        // 5 → "@_BAT05", and 90 → "10".
                        per = int.Parse(c.ToString().SubstringByte(0, 1)) + 1;
                    }

                    MainApp.SendMessage("@_BAT" + per.ToString().PadLeftByte(2, '0'));
                }
            }
            else
            {
                //外部電源は100%で表現する
                MainApp.SendMessage("@_BAT10");
            }
        }
        /// <summary>
        /// 気圧と温度の取得 ※リモート執務では使用しない。
        /// </summary>
        /// <param name="message">T-P=????</param>
        private void DispatchGetT_P(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?T-P", out strParam))
            {
                //不一致
                return;
            }

            // DataManager.T_P already holds the reply text, so the format of the answer is set
            // there.
            MainApp.SendMessage("@_T-P" + DataManager.T_P);
        }

        /// <summary>
        /// ターゲット取得
        /// </summary>
        /// <param name="message">TGT=0|1</param>
        private void DispatchGetTGT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?TGT", out strParam))
            {
                //不一致
                return;
            }

            // Reports "1" for direct reflex and "0" for any other target mode, matching the codes
            // accepted by "@!TGT".
            MainApp.SendMessage("@_TGT" + (ToolMng.IsCurrentTargetDirectReflex() ? "1" : "0"));
        }

        /// <summary>
        /// 測定モード取得(通常/追尾)
        /// </summary>
        /// <param name="message">MSR=0|1</param>
        private void DispatchGetMSR(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?MSR", out strParam))
            {
                //不一致
                return;
            }

            MainApp.SendMessage("@_MSR" + (ToolMng.GetMeasurementMode() == GARTEBEX.InstrumentControl.Unit.Measurement.MeasurementMode.Fine ? "0" : "1"));
        }

        /// <summary>
        /// 差距離測定値を取得する際の平均化回数 取得
        /// </summary>
        /// <param name="message">AVE??</param>
        private void DispatchGetAVE(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?AVE", out strParam))
            {
                //不一致
                return;
            }
            
            // The count is padded to at least two digits: 5 → "@_AVE05". A count of 100 or more
            // would produce three digits.
            MainApp.SendMessage($"{ansHeader}{"AVE"}{DataManager.MeasCnt:00}");
        }

        /// <summary>
        /// PSMの取得 ※リモート執務では使用しない。
        /// </summary>
        /// <param name="message">PSM=0000~9999</param>
        private void DispatchGetPSM(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?PSM", out strParam))
            {
                //不一致
                return;
            }

            // Appends DataManager's preformatted PSM text unchanged.
            MainApp.SendMessage("@_PSM" + DataManager.PSM);
        }

        /// <summary>
        /// 非プリズムの定数付加値の取得 ※リモート執務では使用しない。
        /// </summary>
        /// <param name="message">PNP=0000~9999</param>
        private void DispatchGetPNP(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?PNP", out strParam))
            {
                //不一致
                return;
            }

            // Appends DataManager's preformatted PNP text unchanged.
            MainApp.SendMessage("@_PNP" + DataManager.PNP);
        }

        /// <summary>
        /// オートサーチの取得
        /// </summary>
        /// <param name="message">ASH=0|1</param>
        private void DispatchGetASH(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?ASH", out strParam))
            {
                //不一致
                return;
            }

            // Reports the flag stored by "@!ASH" as "1" or "0".
            MainApp.SendMessage("@_ASH" + (DataManager.AutoSearch ? "1" : "0"));
        }

        /// <summary>
        /// スポットガイド投光 起動/停止
        /// </summary>
        /// <param name="message">LPT=0|1</param>
        private void DispatchGetLPT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?LPT", out strParam))
            {
                //不一致
                return;
            }

            // Uses the same unsupported reply, "@_NON001", as the matching setting handler.
            if (!ToolMng.IsSupportedLaserPointer())
            {
                MainApp.SendMessage("@_NON001");
                return;
            }

            MainApp.SendMessage("@_LPT" + (ToolMng.GetLaserPointer() ? "1" : "0"));
        }

        /// <summary>
        /// トラッキングガイド投光 起動/停止
        /// </summary>
        /// <param name="message">LGT=0|1</param>
        private void DispatchGetLGT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?LGT", out strParam))
            {
                //不一致
                return;
            }

            // Uses the same unsupported reply, "@_NON004", as the matching setting handler.
            if (!ToolMng.HasTrackLightFeature())
            {
                MainApp.SendMessage("@_NON004");
                return;
            }

            MainApp.SendMessage("@_LGT" + (ToolMng.GetTrackLightState() ? "1" : "0"));
        }

        /// <summary>
        /// 自動視準オン/オフ
        /// </summary>
        /// <param name="message">ALC=0|1|2</param>
        private void DispatchGetALC(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?ALC", out strParam))
            {
                //不一致
                return;
            }

            if (!ToolMng.IsSupportedTargetLock())
            {
                MainApp.SendMessage("@_NON002");
                return;
            }

            // The reply is "0" when the lock state cannot be read, or is neither Locked nor
            // Unlocked. It is "1" when locked and "2" when unlocked.
            var message_ret = "0";
            // The starting value only satisfies the ref parameter's definite-assignment rule. When
            // GetTargetLockState returns false, istate is not read.
            var istate = GARTEBEX.InstrumentControl.Unit.Target.TargetlockState.Locked;

            if (ToolMng.GetTargetLockState(ref istate))
            {
                if (istate == GARTEBEX.InstrumentControl.Unit.Target.TargetlockState.Locked)
                {
                    message_ret = "1";
                }
                else if (istate == GARTEBEX.InstrumentControl.Unit.Target.TargetlockState.Unlocked)
                {
                    message_ret = "2";
                }
            }
            MainApp.SendMessage("@_ALC" + message_ret);
        }

        /// <summary>
        /// サーチ ナローレンジ(名前が良くないが・・・)
        /// </summary>
        /// <param name="message">SCH=0000000_0000000</param>
        private void DispatchGetSCH(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?SCH", out strParam))
            {
                //不一致
                return;
            }

            // Converts the stored search angles back to DMS display numbers and shifts the point
            // four places. If ToDisp returns 10.0 for the horizontal angle, 10.0 × 10000 = 100000,
            // which formats as "0100000", the same layout "@!SCH" accepts.
            var hori = GARTEBEX.Model.Raw.Angle.ToDisp(GARTEBEX.Model.Unit.AngleUnitType.Dms, DataManager.SearchRadAngleHoriz, true) * 10000;
            var vert = GARTEBEX.Model.Raw.Angle.ToDisp(GARTEBEX.Model.Unit.AngleUnitType.Dms, DataManager.SearchRadAngleVerti, true) * 10000;

            MainApp.SendMessage("@_SCH" + hori.ToString("0000000") + vert.ToString("0000000"));
        }

        /// <summary>
        /// モデル番号、製造番号、ファームウェアバージョン問い合わせ
        /// </summary>
        /// <param name="message">SER</param>
        private void DispatchGetSER(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?SER", out strParam))
            {
                //不一致
                return;
            }

            //モデル番号
            var model_no = ToolMng.GetModel();
            // Each of the three fields is cut or space-padded to 20, so the reply is always
            // "@_SER" plus 60 characters. The client can then split it at fixed offsets.
            model_no = (model_no.Length > 20 ? model_no.SubstringByte(0, 20) : model_no.PadRightByte(20, ' '));
            //製造番号
            var lot_no = ToolMng.GetSerialNumber();
            lot_no = (lot_no.Length > 20 ? lot_no.SubstringByte(0, 20) : lot_no.PadRightByte(20, ' '));
            //ファームウェアバージョン
            var fw_ver = ToolMng.GetFirmware();
            fw_ver = (fw_ver.Length > 20 ? fw_ver.SubstringByte(0, 20) : fw_ver.PadRightByte(20, ' '));

            MainApp.SendMessage("@_SER" + model_no + lot_no + fw_ver);
        }

        /// <summary>
        /// 対象機器の特徴を取得
        /// </summary>
        /// <param name="message">SYS</param>
        private void DispatchGetSYS(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?SYS", out strParam))
            {
                //不一致
                return;
            }

            // Builds a string of one-character flags, "1" when present. A flag's position is its
            // meaning to the client, so inserting or removing an entry shifts every later flag.
            string message_ret = ToolMng.IsSupportedBluetoothRadio() ? "1" : "0";   // Bluetooth可否

            message_ret += ToolMng.IsSupportedLaserPointer() ? "1" : "0";           // レーザーポインター有無

            message_ret += ToolMng.IsSupportedTargetLock() ? "1" : "0";             // 自動視準有無
            message_ret += ToolMng.IsSupportedTargetLock() ? "1" : "0";
            message_ret += "0";                             // （未使用）

            message_ret += "0";                             // （未使用）

            message_ret += ToolMng.HasTrackLightFeature() ? "1" : "0";              // トラッキングライト有無

            message_ret += ToolMng.IsSupportedUnitFocus() ? "1" : "0";              // 繰り出し有無

            message_ret += ToolMng.IsSupportedUnitVision() ? "1" : "0";             // カメラ有無

            message_ret += ToolMng.IsSupportedUnitServo() ? "1" : "0";              // サーボ有無
            message_ret += ToolMng.HasPressureFeature() ? "1" : "0";                // 気象測定機
            message_ret += "0";                             // （未使用）

            MainApp.SendMessage("@_SYS" + message_ret);
        }

        /// <summary>
        /// 設定された探査レンジ
        /// </summary>
        /// <param name="message">RNG</param>
        private void DispatchGetRNG(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?RNG", out strParam))
            {
                //不一致
                return;
            }

            // Each range is zero-padded to four digits, giving the same eight-character layout
            // "@!RNG" accepts: 50 and 1000 become "00501000".
            var msgMin = DataManager.NonPrismMeasureMinRange.ToString("0000");
            var msgMax = DataManager.NonPrismMeasureMaxRange.ToString("0000");

            MainApp.SendMessage("@_RNG" + msgMin + msgMax);
        }

        /// <summary>
        /// 対象物追跡の速度設定
        /// </summary>
        /// <param name="message">SPD</param>
        private void DispatchGetSPD(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?SPD", out strParam))
            {
                //不一致
                return;
            }
        }
        /// <summary>
        /// ターゲットロストまでのオートトラッキング継続時間
        /// </summary>
        /// <param name="message">AST</param>
        private void DispatchGetAST(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?AST", out strParam))
            {
                //不一致
                return;
            }

            int target = ToolMng.GetLostTargetFollowTime();
            // Wraps the single-digit time in the same three-character shape "@!AST" reads. A time
            // of 2 becomes "@_AST020".
            MainApp.SendMessage($"{ansHeader}{"AST"}0{target}0");
        }

        /// <summary>
        /// USBバロメーターから現在気圧を取得
        /// </summary>
        /// <param name="message">PRS</param>
        private void DispatchGetPRS(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?PRS", out strParam))
            {
                //不一致
                return;
            }

            // Without a pressure sensor the reply is "@_NON004". A NaN reading below produces no
            // reply at all.
            if (!ToolMng.HasPressureFeature())
            {
                MainApp.SendMessage("@_NON004");
                return;
            }

            var p = ToolMng.GetPressure();
            if (Double.IsNaN(p))
            {
                return;
            }
            // DataManager.MessageFormatPressure sets the width and format of the reading.
            MainApp.SendMessage("@_PRS" + DataManager.MessageFormatPressure(p));
        }

        /// <summary>
        /// 測定結果保存 しない/する
        /// </summary>
        /// <param name="message">LST</param>
        private void DispatchGetLST(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?LST", out strParam))
            {
                //不一致
                return;
            }
        }

        /// <summary>
        /// プリズム定数値を取得
        /// </summary>
        /// <param name="message">PIF</param>
        private void DispatchGetPIF(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?PIF", out strParam))
            {
                //不一致
                return;
            }

            int code1 = 0;
            int code2 = 0;
            int code3 = 0;
            int code4 = 0;
            int code5 = 0;

            // If the instrument cannot report the prism parameters, no reply is sent. The client
            // gets silence rather than an error code.
            if (!ToolMng.GetPrismParam(ref code1, ref code2, ref code3, ref code4, ref code5))
            {
                return;
            }

            // Each code is written as a single digit, mirroring "@!PIF". A code of 10 or more
            // would widen the reply.
            MainApp.SendMessage("@_PIF" + code1.ToString("0") + code2.ToString("0") + code3.ToString("0") + code4.ToString("0") + code5.ToString("0"));
        }

        /// <summary>
        /// USB大気補正の有効/無効状態を取得
        /// </summary>
        /// <param name="message">MRC</param>
        private void DispatchGetMRC(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?MRC", out strParam))
            {
                //不一致
                return;
            }

            // Reports the flag stored by "@!MRC" as "1" or "0".
            MainApp.SendMessage("@_MRC" + (DataManager.EnableWeather ? "1" : "0"));
        }

        /// <summary>
        /// 非プリズム標準偏差値を取得
        /// </summary>
        /// <param name="message"></param>
        private void DispatchGetNPR(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?NPR", out strParam))
            {
                //不一致
                return;
            }

            // Pads the stored value to two digits, matching the two-digit "@!NPR" input.
            MainApp.SendMessage($"{ansHeader}{"NPR"}{DataManager.NonPrismStdDev:00}");
        }

        /// <summary>
        /// 鉛直角度の基準値設定を取得
        /// </summary>
        /// <param name="message"></param>
        private void DispatchGetVRT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?VRT", out strParam))
            {
                //不一致
                return;
            }

            // DataManager.VRT supplies the reply text for the vertical reference chosen by
            // "@!VRT".
            MainApp.SendMessage("@_VRT" + DataManager.VRT);
        }

        /// <summary>
        /// 角度最小の取得
        /// </summary>
        /// <param name="message"></param>
        private void DispatchGetAMD(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?AMD", out strParam))
            {
                //不一致
                return;
            }

            var code = string.Empty;

            // Maps the stored minimum back to "01", "05" or "10". Any other stored value is logged
            // and answered as a bare "@_AMD" with no code.
            switch (DataManager.MinimumAngleSecond)
            {
                case Second.S1:
                    code = "01";
                    break;
                case Second.S5:
                    code = "05";
                    break;
                case Second.S10:
                    code = "10";
                    break;
                default:
                    App.DebugWriteLine($"ERROR: DispatchGetAMD:内部保持データエラー[{DataManager.MinimumAngleSecond}]");
                    break;
            }

            MainApp.SendMessage("@_AMD" + code);
        }

        /// <summary>
        /// ライブ画像モードの補正値を取得
        /// </summary>
        /// <param name="message"></param>
        private void DispatchGetLIT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?LIT", out strParam))
            {
                //不一致
                return;
            }

            // As with "@!LIT", the query is always answered with "@_NON010".
            MainApp.SendMessage("@_NON010");
        }

        /// <summary>
        /// 傾斜補正状態を取得
        /// </summary>
        /// <param name="message">TLT</param>
        private void DispatchGetTLT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?TLT", out strParam))
            {
                //不一致
                return;
            }

            string code = string.Empty;
            var tiltState = ToolMng.GetTiltState();

            // Each tilt state has a fixed digit: NeedsCheck 0, Ok 1, OutOfRange 2, Cancel 3,
            // Unknown 4. Any unlisted state is also reported as 4, and is logged.
            switch (tiltState)
            {
                case GARTEBEX.InstrumentControl.Unit.Tilt.TiltState.NeedsCheck:
                    code = "0";
                    break;
                case GARTEBEX.InstrumentControl.Unit.Tilt.TiltState.Ok:
                    code = "1";
                    break;
                case GARTEBEX.InstrumentControl.Unit.Tilt.TiltState.OutOfRange:
                    code = "2";
                    break;
                case GARTEBEX.InstrumentControl.Unit.Tilt.TiltState.Cancel:
                    code = "3";
                    break;
                case GARTEBEX.InstrumentControl.Unit.Tilt.TiltState.Unknown:
                    code = "4";
                    break;
                default:
                    code = "4";
                    App.DebugWriteLine($"ERROR: DispatchGetTLT:[TiltState{tiltState}]");
                    break;
            }

            MainApp.SendMessage("@_TLT" + code);
        }

        /// <summary>
        /// コンペンセータ有効/無効
        /// </summary>
        /// <param name="message">CPS</param>
        private void DispatchGetCPS(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?CPS", out strParam))
            {
                //不一致
                return;
            }

            // Inverted on purpose to match DispatchSetCPS: a true compensator state is reported as
            // "0".
            MainApp.SendMessage("@_CPS" + (ToolMng.GetCompensatorState() ? "0" : "1"));
        }

        /// <summary>
        /// 現在の輝度を取得
        /// </summary>
        /// <param name="message">RTI</param>
        private void DispatchGetRTI(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?RTI", out strParam))
            {
                //不一致
                return;
            }

            // Pads the brightness to three digits: 7 → "@_RTI007".
            MainApp.SendMessage($"{ansHeader}{"RTI"}{ToolMng.GetBrightness():000}");
        }

        /// <summary>
        /// ディスプレイバックライトON/OFF取得
        /// </summary>
        /// <param name="message"></param>
        private void DispatchGetBLT(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?BLT", out strParam))
            {
                //不一致
                return;
            }

            // Reports "1" for display on, matching the only value "@!BLT" treats as on.
            MainApp.SendMessage("@_BLT" + (ToolMng.GetDisplayState() ? "1" : "0"));
        }


        /// <summary>
        /// Reports the side-button setting last accepted by the instrument in DispatchSetSBF, as
        /// "1" or "0".
        /// </summary>
        private void DispatchGetSBF(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?SBF", out strParam))
            {
                //不一致
                return;
            }

            MainApp.SendMessage("@_SBF" + (DataManager.SideButtonFocus ? "1" : "0"));
        }

        /// <summary>
        /// Answers "1" when the instrument returns a non-empty serial number and "0" when the
        /// serial number is the empty string.
        /// </summary>
        private void DispatchGetDIA(string message)
        {
            string strParam = string.Empty;
            if (!StartWith(message, "@?DIA", out strParam))
            {
                //不一致
                return;
            }

            MainApp.SendMessage("@_DIA" + (ToolMng.GetSerialNumber() == string.Empty ? "0" : "1"));
        }
    }
}
