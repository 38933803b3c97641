/*
 * Holds the instrument settings as static properties and turns angles, distance, weather values
 * and constants into the fixed-width digit strings used in the outgoing messages. Before
 * MessageFormatAngle formats an angle, AngleSecond snaps it to the MinimumAngleSecond step, and
 * the vertical angle first goes through VerticalAngleOffset. Setting Press, Temp or EnableWeather
 * to a new value sends all three to WeatherCorrection, and Initialize does the same for the
 * start-up values. The Intercepters distance filter reads IsPrism and the non-prism range and
 * deviation limits held here.
 */
using System;
using System.Globalization;
using ExtensionClasses;
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;
using GARTEBEX.DataStore.Computation.Correction;

namespace ObdeNix
{
    /// <summary>
    /// All state is static and process-wide, and the defaults below apply until a caller assigns
    /// new values; Intercepters reads the non-prism range limits as metres and NonPrismStdDev as
    /// millimetres.
    /// </summary>
    public static class DataManager
    {
        #region Properties
        /// <summary>
        /// 測定回数
        /// </summary>
        public static int MeasCnt { get; set; } = 0;
        /// <summary>
        /// SearchSpiral
        /// 設定角度（ラジアン、水平）
        /// </summary>
        public static double SearchRadAngleHoriz { get; set; } = 15.0 * Math.PI / 180.0;
        /// <summary>
        /// SearchSpiral
        /// 設定角度（ラジアン、垂直）
        /// </summary>
        public static double SearchRadAngleVerti { get; set; } = 5.0 * Math.PI / 180.0;
        /// <summary>
        /// プリズム補正値
        /// </summary>
        public static int PrismConst { get; set; } = 0;
        /// <summary>
        /// ノンプリズム補正値
        /// </summary>
        public static int NonPrismConst { get; set; } = 0;
        /// <summary>
        /// ノンプリズム測定の標準偏差閾値
        /// </summary>
        public static int NonPrismStdDev { get; set; } = 3;
        /// <summary>
        /// ノンプリズム測定の測定レンジ上限
        /// </summary>
        public static int NonPrismMeasureMaxRange { get; set; } = 300;
        /// <summary>
        /// ノンプリズム測定の測定レンジ下限
        /// </summary>
        public static int NonPrismMeasureMinRange { get; set; } = 2;
        /// <summary>
        /// 視準点高
        /// </summary>
        public static VerticalOffset VertiOfs { get; set; } = VerticalOffset.T0;
        /// <summary>
        /// 角度表示最小単位
        /// </summary>
        public static Second MinimumAngleSecond { get; set; } = Second.S1;
        /// <summary>
        /// 測定中、ターゲット完全ロスト時のタイムアウト時間（秒）
        /// </summary>
        public static double LostTargetFollowTime { get; set; } = 2.0;
        /// <summary>
        /// 待ち受け状態となったら自動で自動捕捉する場合は true
        /// </summary>
        public static bool AutoSearch { get; set; } = false;

        /// <summary>
        /// NSG1 点灯の遅さを設定
        /// </summary>
        public static int StatusLightSpeed { get; set; } = 0;

        /// <summary>
        /// NSG1 自動追尾OFF
        /// </summary>
        public static bool AutoTargetlockOff { get; set; } = false;
        /// <summary>
        /// NSG1 追尾光学経路切替え
        /// </summary>
        public static bool TargetLockFocusOn { get; set; } = false;
        /// <summary>
        /// NSG1 両側面ボタンの追尾機能
        /// </summary>
        public static bool SideButtonFocus { get; set; } = false;
        /// <summary>
        /// When true, the Intercepters filter accepts any slope distance that is not NaN and skips
        /// the non-prism range and deviation checks.
        /// </summary>
        public static bool IsPrism { get; set; } = false;

        public static double LastSd { get; set; } = double.NaN;

        #endregion

        #region Weather-related
        /// <summary>
        /// 気圧の実数値[hPa]
        /// </summary>
        public static double Press
        {
            get
            {
                return _press;
            }
            set
            {
                // A change smaller than 0.01 hPa is dropped entirely, so the old value stays
                // stored and WeatherCorrection is not updated; for example 1013.25 to 1013.255 is
                // ignored.
                if (Math.Abs(_press - value) < 0.01)
                {
                    return;
                }
                _press = value;
                // Each accepted change sends temperature, pressure and the enabled flag together,
                // not just the value that changed.
                SetWeatherCorrectionSettings();
            }
        }
        /// <summary>
        /// A field initialiser does not go through the setter, so this default reaches
        /// WeatherCorrection only after Initialize runs.
        /// </summary>
        private static double _press = 1013.25;

        /// <summary>
        /// 温度の実数値[℃]
        /// </summary>
        public static double Temp
        {
            get
            {
                return _temp;
            }
            set
            {
                // Temperature uses a coarser 0.1 ℃ dead band, so 20.0 to 20.05 is ignored and
                // nothing is sent to WeatherCorrection.
                if (Math.Abs(_temp - value) < 0.1)
                {
                    return;
                }
                _temp = value;
                SetWeatherCorrectionSettings();
            }
        }
        private static double _temp = 20.0;

