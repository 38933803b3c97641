/*
 * Bridges a sensor's WiFi configuration between managed parameter objects and a native proxy layer
 * reached through ISsiWifiConfigurationProxy. Four nested tables translate parameter types,
 * channels, country codes and encryption types in both directions. Two private converters use
 * those tables: one turns a native parameter proxy into a managed IWifiParameter, and the other
 * builds and fills a native proxy from a managed parameter. Each public method checks that the
 * sensor is connected before it touches the proxy, and all of them except the type listing also
 * run under one shared lock. Writing settings keeps only parameters whose types the device
 * supports, packs their proxies into a vector, hands that vector to the native layer and keeps
 * references to the proxies in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.WifiConfiguration;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.WifiConfiguration;

namespace Adapters
{
    /// <summary>
    /// Instances can be created only for a connected sensor, because the constructor throws
    /// otherwise. Each public method then re-reads ConnectionState instead of relying on the
    /// constructor's check, so a sensor that disconnects later is refused call by call.
    /// </summary>
    internal class WifiConfigurator : SsiWifiConfigurationBase
    {
        /// <summary>
        /// Pairs each managed WifiParameterType with its native counterpart. These four pairs are
        /// exactly the cases handled by the two converter switches below, so a new parameter type
        /// needs an entry here and a case in both switches.
        /// </summary>
        private class ParameterTypeMap : MappingTable<ParameterTypeMap, WifiParameterType, WifiParameterTypeProxy>
        {
            /// <summary>
            /// Fill registers the pairs that the MappingTable base looks up in either direction
            /// through MapKeyToValue and MapValueToKey.
            /// </summary>
            protected override void Fill()
            {
                Add(WifiParameterType.SSID, WifiParameterTypeProxy.WPT_SSID);
                Add(WifiParameterType.Channel, WifiParameterTypeProxy.WPT_Channel);
                Add(WifiParameterType.Restrictions, WifiParameterTypeProxy.WPT_Restrictions);
                Add(WifiParameterType.Encryption, WifiParameterTypeProxy.WPT_Encryption);
            }
        }

        /// <summary>
        /// Translates channels both ways: automatic selection, 2.4 GHz channels 1 to 11, a 2.4
        /// GHz-only automatic mode, the 5 GHz channels from 36 to 165 in blank-line groups, and a 5
        /// GHz-only automatic mode. The same table serves the current channel, the supported list
        /// and each channel restriction.
        /// </summary>
        private class ChannelMap : MappingTable<ChannelMap, Channel, ChannelProxy>
        {
            protected override void Fill()
            {
                // Automatic has its own pair, so a device that reports automatic selection maps
                // back to Channel.Automatic and not to a numbered channel.
                Add(Channel.Automatic            , ChannelProxy.C_Automatic);

                Add(Channel.Channel1             , ChannelProxy.C_Channel1);
                Add(Channel.Channel2             , ChannelProxy.C_Channel2);
                Add(Channel.Channel3             , ChannelProxy.C_Channel3);
                Add(Channel.Channel4             , ChannelProxy.C_Channel4);
                Add(Channel.Channel5             , ChannelProxy.C_Channel5);
                Add(Channel.Channel6             , ChannelProxy.C_Channel6);
                Add(Channel.Channel7             , ChannelProxy.C_Channel7);
                Add(Channel.Channel8             , ChannelProxy.C_Channel8);
                Add(Channel.Channel9             , ChannelProxy.C_Channel9);
                Add(Channel.Channel10            , ChannelProxy.C_Channel10);
                Add(Channel.Channel11            , ChannelProxy.C_Channel11);

                // The band-limited automatic modes are separate values from Automatic, so each one
                // survives a round trip through this table unchanged.
                Add(Channel.Automatic24GHzOnly   , ChannelProxy.C_Automatic24GHzOnly);

                Add(Channel.Channel36            , ChannelProxy.C_Channel36);
                Add(Channel.Channel40            , ChannelProxy.C_Channel40);
                Add(Channel.Channel44            , ChannelProxy.C_Channel44);
                Add(Channel.Channel48            , ChannelProxy.C_Channel48);

                Add(Channel.Channel52            , ChannelProxy.C_Channel52);
                Add(Channel.Channel56            , ChannelProxy.C_Channel56);
                Add(Channel.Channel60            , ChannelProxy.C_Channel60);
                Add(Channel.Channel64            , ChannelProxy.C_Channel64);

                Add(Channel.Channel100           , ChannelProxy.C_Channel100);
                Add(Channel.Channel104           , ChannelProxy.C_Channel104);
                Add(Channel.Channel108           , ChannelProxy.C_Channel108);
                Add(Channel.Channel112           , ChannelProxy.C_Channel112);
                Add(Channel.Channel116           , ChannelProxy.C_Channel116);
                Add(Channel.Channel120           , ChannelProxy.C_Channel120);
                Add(Channel.Channel124           , ChannelProxy.C_Channel124);
                Add(Channel.Channel128           , ChannelProxy.C_Channel128);
                Add(Channel.Channel132           , ChannelProxy.C_Channel132);
                Add(Channel.Channel136           , ChannelProxy.C_Channel136);
                Add(Channel.Channel140           , ChannelProxy.C_Channel140);

                Add(Channel.Channel149           , ChannelProxy.C_Channel149);
                Add(Channel.Channel153           , ChannelProxy.C_Channel153);
                Add(Channel.Channel157           , ChannelProxy.C_Channel157);
                Add(Channel.Channel161           , ChannelProxy.C_Channel161);

                Add(Channel.Channel165           , ChannelProxy.C_Channel165);

                Add(Channel.Automatic5GHzOnly    , ChannelProxy.C_Automatic5GHzOnly);
            }
        }

        /// <summary>
        /// Translates two-letter country codes plus Unspecified in both directions. Both the
        /// current code and the supported-code list of the Restrictions parameter pass through this
        /// table.
        /// </summary>
        private class CountryCodeMap : MappingTable<CountryCodeMap, CountryCode, CountryCodeProxy>
        {
            protected override void Fill()
            {
                // Unspecified has its own native value, so a parameter with no country chosen
                // round-trips as Unspecified rather than landing on a real code.
                Add(CountryCode.Unspecified,                    CountryCodeProxy.CC_Unspecified);
                Add(CountryCode.AF,                CountryCodeProxy.CC_AF);
                Add(CountryCode.AX,                CountryCodeProxy.CC_AX);
                Add(CountryCode.AL, CountryCodeProxy.CC_AL); // Albania
                Add(CountryCode.DZ, CountryCodeProxy.CC_DZ); // Algeria
                Add(CountryCode.AS, CountryCodeProxy.CC_AS); // American Samoa
                Add(CountryCode.AD, CountryCodeProxy.CC_AD); // Andorra
                Add(CountryCode.AO, CountryCodeProxy.CC_AO); // Angola
                Add(CountryCode.AI, CountryCodeProxy.CC_AI); // Anguilla
                Add(CountryCode.AQ, CountryCodeProxy.CC_AQ); // Antarctica
                Add(CountryCode.AG, CountryCodeProxy.CC_AG); // Antigua and Barbuda
                Add(CountryCode.AR, CountryCodeProxy.CC_AR); // Argentina
                Add(CountryCode.AM, CountryCodeProxy.CC_AM); // Armenia
                Add(CountryCode.AW, CountryCodeProxy.CC_AW); // Aruba
                Add(CountryCode.AU, CountryCodeProxy.CC_AU); // Australia
                Add(CountryCode.AT, CountryCodeProxy.CC_AT); // Austria
                Add(CountryCode.AZ, CountryCodeProxy.CC_AZ); // Azerbaijan
                Add(CountryCode.BS, CountryCodeProxy.CC_BS); // Bahamas
                Add(CountryCode.BH, CountryCodeProxy.CC_BH); // Bahrain
                Add(CountryCode.BD, CountryCodeProxy.CC_BD); // Bangladesh
                Add(CountryCode.BB, CountryCodeProxy.CC_BB); // Barbados
                Add(CountryCode.BY, CountryCodeProxy.CC_BY); // Belarus
                Add(CountryCode.BE, CountryCodeProxy.CC_BE); // Belgium
                Add(CountryCode.BZ, CountryCodeProxy.CC_BZ); // Belize
                Add(CountryCode.BJ, CountryCodeProxy.CC_BJ); // Benin
                Add(CountryCode.BM, CountryCodeProxy.CC_BM); // Bermuda
                Add(CountryCode.BT, CountryCodeProxy.CC_BT); // Bhutan
                Add(CountryCode.BO, CountryCodeProxy.CC_BO); // Bolivia
                Add(CountryCode.BQ, CountryCodeProxy.CC_BQ); // Bonaire, Saint Eustatius and Saba
                Add(CountryCode.BA, CountryCodeProxy.CC_BA); // Bosnia and Herzegovina
                Add(CountryCode.BW, CountryCodeProxy.CC_BW); // Botswana
                Add(CountryCode.BV, CountryCodeProxy.CC_BV); // Bouvet Island
                Add(CountryCode.BR, CountryCodeProxy.CC_BR); // Brazil
                Add(CountryCode.IO, CountryCodeProxy.CC_IO); // British Indian Ocean Territory
                Add(CountryCode.BN, CountryCodeProxy.CC_BN); // Brunei
                Add(CountryCode.BG, CountryCodeProxy.CC_BG); // Bulgaria
                Add(CountryCode.BF, CountryCodeProxy.CC_BF); // Burkina Faso
                Add(CountryCode.BI, CountryCodeProxy.CC_BI); // Burundi
                Add(CountryCode.CV, CountryCodeProxy.CC_CV); // Cabo Verde
                Add(CountryCode.KH, CountryCodeProxy.CC_KH); // Cambodia
                Add(CountryCode.CM, CountryCodeProxy.CC_CM); // Cameroon
                Add(CountryCode.CA, CountryCodeProxy.CC_CA); // Canada
                Add(CountryCode.KY, CountryCodeProxy.CC_KY); // Cayman Islands
                Add(CountryCode.CF, CountryCodeProxy.CC_CF); // Central African Republic
                Add(CountryCode.TD, CountryCodeProxy.CC_TD); // Chad
                Add(CountryCode.CL, CountryCodeProxy.CC_CL); // Chile
                Add(CountryCode.CN, CountryCodeProxy.CC_CN); // China
                Add(CountryCode.CX, CountryCodeProxy.CC_CX); // Christmas Island
                Add(CountryCode.CC, CountryCodeProxy.CC_CC); // Cocos (Keeling) Islands
                Add(CountryCode.CO, CountryCodeProxy.CC_CO); // Colombia
                Add(CountryCode.KM, CountryCodeProxy.CC_KM); // Comoros
                Add(CountryCode.CG, CountryCodeProxy.CC_CG); // Congo
                Add(CountryCode.CD, CountryCodeProxy.CC_CD); // Congo (the Democratic Republic of the)
                Add(CountryCode.CK, CountryCodeProxy.CC_CK); // Cook Islands
                Add(CountryCode.CR, CountryCodeProxy.CC_CR); // Costa Rica
                Add(CountryCode.CI, CountryCodeProxy.CC_CI); // Côte d'Ivoire
                Add(CountryCode.HR, CountryCodeProxy.CC_HR); // Croatia
                Add(CountryCode.CU, CountryCodeProxy.CC_CU); // Cuba
                Add(CountryCode.CW, CountryCodeProxy.CC_CW); // Curaçao
                Add(CountryCode.CY, CountryCodeProxy.CC_CY); // Cyprus
                Add(CountryCode.CZ, CountryCodeProxy.CC_CZ); // Czechia
                Add(CountryCode.DK, CountryCodeProxy.CC_DK); // Denmark
                Add(CountryCode.DJ, CountryCodeProxy.CC_DJ); // Djibouti
                Add(CountryCode.DM, CountryCodeProxy.CC_DM); // Dominica
                Add(CountryCode.DO, CountryCodeProxy.CC_DO); // Dominican Republic
                Add(CountryCode.EC, CountryCodeProxy.CC_EC); // Ecuador
                Add(CountryCode.EG, CountryCodeProxy.CC_EG); // Egypt
                Add(CountryCode.SV, CountryCodeProxy.CC_SV); // El Salvador
                Add(CountryCode.GQ, CountryCodeProxy.CC_GQ); // Equatorial Guinea
                Add(CountryCode.ER, CountryCodeProxy.CC_ER); // Eritrea
                Add(CountryCode.EE, CountryCodeProxy.CC_EE); // Estonia
                Add(CountryCode.SZ, CountryCodeProxy.CC_SZ); // Eswatini
                Add(CountryCode.ET, CountryCodeProxy.CC_ET); // Ethiopia
                Add(CountryCode.FK, CountryCodeProxy.CC_FK); // Falkland Islands  (Malvinas)
                Add(CountryCode.FO, CountryCodeProxy.CC_FO); // Faroe Islands
                Add(CountryCode.FJ, CountryCodeProxy.CC_FJ); // Fiji
                Add(CountryCode.FI, CountryCodeProxy.CC_FI); // Finland
                Add(CountryCode.FR, CountryCodeProxy.CC_FR); // France
                Add(CountryCode.GF, CountryCodeProxy.CC_GF); // French Guiana
                Add(CountryCode.PF, CountryCodeProxy.CC_PF); // French Polynesia
                Add(CountryCode.GA, CountryCodeProxy.CC_GA); // Gabon
                Add(CountryCode.GM, CountryCodeProxy.CC_GM); // Gambia
                Add(CountryCode.GE, CountryCodeProxy.CC_GE); // Georgia
                Add(CountryCode.DE, CountryCodeProxy.CC_DE); // Germany
                Add(CountryCode.GH, CountryCodeProxy.CC_GH); // Ghana
                Add(CountryCode.GI, CountryCodeProxy.CC_GI); // Gibraltar
                Add(CountryCode.GR, CountryCodeProxy.CC_GR); // Greece
                Add(CountryCode.GL, CountryCodeProxy.CC_GL); // Greenland
                Add(CountryCode.GD, CountryCodeProxy.CC_GD); // Grenada
                Add(CountryCode.GP, CountryCodeProxy.CC_GP); // Guadeloupe
                Add(CountryCode.GU, CountryCodeProxy.CC_GU); // Guam
                Add(CountryCode.GT, CountryCodeProxy.CC_GT); // Guatemala
                Add(CountryCode.GG, CountryCodeProxy.CC_GG); // Guernsey
                Add(CountryCode.GN, CountryCodeProxy.CC_GN); // Guinea
                Add(CountryCode.GW, CountryCodeProxy.CC_GW); // Guinea-Bissau
                Add(CountryCode.GY, CountryCodeProxy.CC_GY); // Guyana
                Add(CountryCode.HT, CountryCodeProxy.CC_HT); // Haiti
                Add(CountryCode.HM, CountryCodeProxy.CC_HM); // Heard Island and McDonald Islands
                Add(CountryCode.VA, CountryCodeProxy.CC_VA); // Holy See  (Vatican City State)
                Add(CountryCode.HN, CountryCodeProxy.CC_HN); // Honduras
                Add(CountryCode.HK, CountryCodeProxy.CC_HK); // Hong Kong
                Add(CountryCode.HU, CountryCodeProxy.CC_HU); // Hungary
                Add(CountryCode.IS, CountryCodeProxy.CC_IS); // Iceland
                Add(CountryCode.IN, CountryCodeProxy.CC_IN); // India
                Add(CountryCode.ID, CountryCodeProxy.CC_ID); // Indonesia
                Add(CountryCode.IR, CountryCodeProxy.CC_IR); // Iran
                Add(CountryCode.IQ, CountryCodeProxy.CC_IQ); // Iraq
                Add(CountryCode.IE, CountryCodeProxy.CC_IE); // Ireland
                Add(CountryCode.IM, CountryCodeProxy.CC_IM); // Isle of Man
                Add(CountryCode.IL, CountryCodeProxy.CC_IL); // Israel
                Add(CountryCode.IT, CountryCodeProxy.CC_IT); // Italy
                Add(CountryCode.JM, CountryCodeProxy.CC_JM); // Jamaica
                Add(CountryCode.JP, CountryCodeProxy.CC_JP); // Japan
                Add(CountryCode.JE, CountryCodeProxy.CC_JE); // Jersey
                Add(CountryCode.JO, CountryCodeProxy.CC_JO); // Jordan
                Add(CountryCode.KZ, CountryCodeProxy.CC_KZ); // Kazakhstan
                Add(CountryCode.KE, CountryCodeProxy.CC_KE); // Kenya
                Add(CountryCode.KI, CountryCodeProxy.CC_KI); // Kiribati
                Add(CountryCode.KP, CountryCodeProxy.CC_KP); // Korea (the Democratic People's Republic of)
                Add(CountryCode.KR, CountryCodeProxy.CC_KR); // Korea (the Republic of)
                Add(CountryCode.KW, CountryCodeProxy.CC_KW); // Kuwait
                Add(CountryCode.KG, CountryCodeProxy.CC_KG); // Kyrgyzstan
                Add(CountryCode.LA, CountryCodeProxy.CC_LA); // Laos
                Add(CountryCode.LV, CountryCodeProxy.CC_LV); // Latvia
                Add(CountryCode.LB, CountryCodeProxy.CC_LB); // Lebanon
                Add(CountryCode.LS, CountryCodeProxy.CC_LS); // Lesotho
                Add(CountryCode.LR, CountryCodeProxy.CC_LR); // Liberia
                Add(CountryCode.LY, CountryCodeProxy.CC_LY); // Libya
                Add(CountryCode.LI, CountryCodeProxy.CC_LI); // Liechtenstein
                Add(CountryCode.LT, CountryCodeProxy.CC_LT); // Lithuania
                Add(CountryCode.LU, CountryCodeProxy.CC_LU); // Luxembourg
                Add(CountryCode.MO, CountryCodeProxy.CC_MO); // Macao
                Add(CountryCode.MG, CountryCodeProxy.CC_MG); // Madagascar
                Add(CountryCode.MW, CountryCodeProxy.CC_MW); // Malawi
                Add(CountryCode.MY, CountryCodeProxy.CC_MY); // Malaysia
                Add(CountryCode.MV, CountryCodeProxy.CC_MV); // Maldives
                Add(CountryCode.ML, CountryCodeProxy.CC_ML); // Mali
                Add(CountryCode.MT, CountryCodeProxy.CC_MT); // Malta
                Add(CountryCode.MH, CountryCodeProxy.CC_MH); // Marshall Islands
                Add(CountryCode.MQ, CountryCodeProxy.CC_MQ); // Martinique
                Add(CountryCode.MR, CountryCodeProxy.CC_MR); // Mauritania
                Add(CountryCode.MU, CountryCodeProxy.CC_MU); // Mauritius
                Add(CountryCode.YT, CountryCodeProxy.CC_YT); // Mayotte
                Add(CountryCode.MX, CountryCodeProxy.CC_MX); // Mexico
                Add(CountryCode.FM, CountryCodeProxy.CC_FM); // Micronesia (the Federated States of)
                Add(CountryCode.MD, CountryCodeProxy.CC_MD); // Moldova (the Republic of)
                Add(CountryCode.MC, CountryCodeProxy.CC_MC); // Monaco
                Add(CountryCode.MN, CountryCodeProxy.CC_MN); // Mongolia
                Add(CountryCode.ME, CountryCodeProxy.CC_ME); // Montenegro
                Add(CountryCode.MS, CountryCodeProxy.CC_MS); // Montserrat
                Add(CountryCode.MA, CountryCodeProxy.CC_MA); // Morocco
                Add(CountryCode.MZ, CountryCodeProxy.CC_MZ); // Mozambique
                Add(CountryCode.MM, CountryCodeProxy.CC_MM); // Myanmar
                Add(CountryCode.NA, CountryCodeProxy.CC_NA); // Namibia
                Add(CountryCode.NR, CountryCodeProxy.CC_NR); // Nauru
                Add(CountryCode.NP, CountryCodeProxy.CC_NP); // Nepal
                Add(CountryCode.NL, CountryCodeProxy.CC_NL); // Netherlands
                Add(CountryCode.NC, CountryCodeProxy.CC_NC); // New Caledonia
                Add(CountryCode.NZ, CountryCodeProxy.CC_NZ); // New Zealand
                Add(CountryCode.NI, CountryCodeProxy.CC_NI); // Nicaragua
                Add(CountryCode.NE, CountryCodeProxy.CC_NE); // Niger
                Add(CountryCode.NG, CountryCodeProxy.CC_NG); // Nigeria
                Add(CountryCode.NU, CountryCodeProxy.CC_NU); // Niue
                Add(CountryCode.NF, CountryCodeProxy.CC_NF); // Norfolk Island
                Add(CountryCode.MK, CountryCodeProxy.CC_MK); // North Macedonia
                Add(CountryCode.MP, CountryCodeProxy.CC_MP); // Northern Mariana Islands
                Add(CountryCode.NO, CountryCodeProxy.CC_NO); // Norway
                Add(CountryCode.OM, CountryCodeProxy.CC_OM); // Oman
                Add(CountryCode.PK, CountryCodeProxy.CC_PK); // Pakistan
                Add(CountryCode.PW, CountryCodeProxy.CC_PW); // Palau
                Add(CountryCode.PS, CountryCodeProxy.CC_PS); // Palestine
                Add(CountryCode.PA, CountryCodeProxy.CC_PA); // Panama
                Add(CountryCode.PG, CountryCodeProxy.CC_PG); // Papua New Guinea
                Add(CountryCode.PY, CountryCodeProxy.CC_PY); // Paraguay
                Add(CountryCode.PE, CountryCodeProxy.CC_PE); // Peru
                Add(CountryCode.PH, CountryCodeProxy.CC_PH); // Philippines
                Add(CountryCode.PN, CountryCodeProxy.CC_PN); // Pitcairn
                Add(CountryCode.PL, CountryCodeProxy.CC_PL); // Poland
                Add(CountryCode.PT, CountryCodeProxy.CC_PT); // Portugal
                Add(CountryCode.PR, CountryCodeProxy.CC_PR); // Puerto Rico
                Add(CountryCode.QA, CountryCodeProxy.CC_QA); // Qatar
                Add(CountryCode.RE, CountryCodeProxy.CC_RE); // Réunion
                Add(CountryCode.RO, CountryCodeProxy.CC_RO); // Romania
                Add(CountryCode.RU, CountryCodeProxy.CC_RU); // Russian Federation
                Add(CountryCode.RW, CountryCodeProxy.CC_RW); // Rwanda
                Add(CountryCode.BL, CountryCodeProxy.CC_BL); // Saint Barthélemy
                Add(CountryCode.SH, CountryCodeProxy.CC_SH); // Saint Helena, Ascension and Tristan da Cunha
                Add(CountryCode.KN, CountryCodeProxy.CC_KN); // Saint Kitts and Nevis
                Add(CountryCode.LC, CountryCodeProxy.CC_LC); // Saint Lucia
                Add(CountryCode.MF, CountryCodeProxy.CC_MF); // Saint Martin (French part)
                Add(CountryCode.PM, CountryCodeProxy.CC_PM); // Saint Pierre and Miquelon
                Add(CountryCode.VC, CountryCodeProxy.CC_VC); // Saint Vincent and the Grenadines
                Add(CountryCode.WS, CountryCodeProxy.CC_WS); // Samoa
                Add(CountryCode.SM, CountryCodeProxy.CC_SM); // San Marino
                Add(CountryCode.ST, CountryCodeProxy.CC_ST); // Sao Tome and Principe
                Add(CountryCode.SA, CountryCodeProxy.CC_SA); // Saudi Arabia
                Add(CountryCode.SN, CountryCodeProxy.CC_SN); // Senegal
                Add(CountryCode.RS, CountryCodeProxy.CC_RS); // Serbia
                Add(CountryCode.SC, CountryCodeProxy.CC_SC); // Seychelles
                Add(CountryCode.SL, CountryCodeProxy.CC_SL); // Sierra Leone
                Add(CountryCode.SG, CountryCodeProxy.CC_SG); // Singapore
                Add(CountryCode.SX, CountryCodeProxy.CC_SX); // Sint Maarten (Dutch part)
                Add(CountryCode.SK, CountryCodeProxy.CC_SK); // Slovakia
                Add(CountryCode.SI, CountryCodeProxy.CC_SI); // Slovenia
                Add(CountryCode.SB, CountryCodeProxy.CC_SB); // Solomon Islands
                Add(CountryCode.SO, CountryCodeProxy.CC_SO); // Somalia
                Add(CountryCode.ZA, CountryCodeProxy.CC_ZA); // South Africa
                Add(CountryCode.GS, CountryCodeProxy.CC_GS); // South Georgia and the South Sandwich Islands
                Add(CountryCode.SS, CountryCodeProxy.CC_SS); // South Sudan
                Add(CountryCode.ES, CountryCodeProxy.CC_ES); // Spain
                Add(CountryCode.LK, CountryCodeProxy.CC_LK); // Sri Lanka
                Add(CountryCode.SD, CountryCodeProxy.CC_SD); // Sudan
                Add(CountryCode.SR, CountryCodeProxy.CC_SR); // Suriname
                Add(CountryCode.SJ, CountryCodeProxy.CC_SJ); // Svalbard and Jan Mayen
                Add(CountryCode.SE, CountryCodeProxy.CC_SE); // Sweden
                Add(CountryCode.CH, CountryCodeProxy.CC_CH); // Switzerland
                Add(CountryCode.SY, CountryCodeProxy.CC_SY); // Syrian Arab Republic
                Add(CountryCode.TW, CountryCodeProxy.CC_TW); // Taiwan
                Add(CountryCode.TJ, CountryCodeProxy.CC_TJ); // Tajikistan
                Add(CountryCode.TZ, CountryCodeProxy.CC_TZ); // Tanzania
                Add(CountryCode.TH, CountryCodeProxy.CC_TH); // Thailand
                Add(CountryCode.TI, CountryCodeProxy.CC_TI); // Timor-Leste
                Add(CountryCode.TL, CountryCodeProxy.CC_TL); // Timor-Leste
                Add(CountryCode.TG, CountryCodeProxy.CC_TG); // Togo
                Add(CountryCode.TK, CountryCodeProxy.CC_TK); // Tokelau
                Add(CountryCode.TO, CountryCodeProxy.CC_TO); // Tonga
                Add(CountryCode.TT, CountryCodeProxy.CC_TT); // Trinidad and Tobago
                Add(CountryCode.TN, CountryCodeProxy.CC_TN); // Tunisia
                Add(CountryCode.TR, CountryCodeProxy.CC_TR); // Turkey
                Add(CountryCode.TM, CountryCodeProxy.CC_TM); // Turkmenistan
                Add(CountryCode.TC, CountryCodeProxy.CC_TC); // Turks and Caicos Islands
                Add(CountryCode.TV, CountryCodeProxy.CC_TV); // Tuvalu
                Add(CountryCode.UG, CountryCodeProxy.CC_UG); // Uganda
                Add(CountryCode.UA, CountryCodeProxy.CC_UA); // Ukraine
                Add(CountryCode.AE, CountryCodeProxy.CC_AE); // United Arab Emirates
                Add(CountryCode.GB, CountryCodeProxy.CC_GB); // United Kingdom of Great Britain and Northern Ireland
                Add(CountryCode.US, CountryCodeProxy.CC_US); // United States of America
                Add(CountryCode.UM, CountryCodeProxy.CC_UM); // United States Minor Outlying Islands
                Add(CountryCode.UY, CountryCodeProxy.CC_UY); // Uruguay
                Add(CountryCode.UZ, CountryCodeProxy.CC_UZ); // Uzbekistan
                Add(CountryCode.VU, CountryCodeProxy.CC_VU); // Vanuatu
                Add(CountryCode.VE, CountryCodeProxy.CC_VE); // Venezuela (Bolivarian Republic of)
                Add(CountryCode.VN, CountryCodeProxy.CC_VN); // Viet Nam
                Add(CountryCode.VG, CountryCodeProxy.CC_VG); // Virgin Islands (British)
                Add(CountryCode.VI, CountryCodeProxy.CC_VI); // Virgin Islands (U.S.)
                Add(CountryCode.WF, CountryCodeProxy.CC_WF); // Wallis and Futuna
                Add(CountryCode.EH, CountryCodeProxy.CC_EH); // Western Sahara
                Add(CountryCode.YE, CountryCodeProxy.CC_YE); // Yemen
                Add(CountryCode.ZM, CountryCodeProxy.CC_ZM); // Zambia
                Add(CountryCode.ZW, CountryCodeProxy.CC_ZW); // Zimbabwe
            }
        }

        /// <summary>
        /// Only these three encryption types can be translated in either direction, for the current
        /// type and for the supported list alike.
        /// </summary>
        private class EncryptionTypeMap : MappingTable<EncryptionTypeMap, EncryptionType, EncryptionTypeProxy>
        {
            protected override void Fill()
            {
                Add(EncryptionType.None, EncryptionTypeProxy.ET_None);
                Add(EncryptionType.Wep,  EncryptionTypeProxy.ET_Wep);
                Add(EncryptionType.Wpa,  EncryptionTypeProxy.ET_Wpa);
            }
        }

        /// <summary>
        /// Sensor whose ConnectionState gates the constructor and every public call.
        /// </summary>
        private readonly ProxySensor            m_sensor;
        /// <summary>
        /// Lock shared by CreateWifiParameter, SetWifiSettings and GetWifiSettings, so that
        /// parameter creation and settings reads and writes on the native proxy do not interleave.
        /// ListSupportedWifiParameterTypes takes no lock of its own.
        /// </summary>
        private readonly object                 m_syncMutex = new object();
        /// <summary>
        /// Native configuration interface, obtained once in the constructor and used for every
        /// later request.
        /// </summary>
        private readonly ISsiWifiConfigurationProxy m_proxy;

        /// <summary>
        /// Parameter proxies built by the most recent SetWifiSettings call. The list is replaced on
        /// each call rather than appended to, so it holds only the latest batch.
        /// </summary>
        private List<IWifiParameterProxy>   m_parameters;
        /// <summary>
        /// Settings proxy from the most recent SetWifiSettings call. After setOwner(false) has run,
        /// this field keeps the managed wrapper referenced until the next call replaces it.
        /// </summary>
        private WifiSettingsProxy           m_settings;

        /// <summary>   Initializes a new instance of the Adapters.WifiConfigurator class. </summary>
        ///
        /// <param name="sensor">                       The sensor instance. </param>
        /// <param name="interfaceProxy">   The Interfaces proxy. </param>
        public WifiConfigurator(ProxySensor sensor, ISsiInterfaceProxy interfaceProxy)
        {
            // The sensor is stored before it is checked, so a null sensor fails on the
            // ConnectionState read with a NullReferenceException.
            m_sensor = sensor;
            if (m_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // The proxy is obtained only after the connection check passes, so a constructor that
            // throws leaves no half-built proxy behind.
            m_proxy = ISsiWifiConfigurationProxy.getSsiWifiConfiguration(interfaceProxy);
        }

#region IWifiParameterType
        /// <summary>
        /// Returns the parameter types the device supports, in managed form, after checking the
        /// connection.
        /// </summary>
        public override IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes()
        {
            if (m_sensor.ConnectionState != ConnectionState.Connected)
                throw new NotConnectedException();

            // The native list is fetched at call time, but Select is deferred, so each native
            // value is mapped only when the caller enumerates the result.
            return m_proxy.listSupportedWifiParameterTypes().Select(value => ParameterTypeMap.Map.MapValueToKey(value));
        }
#endregion

#region IWifiParameter
        /// <summary>
        /// Converts one native parameter into the matching managed type, chosen by the type the
        /// proxy reports. The method is static because it needs only the mapping tables and no
        /// instance state.
        /// </summary>
        private static IWifiParameter CreateWifiParameterFromProxy( IWifiParameterProxy proxy)
        {
            switch (proxy.getParameterType()) {
                // Any type outside the four cases asserts in debug builds and throws
                // ArgumentOutOfRangeException in every build, so a new native type fails here
                // until a case is added.
                default:
                    System.Diagnostics.Debug.Assert(false);
                    throw new ArgumentOutOfRangeException();

                case WifiParameterTypeProxy.WPT_SSID: {
                    // The SSID case narrows the proxy to its SSID view and copies only the SSID
                    // string.
                    return new WifiParameterSSID(
                            IWifiParameterProxy.getWifiParameterSSID(proxy)
                            .getSSID());
                }
                case WifiParameterTypeProxy.WPT_Channel: {
                    // The channel case narrows the proxy to its channel view, and the supported
                    // list, current channel and restrictions are all read from that view.
                    var channelParam = IWifiParameterProxy.getWifiParameterChannel(proxy);
                    // The restriction collection is fetched once here, but the getters on each
                    // restriction run only when the Select below is enumerated.
                    var restrictionVector = channelParam.getChannelRestrictions();
                    
                    // Only the current channel is mapped at this point. The mapping of the
                    // supported channels and the per-restriction getter calls run when the
                    // sequences are enumerated. Each restriction becomes a ChannelRestriction that
                    // carries its mapped channel, the indoor-only flag, both DFS flags and the
                    // frequency.
                    return new WifiParameterChannel(
                        channelParam.listSupportedChannel().Select(value => ChannelMap.Map.MapValueToKey(value)),
                        ChannelMap.Map.MapValueToKey(channelParam.getChannel()),
                        restrictionVector.Select(value => new ChannelRestriction()
                            {   
                                Channel = ChannelMap.Map.MapValueToKey(value.getChannel()),
                                IndoorOnly = value.isIndoorOnly(),
                                Dfs60Required = value.isDfs60Required(),
                                Dfs600Required = value.isDfs600Required(),
                                Frequency = value.getFrequency()
                            }));
                }
                case WifiParameterTypeProxy.WPT_Restrictions: {
                    // The restrictions case reads the supported country codes lazily through
                    // Select and maps the current code immediately. The indoor-only flag and the
                    // two DFS flags pass straight through.
                    var param = IWifiParameterProxy.getWifiParameterRestrictions(proxy);

                    return new WifiParameterRestrictions(
                        param.ListSupportedCountryCode().Select(value => CountryCodeMap.Map.MapValueToKey(value)),
                        CountryCodeMap.Map.MapValueToKey(param.getCountryCode()),
                        param.getIndoorOnly(),
                        param.getUseDFS60s(),
                        param.getUseDFS600s());
                }
                case WifiParameterTypeProxy.WPT_Encryption: {
                    // The encryption case carries the key and the factory-key flag as reported,
                    // along with the supported types and the mapped current type.
                    var param = IWifiParameterProxy.getWifiParameterEncryption(proxy);

                    return new WifiParameterEncryption(
                        param.listSupportedEncryptionType().Select(value => EncryptionTypeMap.Map.MapValueToKey(value)),
                        EncryptionTypeMap.Map.MapValueToKey(param.getEncryptionType()),
                        param.getKey(),
                        param.getIsFactoryKey());
                }
            }
        }

        /// <summary>
        /// Builds a native parameter from a managed one: the native layer creates an empty proxy of
        /// the mapped type, and the switch writes the managed values into it. The param must
        /// implement the interface that matches its Type, for example IWifiParameterSSID when Type
        /// is SSID. Otherwise the as cast yields null and the first property read throws a
        /// NullReferenceException.
        /// </summary>
        private IWifiParameterProxy CreateWifiParameterProxy( IWifiParameter param)
        {
            var paramTypeProxy = ParameterTypeMap.Map.MapKeyToValue(param.Type);
            // The proxy comes from the native factory, so it already has the right concrete kind
            // before the typed view is taken below.
            IWifiParameterProxy parameterProxy = m_proxy.createWifiParameter(paramTypeProxy);
            // The switch runs on the mapped native type, which keeps its cases in step with those
            // in CreateWifiParameterFromProxy.
            switch (paramTypeProxy) {
                // An unmapped type asserts in debug builds and throws ArgumentOutOfRangeException.
                // In that case the proxy just created is not returned.
                default:
                    System.Diagnostics.Debug.Assert(false);
                    throw new ArgumentOutOfRangeException();

                case WifiParameterTypeProxy.WPT_SSID: {
                    var wifiParam = IWifiParameterProxy.getWifiParameterSSID(parameterProxy);
                    var guiParam = param as IWifiParameterSSID;

                    // Only the SSID string is written for this type.
                    wifiParam.setSSID(guiParam.SSID);
                    break;
                }
                case WifiParameterTypeProxy.WPT_Channel: {
                    var wifiParam = IWifiParameterProxy.getWifiParameterChannel(parameterProxy);
                    var guiParam = param as IWifiParameterChannel;

                    // Only the chosen channel is written. The supported list and the channel
                    // restrictions that the reverse converter reads are not sent back.
                    wifiParam.setChannel(ChannelMap.Map.MapKeyToValue(guiParam.Channel));
                    break;
                }
                case WifiParameterTypeProxy.WPT_Restrictions: {
                    var wifiParam = IWifiParameterProxy.getWifiParameterRestrictions(parameterProxy);
                    var guiParam = param as IWifiParameterRestrictions;

                    // All four restriction settings are written: the mapped country code, then the
                    // indoor-only flag and the two DFS flags.
                    wifiParam.setCountryCode(CountryCodeMap.Map.MapKeyToValue(guiParam.CountryCode));
                    wifiParam.setIndoorOnly(guiParam.IndoorOnly);
                    wifiParam.setUseDFS60s(guiParam.UseDFS60s);
                    wifiParam.setUseDFS600s(guiParam.UseDFS600s);
                    break;
                }
                case WifiParameterTypeProxy.WPT_Encryption: {
                    var wifiParam = IWifiParameterProxy.getWifiParameterEncryption(parameterProxy);
                    var guiParam = param as IWifiParameterEncryption;

                    // The mapped encryption type and the key are written. The factory-key flag,
                    // which the reverse converter reads, is not set here.
                    wifiParam.setEncryptionType(EncryptionTypeMap.Map.MapKeyToValue(guiParam.Encryption));
                    wifiParam.setKey(guiParam.Key);
                    break;
                }
            }
            // SetWifiSettings keeps each returned proxy both in m_parameters and in the vector it
            // sends.
            return parameterProxy;
        }

        /// <summary>
        /// Creates a new parameter of the requested type through the native layer and converts it
        /// through CreateWifiParameterFromProxy. The caller therefore gets whatever supported lists
        /// and values the new native parameter reports.
        /// </summary>
        public override IWifiParameter CreateWifiParameter( WifiParameterType wifiParameter)
        {
            lock (m_syncMutex) {
                if (m_sensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();

                // Example: WifiParameterType.Encryption maps to WPT_Encryption, the native layer
                // creates that parameter, and the converter returns a WifiParameterEncryption
                // built from it.
                return CreateWifiParameterFromProxy(m_proxy.createWifiParameter(ParameterTypeMap.Map.MapKeyToValue(wifiParameter)));
            }
        }
#endregion

#region IWifiSettings
        /// <summary>
        /// Sends a set of parameters to the device. Under the lock the steps are: check the
        /// connection, reject null, reset the kept proxy list, filter and convert each parameter,
        /// wrap the results in a settings proxy, send it, then change ownership.
        /// </summary>
        public override void SetWifiSettings( WifiSettings settings)
        {
            lock (m_syncMutex) {
                if (m_sensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();

                // The null check comes after the connection check, so a disconnected sensor
                // reports NotConnectedException even when settings is null.
                if (settings == null)
                    throw new ArgumentNullException("settings");

                // The list is replaced before any conversion. If a conversion throws partway
                // through, the field holds only the proxies built so far in this call, while
                // m_settings still refers to the previous batch.
                m_parameters = new List<IWifiParameterProxy>();

                // The vector receives the same proxies as m_parameters, in the same order, and the
                // native settings proxy is built from it.
                var vector = new WifiParameterVector();

                // The supported types are fetched once before the loop. Their mapping is deferred,
                // though, so each Contains call below re-walks and re-maps the native list.
                var supportedTypes = ListSupportedWifiParameterTypes();

                // Parameters are processed in the given order, with no check for repeated types,
                // so two SSID entries would both be converted and sent. Example: SSID, Channel and
                // Encryption sent to a device that supports only SSID and Encryption yields a
                // two-entry vector, SSID then Encryption.
                foreach (var parameter in settings.Parameters) {

                    // Parameters of types the device does not support are skipped.
                    if (!supportedTypes.Contains(parameter.Type))
                        continue;
                    
                    // A failed conversion, either ArgumentOutOfRangeException or
                    // NullReferenceException, aborts the whole call before anything reaches the
                    // device.
                    var wifiParam = CreateWifiParameterProxy (parameter);
                    m_parameters.Add (wifiParam);
                    vector.Add (wifiParam);
                }

                // Create and set the wifi settings proxy types
                m_settings = new WifiSettingsProxy(vector);

                // The native call comes before the ownership change below, so if setWifiSettings
                // throws, setOwner is never called.
                m_proxy.setWifiSettings(m_settings);

                // Claim ownership of the WiFi settings so
                // the native layer doesn't release the memory
                m_settings.setOwner(false);
            }
        }

        /// <summary>
        /// Reads the device's current settings and converts each native parameter through
        /// CreateWifiParameterFromProxy.
        /// </summary>
        public override WifiSettings GetWifiSettings()
        {
            // Uses the same lock as SetWifiSettings, so through this object a read cannot run
            // alongside a write.
            lock (m_syncMutex) {
                if (m_sensor.ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();

                // The settings come from the native proxy rather than from m_settings, so the
                // result reflects what the native layer reports, not what this object last sent.
                var proxyParameters = m_proxy.getWifiSettings().getParameters();
                // The Select is deferred, so each native parameter is converted when the sequence
                // is enumerated. A parameter with an unhandled type throws
                // ArgumentOutOfRangeException at that point.
                return new WifiSettings(proxyParameters.Select(paramProxy => CreateWifiParameterFromProxy(paramProxy)));
            }
        }
#endregion
    }
}