        /// <summary>
        /// 補正の有効／無効 false=無効、true=有効
        /// </summary>
        public static bool EnableWeather
        {
            get
            {
                return _enableWeather;
            }
            set
            {
                // Only a real change of the flag runs SetWeatherCorrectionSettings again.
                if (_enableWeather == value)
                {
                    return;
                }
                _enableWeather = value;
                SetWeatherCorrectionSettings();
            }
        }
        private static bool _enableWeather = true;
        #endregion Weather-related

        /// <summary>
        /// 視準点高の設定に応じて天頂角を変換する
        /// </summary>
        /// <param name="v">天頂角（ラジアン）</param>
        /// <returns></returns>
        public static double VerticalAngleOffset(double v)
        {
            // 視準点高を加味
            return VertiOfs != 0 ? Angle.Normalize(2.0 * Math.PI - v + Math.PI / 2.0) : v;
        }

        /// <summary>
        /// TXRメッセージ（観測データあり）
        /// </summary>
        /// <param name="radHa">水平角（ラジアン）</param>
        /// <param name="radVa">天頂角（ラジアン）</param>
        /// <param name="sd">斜距離（メートル）</param>
        /// <returns></returns>
        public static string AVD(double radHa, double radVa, double sd)
        {
            // 単位をsecに変換する
            var sec = MinimumAngleSecond;
            // If an angle is NaN, AngleSecond returns NaN, and MessageFormatAngle then sends it as
            // zero.
            var SecHa = AngleSecond(radHa, sec);
            var SecVa = AngleSecond(VerticalAngleOffset(radVa), sec);

            // Three 7-character fields in this order: horizontal angle, vertical angle, slope
            // distance, which gives 21 characters for a distance below 10000 m.
            return MessageFormatAngle(SecHa) + MessageFormatAngle(SecVa) + MessageFormatDistance(sd);
        }

        /// <summary>
        /// TXRメッセージ（観測データなし）
        /// </summary>
        /// <param name="radHa">水平角（ラジアン）</param>
        /// <param name="radVa">天頂角（ラジアン）</param>
        /// <returns></returns>
        public static string ANG(double radHa, double radVa)
        {
            // 単位をsecに変換する
            var sec = MinimumAngleSecond;
            var SecHa = AngleSecond(radHa, sec);
            var SecVa = AngleSecond(VerticalAngleOffset(radVa), sec);

            // These are the same two angle fields as in AVD without the distance, so 14
            // characters.
            return MessageFormatAngle(SecHa) + MessageFormatAngle(SecVa);
        }

        public static string SCH
        {
            get
            {
                // The search angles go to MessageFormatAngle directly, with no AngleSecond
                // rounding and no VerticalAngleOffset.
                return MessageFormatAngle(SearchRadAngleHoriz) + MessageFormatAngle(SearchRadAngleVerti);
            }
        }

        public static string T_P
        {
            get
            {
                // A 4-character temperature field (20.0 ℃ gives 0200) followed by the 6-character
                // pressure field.
                return MessageFormatTemperature(Temp) + MessageFormatPressure(Press);
            }
        }

        public static string PSM
        {
            get
            {
                // PrismConst is an int and is widened to the double parameter of
                // MessageFormatConstant.
                return MessageFormatConstant(PrismConst);
            }
        }

        public static string PNP
        {
            get
            {
                return MessageFormatConstant(NonPrismConst);
            }
        }

        public static string VRT
        {
            get
            {
                return VertiOfs != VerticalOffset.H0 ? "1" : "0";
            }
        }

        public static void Initialize()
        {
            // Call this at start-up, because the weather defaults are field initialisers and do
            // not pass through the setters that update WeatherCorrection.
            SetWeatherCorrectionSettings();
        }

        /// <summary>
        /// 気温・気圧を気象補正計算に受け渡す
        /// </summary>
        private static void SetWeatherCorrectionSettings()
        {
            // Temp and Press are passed to the Revert conversions as Celsius and hectopascals.
            WeatherCorrection.Temperature = Temperature.Revert(TemperatureUnitType.Celsius, Temp);
            WeatherCorrection.Pressure = Pressure.Revert(PressureUnitType.Hectopascal, Press);
            WeatherCorrection.Enabled = EnableWeather;
        }

        /// <summary>
        /// 気圧メッセージ編集
        /// </summary>
        /// <param name="pressure"></param>
        /// <returns></returns>
        public static string MessageFormatPressure(double pressure)
        {
            // pressure=1010.00 → resStr=101000
            string[] val = pressure.ToString("F2", CultureInfo.InvariantCulture).Split('.');
            // With the invariant culture, F2 always writes a '.' and two decimals, so val[1] holds
            // exactly two digits.
            string val1 = val[0], val2 = val[1];

            // The integer part is padded to four digits, so 998.5 becomes 998.50 and then 0998
            // followed by 50, giving 099850.
            return val1.PadLeftByte(4, '0') + val2.PadRightByte(2, '0');
        }

        /// <summary>
        /// 温度メッセージ編集
        /// </summary>
        /// <param name="temperature"></param>
        /// <returns></returns>
        private static string MessageFormatTemperature(double temperature)
        {
            // Only the magnitude is formatted here, and the sign is added separately so the field
            // keeps its width; -5.3 gives the parts 5 and 3.
            string[] val = Math.Abs(temperature).ToString("F1", CultureInfo.InvariantCulture).Split('.');
            string val1 = val[0], val2 = val[1];

            // The sign comes from the unrounded value, so -5.3 gives -053 and 20.0 gives 0200,
            // while -0.04 gives -000.
            return (temperature >= 0.0 ? "0" : "-") + val1.PadLeftByte(2, '0') + val2;
        }

        /// <summary>
        /// 斜距離メッセージ編集
        /// </summary>
        /// <param name="distance"></param>
        /// <returns></returns>
        private static string MessageFormatDistance(double distance)
        {
            // Without this substitution, the text "NaN" would have no '.' for the split below, so
            // a NaN distance is sent as 0000000 instead.
            if (double.IsNaN(distance))
            {
                App.DebugWriteLine("ERROR: MessageFormatDistance:distance is NaN");
                distance = 0.0;
            }

            string[] val = distance.ToString("F3", CultureInfo.InvariantCulture).Split('.');
            string val1 = val[0], val2 = val[1];

            // For example, 12.3456 m formats as 12.346, which becomes 0012346.
            return val1.PadLeftByte(4, '0') + val2.PadRightByte(3, '0');
        }

        /// <summary>
        /// 角度メッセージ編集
        /// </summary>
        /// <param name="radAngle"></param>
        /// <returns></returns>
        private static string MessageFormatAngle(double radAngle)
        {
            if (double.IsNaN(radAngle))
            {
                App.DebugWriteLine("ERROR: MessageFormatAngle:radAngle is NaN");
                // A NaN angle, which AngleSecond returns for NaN input, is sent as zero degrees.
                radAngle = 0.0;
            }

            // F4 fixes four fractional digits of the Dms display value, and these become the
            // 4-digit part after the 3-digit degrees; a value of 123.4530 gives 1234530.
            string[] val = Angle.ToDisp(AngleUnitType.Dms, radAngle, true).ToString("F4", CultureInfo.InvariantCulture).Split('.');
            return string.Format("{0:000}{1:0000}", int.Parse(val[0]), int.Parse(val[1]));
        }

        /// <summary>
        /// 補正値メッセージ編集
        /// </summary>
        /// <param name="constant"></param>
        /// <returns></returns>
        private static string MessageFormatConstant(double constant)
        {
            // The result is always a sign character plus at least three digits: -12 gives -012 and
            // 5 gives 0005, with "0" taking the place of a plus sign.
            return (constant < 0 ? "-" : "0") + Math.Abs(constant).ToString("000");
        }

        /// <summary>
        /// [ラジアン]の角度を指定の単位に丸める
        /// </summary>
        /// <param name="baseData">[ラジアン]の角度</param>
        /// <param name="rounding">指定の単位</param>
        /// <returns>与えられた秒数で丸めた結果</returns>
        public static double AngleSecond(double baseData, Second rounding)
        {
            // NaN is returned as is, and MessageFormatAngle later turns it into zero.
            if (double.IsNaN(baseData))
            {
                return double.NaN;
            }

            // 角度を秒に換算し、指定の単位で丸める
            var rb = AngleSecondBase[(int)rounding];
            // (int)rounding indexes both tables, so the Second value must convert to 0, 1 or 2,
            // which gives steps of 1, 5 or 10 seconds with thresholds of 1, 2 or 4.
            var rh = AngleSecondHalf[(int)rounding];
            // Converts radians to whole arc-seconds; Math.Round by default rounds exact halves to
            // the even neighbour.
            var s = (long)Math.Round(baseData * 180 * 3600 / Math.PI);
            // For negative angles, % gives a negative remainder, so the check below never rounds
            // up and the value moves toward zero; -13 with step 5 becomes -10.
            var m = s % rb;
            // A remainder above the threshold rounds up to the next step and any other remainder
            // rounds down, then the result goes back to radians. With step 5, 13 becomes 15 and 12
            // becomes 10; with step 10, 15 becomes 20 and 14 becomes 10; step 1 leaves s
            // unchanged.
            var nowR = (s - m + (m > rh ? rb : 0)) * Math.PI / (180 * 3600);
            return nowR;    //角度を丸めた値	
        }

        /// <summary>
        /// Rounding steps in arc-seconds, indexed by the Second value.
        /// </summary>
        private static readonly long[] AngleSecondBase = { 1, 5, 10 };
        /// <summary>
        /// Remainder thresholds: a remainder strictly greater than the entry rounds up.
        /// </summary>
        private static readonly long[] AngleSecondHalf = { 1, 2, 4 };
    }
}
