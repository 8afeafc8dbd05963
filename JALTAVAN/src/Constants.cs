/*
 * Holds the program's shared fixed values as compile-time constants, grouped by region. The groups
 * are private-state keys marked with &&, menu identifiers, sequence names, SVD variable names,
 * integer group ids, HART unit codes, help context numbers, display indices, number formats,
 * component and resource names, and the value limits for V3 and V2 devices. Nothing here holds
 * state or runs code, so a value matters only where other code compares or looks up by it. String
 * keys match as exact text, so changing a value means every place that stores or compares that
 * string must agree.
 */
using System;

namespace JALTAVAN
{
    using DRAVEVIO.DTM500.Library;

    /// <summary>
    /// Each member is a different single bit (1, 2, 4), so states combine with bitwise OR and are
    /// tested with AND. Visible plus checked gives 5, and (5 &amp; (int)IsActive) is 0 while (5
    /// &amp; (int)IsChecked) is 4. The enum has no Flags attribute, so a combined value such as 5
    /// prints as the number 5 rather than as member names.
    /// </summary>
    internal enum MenuStatusMasks { IsVisible = 1, IsActive = 2, IsChecked = 4 };

    /// <summary>
    /// Every member is const, so C# copies each value into any assembly that uses it at compile
    /// time. After a public value here changes, code built against the old value keeps the old
    /// value until it is rebuilt. The class is static and cannot be instantiated.
    /// </summary>
    public static class Constants
    {


        #region RessourceManager
        //used for reading strings, bitmaps, icons from files
        public const string ResourceNameSpace = "DRAVEVIO DTM TZIDC-HARTResources";

        #endregion

        #region Tree structure

        /// <summary>
        /// static menu id for Identification menu
        /// </summary>
        public const String MENU_IDENTIFICATION = "Identification";
        #endregion

        #region private state

        /// <summary>
        /// The private-state keys in this region start with a &amp;&amp; marker segment. No SVD
        /// name in this class contains &amp;&amp;, so none of these keys can equal an SVD name.
        /// </summary>
        public const string USERLEVEL = "&&private&&UserLevel";

        public const string PRIVATE_MENUSTATE_CONNECT = "&&Menu_State&&Connect";

        public const string PRIVATE_MENUSTATE_FWUPDATE = "&&Menu_State&&FirmwareUpdate";

        public const string SEQUENCE_STATE_UPLOAD = "&&Sequence_State&&UPLOAD";

        public const string SEQUENCE_STATE_DOWNLOAD = "&&Sequence_State&&DOWNLOAD";

        /// <summary>
        /// This value and the next carry no &amp;&amp; prefix, unlike the other SEQUENCE_STATE keys
        /// around them. They compare equal only to the bare text shown.
        /// </summary>
        public const string SEQUENCE_STATE_MASTER_RESET_W = "Master_Reset_W";

        public const string SEQUENCE_STATE_WRITEPROTECT_ON_W = "WriteProtect_on_W";

        public const string SEQUENCE_STATE_SETPOINTMODE_W = "&&Sequence_State&&SetpointMode_W";

        public const string SEQUENCE_STATE_UPLOADUSERCURVE = "&&Sequence_State&&UploadUserCurve";

        #endregion

        #region enums SetpointCharacterisctic
        /// <summary>
        /// Characteristic codes run from 0 to 5 with no gaps. Linear is 0, the four
        /// equal-percentage codes take 1 through 4, and user-defined is last at 5.
        /// </summary>
        public const int ENM_KENNLINIE_LINEAR = 0;
        public const int ENM_KENNLINIE_EQUAL_PERCENTAGE_1_ISTO25 = 1;
        public const int ENM_KENNLINIE_EQUAL_PERCENTAGE_1_ISTO50 = 2;
        public const int ENM_KENNLINIE_EQUAL_PERCENTAGE_25_ISTO1 = 3;
        public const int ENM_KENNLINIE_EQUAL_PERCENTAGE_50_ISTO1 = 4;
        public const int ENM_KENNLINIE_USER_DEFINED = 5;
        /// <summary>
        /// Direction codes reuse 0 and 1, which the characteristic codes above also use, so an int
        /// alone does not tell which set it belongs to. PARAM_DIRECTION_DIRECT and
        /// PARAM_DIRECTION_INVERSE further down are the text forms of the same two choices.
        /// </summary>
        public const int DIRECTION_DIRECT = 0;
        public const int DIRECTION_INVERSE = 1;
        #endregion 

        /// <summary>
        /// These two general codes are 0 and 64. Any other value matches neither of them.
        /// </summary>
        public const int GEN_COMM_ERROR = 0;
        public const int GEN_COMMAND_NOT_IMPLEMENTED = 64;

        /// <summary>
        /// Unlike most members here, this one is internal, so only code in this assembly can use
        /// it.
        /// </summary>
        internal const int STATUSINFOLENGTH = 70;

        #region SVDGroup
        /// <summary>
        /// Group ids run from 2 through 39 with no gaps and no repeats, so each number names
        /// exactly one group. A new group needs an unused number, and the next free one is 40.
        /// </summary>
        public const int SVDGROUP_UL_DATA_LOADED = 2;
        public const int SVDGROUP_SOFTWAREVERSION = 3;
        public const int SVDGROUP_UL_SV_CALC = 4;
        public const int SVDGROUP_UL_DIGITAL_SETP_CALC = 5;

        /// <summary>
        /// The two directions of the 0..10000 and 4..20 conversion have separate ids, 6 and 7, so a
        /// caller must pick the id for the direction it needs.
        /// </summary>
        public const int SVDGROUP_UL_VALUE_0_10000_TO_4_20_CALC = 6;
        public const int SVDGROUP_UL_VALUE_4_20_TO_0_10000_CALC = 7;

        /// <summary>
        /// The factor in each of these names (100, 10, 20, 254) is part of the identifier only.
        /// These are plain int ids and hold no factor themselves.
        /// </summary>
        public const int SVDGROUP_UL_VALUE_UINT_DIV_100_2FLOAT_CALC = 8;
        public const int SVDGROUP_UL_VALUE_FLOAT_MUL_100_2UINT_CALC = 9;
        public const int SVDGROUP_UL_VALUE_FLOAT_MUL_100_2INT_CALC = 10;

        public const int SVDGROUP_UL_VALUE_INT_DIV_100_2FLOAT_CALC = 11;
        public const int SVDGROUP_UL_VALUE_FLOAT_MUL_10_2UINT_CALC = 12;

        public const int SVDGROUP_UL_VALUE_UINT_DIV_10_2FLOAT_CALC = 13;
        public const int SVDGROUP_UL_VALUE_UINT_DIV_20_2UINT_CALC = 14;
        public const int SVDGROUP_UL_VALUE_UINT_MUL_20_2UINT_CALC = 15;

        public const int SVDGROUP_UL_VALUE_INT_DIV_254_2FLOAT_CALC = 16;
        public const int SVDGROUP_UL_VALUE_FLOAT_MUL_254_2INT_CALC = 17;


        public const int SVDGROUP_UL_AKL_IDX_CALC = 18;

        public const int SVDGROUP_UL_BUILD_OPTIONS_STRING = 19;

        /// <summary>
        /// CMD48 appears in three distinct group ids: 20 here, 25 for the cyclic form and 34 for
        /// the shadow form.
        /// </summary>
        public const int SVDGROUP_UL_CMD48 = 20;

        public const int SVDGROUP_UL_WEG_FORCE_CALC = 21;
        public const int SVDGROUP_UL_HUB_FORCE_CALC = 22;

        public const int SVDGROUP_UL_ACTUALIZE_PM = 23;

        public const int SVDGROUP_UL_OPTIONS = 24;
        public const int SVDGROUP_UL_CMD48_CYCLIC = 25;
        public const int SVDGROUP_UL_IP_MODULE = 26;
        public const int SVDGROUP_UL_CHANGE_LIMITS_OR_OTHER = 27;
        public const int SVDGROUP_AV_IP_MODULE = 28;

        public const int SVDGROUP_USER_LONG_UNSPECFIC = 29;

        public const int SVDGROUP_UL_SIM_SELECT_SHADOW = 30;
        public const int SVDGROUP_UL_AUTOKONF_SPERRE = 31;
        public const int SVDGROUP_UL_UNREGISTER = 32;
        public const int SVDGROUP_UL_READ_FEDERWIRKUNG = 33;
        public const int SVDGROUP_UL_CMD48_SHADOW = 34;

        /// <summary>
        /// The ids from 35 on drop the UL part of the name but continue the same numbering without
        /// a gap.
        /// </summary>
        public const int SVDGROUP_MASTER_RESET_W = 35;
        public const int SVDGROUP_SINGLEDATAACCESS = 36;
        public const int SVDGROUP_TOTAL_CHARACTERISTIC = 37;
        public const int SVDGROUP_DIAG_TREND = 38;
        public const int SVDGROUP_DIAG_EVENT_HISTORY = 39;
        #endregion

        #region Record
        public const string RECORD_HART_CMD_201W_200R = "HART_CMD_201W_200R";
        public const string RECORD_HART_CMD_199W_198R = "HART_CMD_199W_198R";
        #endregion

        #region SVD Name
        /// <summary>
        /// SVD names are plain text keys whose values mix casing styles (TAG, SV_Units,
        /// readBack_min). An ordinal comparison is case-sensitive, so each must be copied exactly.
        /// </summary>
        public const string SVD_TAG = "TAG";
        public const string SVD_TAG_PROTOCOL = "TAG_Protocol";
        public const string SVD_DESCRIPTOR = "DESCRIPTOR";
        public const string SVD_SOFTW_REV = "SOFTW_REV";
        public const string SVD_SOFTW_REV_SHOW = "SOFTW_REV_Show";
        public const string SVD_LAST_SEVERE_COM_ERROR_RECORD_STATE_HDL =
            "LAST_SEVERE_COM_ERROR_RECORD_STATE_HDL";
        /// <summary>
        /// SV_Units here and SV_Units_Code at the end of this region are two separate keys.
        /// </summary>
        public const string SVD_SV_UNITS = "SV_Units";
        public const string SVD_SV_PERCENTAGE = "SV_PERCENTAGE";
        public const string SVD_SV = "SV";
        public const string SVD_SV_SHADOW_MA = "SV_shadow_mA";
        public const string SVD_SV_SHADOW_PERCENT = "SV_shadow_Percent";
        /// <summary>
        /// The digital setpoint has a second, separate key for its percent display,
        /// Digital_Setpoint_DisplayinPercent.
        /// </summary>
        public const string SVD_DIGITAL_SETPOINT = "Digital_Setpoint";
        public const string SVD_DIGITAL_SETPOINT_DISPLAYINPERCENT = "Digital_Setpoint_DisplayinPercent";
        /// <summary>
        /// Many keys form families around one stem, such as readBack_min with readBack_min_mA, or
        /// KP_UP with KP_UP_FLOAT and KP_UP_FLOAT_Print. The constant name alone does not always
        /// show the exact suffix casing of its value.
        /// </summary>
        public const string SVD_READBACK_MIN = "readBack_min";
        public const string SVD_READBACK_MIN_MA = "readBack_min_mA";
        public const string SVD_READBACK_MAX = "readBack_max";
        public const string SVD_READBACK_MAX_MA = "readBack_max_mA";
        /// <summary>
        /// Each travel range limit has three keys: the bare name, a _percent form and a
        /// _percent_Print form. Travelrange_max therefore goes with Travelrange_max_percent and
        /// Travelrange_max_percent_Print.
        /// </summary>
        public const string SVD_TRAVELRANGE_MAX = "Travelrange_max";
        public const string SVD_TRAVELRANGE_MAX_PERCENT = "Travelrange_max_percent";
        public const string SVD_SHUTCLOSE = "shutclose";
        public const string SVD_DEADANGLEOPEN = "deadAngleOpen";
        public const string SVD_DEADANGLEOPEN_PERCENT = "deadAngleOpen_percent";
        public const string SVD_DEADANGLECLOSE = "deadAngleClose";
        public const string SVD_DEADANGLECLOSE_PERCENT = "deadAngleClose_percent";
        /// <summary>
        /// In these deadAngle and shut keys the _print suffix is lower-case, while elsewhere it is
        /// _Print (Travelrange_min_percent_Print). The two spellings are different strings and are
        /// not interchangeable.
        /// </summary>
        public const string SVD_DEADANGLECLOSE_PERCENT_PRINT = "deadAngleClose_percent_print";
        public const string SVD_DEADANGLEOPEN_PERCENT_PRINT = "deadAngleOpen_percent_print";
        public const string SVD_SHUTCLOSE_PERCENT = "shutclose_percent";
        public const string SVD_SHUTCLOSE_PERCENT_PRINT = "shutclose_percent_print";
        public const string SVD_SHUTOPEN_PERCENT_PRINT = "shutopen_percent_print";
        public const string SVD_TRAVELRANGE_MIN = "Travelrange_min";
        public const string SVD_TRAVELRANGE_MIN_PERCENT = "Travelrange_min_percent";
        /// <summary>
        /// The Ventilbereich limits follow the same three-key pattern as the travel range: bare,
        /// _percent and _percent_Print, for both min and max.
        /// </summary>
        public const string SVD_VENTILBEREICH_MAX = "Ventilbereich_max";
        public const string SVD_VENTILBEREICH_MAX_PERCENT = "Ventilbereich_max_percent";
        public const string SVD_VENTILBEREICH_MIN = "Ventilbereich_min";
        public const string SVD_VENTILBEREICH_MIN_PERCENT = "Ventilbereich_min_percent";
        /// <summary>
        /// ADC_NOISE_Float here and ADC_NOISE_FLOAT_OLD0 further down differ in case. Under a
        /// case-sensitive comparison, the OLD0 key is not this value with _OLD0 appended.
        /// </summary>
        public const string SVD_ADC_NOISE_FLOAT = "ADC_NOISE_Float";
        public const string SVD_ADC_NOISE = "ADC_NOISE";
        public const string SVD_DEADBAND_PERCENT = "deadband_percent";
        public const string SVD_DEADBAND = "deadband";
        public const string SVD_VENTILBEREICH_MIN_PERCENT_PRINT = "Ventilbereich_min_percent_Print";
        public const string SVD_VENTILBEREICH_MAX_PERCENT_PRINT = "Ventilbereich_max_percent_Print";
        public const string SVD_TRAVELRANGE_MIN_PERCENT_PRINT = "Travelrange_min_percent_Print";
        public const string SVD_TRAVELRANGE_MAX_PERCENT_PRINT = "Travelrange_max_percent_Print";
        public const string SVD_TOLERANCE_PERCENT = "Tolerance_percent";
        public const string SVD_TOLERANCE = "Tolerance";
        public const string SVD_DEADBANDLOWLIMIT_FLOAT = "deadbandLowLimit_Float";
        public const string SVD_DEADBANDLOWLIMIT = "deadbandLowLimit";
        public const string SVD_SHUTOPEN_PERCENT = "shutopen_percent";
        public const string SVD_SHUTOPEN = "shutopen";
        /// <summary>
        /// The _SHOW keys pair with a bare key of the same stem, as SIM_POSITION_SHOW with
        /// SIM_POSITION and GO_PULS_UP_SHOW with GO_PULS_UP. Each of the two is its own name.
        /// </summary>
        public const string SVD_SIM_POSITION_SHOW = "SIM_POSITION_SHOW";
        public const string SVD_SIM_POSITION = "SIM_POSITION";
        public const string SVD_KP_UP_FLOAT = "KP_UP_FLOAT";
        public const string SVD_KP_UP = "KP_UP";
        public const string SVD_KP_DN_FLOAT = "KP_DN_FLOAT";
        public const string SVD_KP_DN = "KP_DN";
        public const string SVD_UPWEGSPEED_FLOAT = "upWegSpeed_FLOAT";
        public const string SVD_UPWEGSPEED = "upWegSpeed";
        public const string SVD_DNWEGSPEED_FLOAT = "dnWegSpeed_FLOAT";
        public const string SVD_DNWEGSPEED_FLOAT_PRINT = "dnWegSpeed_FLOAT_Print";
        public const string SVD_UPWEGSPEED_FLOAT_PRINT = "upWegSpeed_FLOAT_Print";
        public const string SVD_DNWEGSPEED = "dnWegSpeed";
        public const string SVD_GO_PULS_DN_SHOW = "GO_PULS_DN_SHOW";
        public const string SVD_GO_PULS_DN = "GO_PULS_DN";
        public const string SVD_GO_PULS_UP_SHOW = "GO_PULS_UP_SHOW";
        public const string SVD_GO_PULS_UP = "GO_PULS_UP";
        public const string SVD_UP_OFFSET_SHOW = "UP_OFFSET_SHOW";
        public const string SVD_UP_OFFSET = "UP_OFFSET";
        public const string SVD_DN_OFFSET_SHOW = "DN_OFFSET_SHOW";
        public const string SVD_DN_OFFSET = "DN_OFFSET";
        public const string SVD_ABLAUF_INDEX_SHOW = "Ablauf_Index_show";
        public const string SVD_ABLAUF_INDEX = "Ablauf_Index";
        public const string SVD_OPTIONEN = "Optionen";
        public const string SVD_OPTIONSSTRING = "OptionsString";
        public const string SVD_DEVICESTATUSSTRING4PROTOCOL = "DeviceStatusString4Protocol";
        public const string SVD_STATUS_FLAGS = "STATUS_FLAGS";
        public const string SVD_ALARM_CODE = "ALARM_CODE";
        /// <summary>
        /// The counters each have separate raw and display keys. Hub_Count, Hub_Count_Limit and
        /// their two _Display forms make four keys, and Weg_Integral_Limit pairs with
        /// Weg_Integral_Limit_Display.
        /// </summary>
        public const string SVD_WEG_INTEGRAL_LIMIT = "Weg_Integral_Limit";
        public const string SVD_WEG_INTEGRAL_LIMIT_DISPLAY = "Weg_Integral_Limit_Display";
        public const string SVD_HUB_COUNT_LIMIT = "Hub_Count_Limit";
        public const string SVD_HUB_COUNT = "Hub_Count";
        public const string SVD_HUB_COUNT_DISPLAY = "Hub_Count_Display";
        public const string SVD_HUB_COUNT_LIMIT_DISPLAY = "Hub_Count_Limit_Display";
        /// <summary>
        /// Each _OLD0 key adds that suffix to a stem defined in this class, for example UP_OFFSET
        /// and UP_OFFSET_OLD0, or KP_UP_FLOAT and KP_UP_FLOAT_OLD0. DATEHIST_OLD0 is the first of
        /// this group.
        /// </summary>
        public const string SVD_DATEHIST_OLD0 = "DATEHIST_OLD0";
        public const string SVD_KP_UP_FLOAT_OLD0 = "KP_UP_FLOAT_OLD0";
        public const string SVD_KP_DN_FLOAT_OLD0 = "KP_DN_FLOAT_OLD0";
        public const string SVD_TV_UP_OLD0 = "TV_UP_OLD0";
        public const string SVD_TV_DN_OLD0 = "TV_DN_OLD0";
        public const string SVD_GO_PULS_UP_SHOW_OLD0 = "GO_PULS_UP_SHOW_OLD0";
        public const string SVD_GO_PULS_DN_SHOW_OLD0 = "GO_PULS_DN_SHOW_OLD0";
        public const string SVD_UP_OFFSET_OLD0 = "UP_OFFSET_OLD0";
        public const string SVD_DN_OFFSET_OLD0 = "DN_OFFSET_OLD0";
        public const string SVD_deadband_percent_OLD0 = "deadband_percent_OLD0";
        public const string SVD_Tolerance_percent_OLD0 = "Tolerance_percent_OLD0";
        public const string SVD_ADC_NOISE_FLOAT_OLD0 = "ADC_NOISE_FLOAT_OLD0";
        /// <summary>
        /// The key text parN shares no words with the constant name, so searching for the name's
        /// words will not find the key text.
        /// </summary>
        public const string SVD_DEADBAND_APPROACH = "parN";
        /// <summary>
        /// These three values are ENUM_ plus a word, and their constant names carry no SVD_ prefix.
        /// </summary>
        public const string SLOW = "ENUM_SLOW";
        public const string MEDIUM = "ENUM_MEDIUM";
        public const string FAST = "ENUM_FAST";

        public const string SVD_MY_ERROR_HANDLING = "MY_ERROR_HANDLING";
        public const string SVD_ALARM_MIN = "Alarm_Min";
        public const string SVD_ALARM_MAX = "Alarm_Max";
        /// <summary>
        /// Autokonf_Mode and Autokonf_Mode1 are distinct keys that differ only by the trailing 1.
        /// </summary>
        public const string SVD_AUTO_CONFIG_LOCK = "Autokonf_Sperre";
        public const string SVD_AUTO_CONFIG_MODE = "Autokonf_Mode";
        public const string SVD_AUTO_CONFIG_MODE1 = "Autokonf_Mode1";
        public const string SVD_FEDERWIRKUNG_ANTRIEB = "Federwirkung_Antrieb";
        public const string SVD_TV_FAR = "TV_FAR";
        /// <summary>
        /// TV, TV_FAR and PV each have a separate _Print key further down, formed by adding _Print
        /// to the base text.
        /// </summary>
        public const string SVD_TV = "TV";
        public const string SVD_PV = "PV";
        public const string SVD_PV_PRINT = "PV_Print";
        public const string SVD_SV_PRINT = "SV_Print";
        public const string SVD_RB_CURR_Print = "RB_CURR_Print";
        public const string SVD_SV_SHADOW_PER_PRINT = "SV_shadow_Percent_Print";
        public const string SVD_SV_SHADOW_MA_PRINT = "SV_shadow_mA_Print";
        public const string SVD_TV_PRINT = "TV_Print";
        public const string SVD_TV_FAR_PRINT = "TV_FAR_Print"; //Analogous to PV
        public const string SVD_UP_OFFSET_SHOW_PRINT = "UP_OFFSET_SHOW_Print";
        public const string SVD_DN_OFFSET_SHOW_PRINT = "DN_OFFSET_SHOW_Print";
        public const string SVD_DEADBAND_SHOW_Print = "DEADBAND_SHOW_Print";
        public const string SVD_TOLERANCE_SHOW_Print = "TOLERANCE_SHOW_Print";
        public const string SVD_KP_UP_FLOAT_Print = "KP_UP_FLOAT_Print";
        /// <summary>
        /// Unlike its neighbours, this constant name has no SVD_ prefix, though its value follows
        /// the same _Print form as KP_UP_FLOAT_Print above.
        /// </summary>
        public const string KP_DN_FLOAT_Print = "KP_DN_FLOAT_Print";
        public const string SVD_PV_PERCENTAGE = "PV_PERCENTAGE";
        /// <summary>
        /// The bracketed unit text [mA] is part of these two values, so a match must include the
        /// brackets.
        /// </summary>
        public const string SVD_MIN_VALUE_MA = "MIN_VALUE[mA]";
        public const string SVD_MAX_VALUE_MA = "MAX_VALUE[mA]";
        public const string SVD_SETPOINT_SOURCE = "Setpoint_Source";
        public const string SVD_SETPOINT_REF_RANGE = "Setpoint_Reference_Range";
        public const string SVD_SV_LOWER_RANGE = "SV_Lower_Range";
        public const string SVD_SV_UPPER_RANGE = "SV_Upper_Range";
        public const string SVD_DNSPEEDCTRL = "dnSpeedCtrl";
        public const string SVD_UPSPEEDCTRL = "upSpeedCtrl";
        public const string SVD_DIGITAL_INPUT_FUNCTION = "Digital_Input_Function";
        public const string SVD_RB_KL_VERLAUF = "RB_KL_VERLAUF";
        public const string SVD_RB_ALARM_SELECT_CODE = "RB_ALARM_SELECT_CODE";
        /// <summary>
        /// The _over keys for SW1 and SW2 are separate from the plain Switch_Code_SW1 and
        /// Switch_Code_SW2 keys just below.
        /// </summary>
        public const string SVD_SWITCH_CODE_SW1_OVER = "Switch_Code_SW1_over";
        public const string SVD_SWITCH_CODE_SW2_OVER = "Switch_Code_SW2_over";
        public const string SVD_SWITCH_CODE_SW1 = "Switch_Code_SW1";
        public const string SVD_SWITCH_CODE_SW2 = "Switch_Code_SW2";
        public const string SVD_SWITCH_CODE_ALARM = "Switch_Code_Alarm";
        public const string SVD_TV_UP = "TV_UP";
        public const string SVD_TV_DN = "TV_DN";
        public const string SVD_HUB_HYSTERESE = "Hub_Hysterese";
        public const string SVD_HEBELNULLPKT = "hebelNullPkt";
        public const string SVD_ACTUATOR_TYPE = "Actuator_Type";
        public const string SVD_KENNLINIE = "Kennlinie";
        public const string SVD_KENNLINIENVERLAUF = "Kennlinienverlauf";
        public const string SVD_VV = "VV";
        public const string SVD_VV_PRINT = "VV_Print";
        public const string SVD_POSITIONCTRL = "positionCtrl";
        public const string SVD_WEG_INTEGRAL = "Weg_Integral";
        public const string SVD_WEG_INTEGRAL_DISPLAY = "Weg_Integral_Display";
        /// <summary>
        /// DEVICE_ID and DEVICE_ID_DISPLAY are two separate keys, and HARDW_REV follows the same
        /// raw-and-display pairing.
        /// </summary>
        public const string SVD_DEVICE_ID = "DEVICE_ID";
        /// <summary>
        /// The key text is Final_Assembly_Number even though the constant name says serial number.
        /// It is a different string from FINAL_ASSEMBLY_NUMBER_HART_UNIVERS below.
        /// </summary>
        public const string SVD_DEVICE_SERIAL_NUMBER = "Final_Assembly_Number";
        public const string SVD_DEVICE_ID_DISPLAY = "DEVICE_ID_DISPLAY";
        public const string SVD_HARDW_REV_DISPLAY = "HARDW_REV_DISPLAY";
        public const string SVD_HARDW_REV = "HARDW_REV";
        public const string SVD_MFR_ID = "MFR_ID";
        public const string SVD_MFR_DEVICE_TYPE = "MFR_DEVICE_TYPE";
        public const string SVD_TRANS_SPEC_REV = "TRANS_SPEC_REV";
        public const string SVD_CMD_REV = "CMD_REV";
        public const string SVD_WRITE_PROT_CODE = "Write_Prot_Code";
        public const string SVD_IP_TYP = "IP_TYP";
        public const string SVD_RB_CURR = "RB_CURR";
        public const string SVD_MESSAGE = "MESSAGE";
        public const string SVD_DATE_ALL = "DATE_ALL";
        public const string SVD_FINAL_ASSEMBLY_NUMBER_HART_UNIVERS = "FINAL_ASSEMBLY_NUMBER_HART_UNIVERS";
        public const string SVD_KONFIG_STATUS = "Konfig_Status";
        public const string SVD_GMODE_TARGETMODE = "gMode_TargetMode";
        /// <summary>
        /// The value text says login and logout while the constant names say LOGON and LOGOFF. Both
        /// values end with an underscore that belongs to the string.
        /// </summary>
        public const string SVD_LINEARIZATIONPOINT_LOGON_ = "Linearizationpoint_login_";
        public const string SVD_LINEARIZATIONPOINT_LOGOFF_ = "Linearizationpoint_logout_";
        public const string SVD_LINEARIZATIONPOINT_COUNT = "Linearizationpoint_Count";
        public const string SVD_SV_UNITS_CODE = "SV_Units_Code";

        #endregion

        #region Units

        /// <summary>
        /// HART encodes an engineering unit as a one-byte code, which is why these are byte. In the
        /// HART unit table, 39 is milliamperes and 57 is percent.
        /// </summary>
        public const byte HART_UNIT_mA = 39;
        public const byte HART_UNIT_PERCENT = 57;

        #endregion

        public const int CMD_48_UPDATE_TIME_BY_STS_BIT = 10;

        #region ENUMs

        /// <summary>
        /// enmResponseCode and enmResponseCodeV2V1 are two distinct enumeration names.
        /// </summary>
        public const string SVDENUM_ENMRESPONSECODE = "enmResponseCode";
        public const string SVDENUM_ENMRESPONSECODE_V2V1 = "enmResponseCodeV2V1";
        public const string SVDENUM_ENMOPTIONS = "enmOptions";
        public const string SVDENUM_ENMDEVSTATUS = "enmDevStatus";

        #endregion

        #region Sequence
        /// <summary>
        /// Sequence names are plain strings, the same type that IAlwaysView.StartSequence and
        /// ForceSequence take.
        /// </summary>
        public const string SEQUENCE_UPLOADIDENTIFICATION = "UploadIdentification";
        public const string SEQUENCE_UPLOAD = "Upload";
        public const string SEQUENCE_UPLOADOPERATIONFORM = "UploadOperationForm";
        public const string SEQUENCE_UPLOADREGLERDATEN = "UploadReglerDaten";
        public const string SEQUENCE_UPLOADSOFTWAREVERSION = "UploadSoftwareVersion";
        public const string SEQUENCE_DOWNLOAD = "Download";
        /// <summary>
        /// Download for V3 and for V2 has two separately named sequences, each ending in its
        /// version tag.
        /// </summary>
        public const string SEQ_PARAMETRIZE_DOWNLOAD_V3 = "Parametrize_Download_V3";
        public const string SEQ_PARAMETRIZE_DOWNLOAD_V2 = "Parametrize_Download_V2";

        #endregion

        #region Menu 
        /// <summary>
        /// static menu id for connecting a device
        /// </summary>
        public const String MENU_CONNECT = "Connect";
        /// <summary>
        /// static menu id for disconnecting a device
        /// </summary>
        public const String MENU_DISCONNECT = "Disconnect";
        /// <summary>
        /// static menu id for Main Operation menu
        /// </summary>
        public const String MENU_MAIN_OPERATION = "MainOperation";
        /// <summary>
        /// static menu id for Parameterize menu
        /// </summary>
        public const String MENU_PARAMETERIZE = "Parameterize";
        /// <summary>
        /// static menu id for Easy Set Up menu
        /// </summary>
        public const String MENU_EASY_SETUP = "EasySetUp";
        /// <summary>
        /// static menu id for About menu
        /// </summary>
        public const String MENU_ABOUT = "About";
        /// <summary>
        /// static menu id for template menu
        /// </summary>
        public const String MENU_TEMPLATE = "Template";
        /// <summary>
        /// static menu id for Menu set slave address menu
        /// </summary>
        public const String MENU_MENUSETSLAVEADDR = "MenuSetSlaveAddr";
        /// <summary>
        /// static menu id for load from device menu
        /// </summary>
        public const String MENU_LOADFROMDEVICE = "LoadFromDevice";
        /// <summary>
        /// static menu id for save to device menu
        /// </summary>
        public const String MENU_SAVETODEVICE = "SaveToDevice";
        /// <summary>
        /// static menu id for load from database menu
        /// </summary>
        public const String MENU_LOADFROMDATABASE = "LoadFromDataBase";
        /// <summary>
        /// static menu id for save to database menu
        /// </summary>
        public const String MENU_SAVETODATABASE = "SaveToDataBase";
        /// <summary>
        /// static menu id for print menu
        /// </summary>
        public const String MENU_PRINT = "Print";
        /// <summary>
        /// static menu id for Operate menu
        /// </summary>
        public const String MENU_OPERATE = "Operate";
        /// <summary>
        /// static menu id for Simulation menu
        /// </summary>
        public const String MENU_SIMULATION = "Simulation";
        /// <summary>
        /// static menu id for Diagnostics menu
        /// </summary>
        public const String MENU_DIAGNOSIS = "Diagnosis";
        /// <summary>
        /// static menu id for Easy Set Up menu
        /// </summary>
        public const String MENU_TZIDC_EASYSETUP = "TZIDC_EasySetUp";
        /// <summary>
        /// MENU_EXTRAS constant value
        /// </summary>
        public const String MENU_EXTRAS = "Resets";
        #endregion

        #region FDT
        /// <summary>
        /// private state for active forms
        /// </summary>
        public const string PRIVATE_FDT_ACTIVEFORMS = "&&private_FDT&&ActiveForms";
        /// <summary>
        /// private state for engineering context
        /// </summary>
        public const string PRIVATE_FDT_ENGINEERINGCONTEX = "&&private_FDT&&EngineeringContex";
        #endregion

        #region PM

        /// <summary>
        /// The PM keys use their own &amp;&amp;private_PM&amp;&amp; marker, distinct from the
        /// &amp;&amp;private&amp;&amp; marker of USERLEVEL, so keys from the two groups cannot
        /// match each other.
        /// </summary>
        public const String PRIVATE_PM_TAGNAME = "&&private_PM&&Tagname";
        public const String PRIVATE_PM_DESCRIPTOR = "&&private_PM&&Descriptor";
        #endregion

        #region Constants

        /// <summary>
        /// helpcontext  for diagnosis-configuration
        /// </summary>
        public const Int32 DIAGNOSIS_CONFIG_HELPINDEX = 1067;
        /// <summary>
        /// helpcontext  for diagnosis-overview
        /// </summary>
        public const Int32 DIAGNOSIS_OVERVIEW_HELPINDEX = 1062;
        /// <summary>
        /// helpcontext  for diagnosis-eventhistory
        /// </summary>
        public const Int32 DIAGNOSIS_EVENTHISTORY_HELPINDEX = 1063;
        /// <summary>
        /// helpcontext  for diagnosis-onlinetrend
        /// </summary>
        public const Int32 DIAGNOSIS_ONLINE_TREND_HELPINDEX = 1064;
        /// <summary>
        /// helpcontext  for diagnosis-butterfly
        /// </summary>
        public const Int32 DIAGNOSIS_BUTTERFLY_HELPINDEX = 1065;
        /// <summary>
        /// helpcontext  for diagnosis-protocol
        /// </summary>
        public const Int32 DIAGNOSIS_PROTOCOL_HELPINDEX = 1066;
        /// <summary>
        /// helpcontext  for diagnosis-resetloadcounters
        /// </summary>
        public const Int32 DIAGNOSIS_RESETLOADCOUNTERS_HELPINDEX = 1068;
        /// <summary>
        /// helpcontext  for Easy Setup
        /// </summary>
        public const Int32 EASYSETUP_HELPINDEX = 1045;
        /// <summary>
        /// helpcontext  for Extras (resets)
        /// </summary>
        public const Int32 EXTRAS_HELPINDEX = 1040;
        /// <summary>
        /// helpcontext  for Adjust Setvalues
        /// </summary>
        public const Int32 ADJUST_SETVALUE_HELPINDEX = 1058;
        /// <summary>
        /// helpcontext  for Simulation
        /// </summary>
        public const Int32 SIMULATION_HELPINDEX = 1059;
        /// <summary>
        /// helpcontext  for Observe
        /// </summary>
        public const Int32 OBSERVE_HELPINDEX = 1056;
        /// <summary>
        /// helpcontext  for Trend
        /// </summary>
        public const Int32 TREND_HELPINDEX = 1057;
        /// <summary>
        /// helpcontext  for Overview
        /// </summary>
        public const Int32 OVERVIEW_HELPINDEX = 1048;
        /// <summary>
        /// helpcontext  for Input
        /// </summary>
        public const Int32 HELPINDEX_INPUT = 1049;
        /// <summary>
        /// helpcontext  for FeedBack
        /// </summary>
        public const Int32 HELPINDEX_FEEDBACK = 1050;
        /// <summary>
        /// helpcontext  for Control Parameter
        /// </summary>
        public const Int32 HELPINDEX_CONTROLPARAMETER = 1051;
        /// <summary>
        /// helpcontext  for UserDefinedCharacteristics
        /// </summary>
        public const Int32 HELPINDEX_USER_DEFINED_CHAR = 1053;
        /// <summary>
        /// helpcontext  for ValveParameter
        /// </summary>
        public const Int32 HELPINDEX_VALUE_PARAMETER = 1054;
        /// <summary>
        /// helpcontext  for MaintenanceCounter
        /// </summary>
        public const Int32 HELPINDEX_MAITENANCE_COUNTER = 1052;
        /// <summary>
        /// helpcontext  for Device Setup
        /// </summary>
        public const Int32 HELPINDEX_DEVICE_SETUP = 1048;

        /// <summary>
        /// index of Setpoint in mA control on Start Always View
        /// </summary>
        public const Int32 INDEX_SETPOINT_mA = 3;
        /// <summary>
        /// index of Temperature control on Start Always View
        /// </summary>
        public const Int32 INDEX_TEMPERATURE = 6;
        /// <summary>
        /// index of DeviceStatus control on Start Always View
        /// </summary>
        public const Int32 INDEX_DEVICE_STATUS = 7;

        /// <summary>
        /// temperature unit conversion
        /// </summary>
        internal const double FAHRENHEIT_MUL_FACTOR = 1.8;
        /// <summary>
        /// temperature unit conversion
        /// </summary>
        internal const double FAHRENHEIT_ADD_FACTOR = 32;

        /// <summary>
        /// Total Number of points which are to be calculated
        /// Needed for drawing Trend Value
        /// </summary>
        public const int TOTAL_POINTS = 100;

        /// <summary>
        /// minimum value of points
        /// </summary>
        public const int MIN_VALUE = 0;

        /// <summary>
        /// maximum value of points
        /// </summary>
        public const int MAX_VALUE = 100;


        /// <summary>
        /// These are the text forms of the direction and characteristic choices. The text set has
        /// three characteristic entries (GP, IGP, LINEAR), while the int codes above have six.
        /// </summary>
        public const string PARAM_DIRECTION_DIRECT = "DIRECT";
        public const string PARAM_DIRECTION_INVERSE = "INVERSE";
        public const string PARAM_SETPOINT_CHARACTERISTIC_GP = "GP";
        public const string PARAM_SETPOINT_CHARACTERISTIC_IGP = "IGP";
        public const string PARAM_SETPOINT_CHARACTERISTIC_LINEAR = "LINEAR";

        /// <summary>
        /// These are composite format strings for string.Format with one argument. With 3.14159
        /// they give 3.14, 3.1 and 3, and with 3.6 the last one gives 4. The decimal separator
        /// follows the culture the formatting call uses.
        /// </summary>
        public const string DECIMAL_FORMAT_2_PRECISION = "{0:0.00}";
        public const string DECIMAL_FORMAT_1_PRECISION = "{0:0.0}";
        public const string DECIMAL_FORMAT_0_PRECISION = "{0:0}";

        #endregion

        #region COMPONENT NAME

        /// <summary>
        /// Component names are matched as whole strings. Several use a shared prefix with an
        /// arrow-separated path, while others, like this one and Device_Setup, are short single
        /// names.
        /// </summary>
        public const String COMPONENT_NAME_DIAG_NODE_PROPERTY = "DiagNodeProperties";

        public const String COMPONENT_NAME_DIAG_CONFIG = "DRAVEVIO DTM TZIDC-HART->Diagnosis->Configuration";

        public const String COMPONENT_NAME_DIAG_OVERVIEW = "DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview";

        public const String COMPONENT_NAME_DIAG_EVENTHISTORY = "DRAVEVIO DTM TZIDC-HART->Diagnosis->History";

        public const String COMPONENT_NAME_DIAG_TREE = "Diagnosis Tree";

        public const String COMPONENT_NAME_DIAG_PROTOCOL = "DRAVEVIO DTM TZIDC-HART->Diagnosis->Protocol";

        /// <summary>
        /// The literal holds a long run of spaces before Resetloadcounter, and the declaration
        /// spans two lines. Those spaces are part of the value, so any match must include them.
        /// </summary>
        public const String COMPONENT_NAME_GIAG_RESETLOAD_COUNTER =
               "DRAVEVIO DTM TZIDC-HART->Diagnosis->                           Resetloadcounter";

        /// <summary>
        /// This name uses a different prefix from the arrow-path names around it and has no
        /// separators.
        /// </summary>
        public const String COMPONENT_NAME_ADJUST_SETVAL = "ABBDTMTZIDC HART AdjustSetValues";

        /// <summary>
        /// As with the reset counter name, the long run of spaces inside this literal belongs to
        /// the value.
        /// </summary>
        public const String COMPONENT_NAME_PARAMETERIZE_CONTROLPARAMETER =
            "DRAVEVIO DTM TZIDC-HART-Parameterize-               ControlParameter";

        public const String COMPONENT_NAME_DEVICE_SETUP = "Device_Setup";

        public const String COMPONENT_NAME_USERDEFINED_CHARACTERISTIC = "User Defined Characteristics";

        public const String COMPONENT_NAME_VALUE_PARAMETER = "Valve_Parameter";


        /// <summary>
        /// ComponentName of StartAlways View
        /// </summary>
        public const String COMPONENT_NAME_SA_VIEW = "DRAVEVIO DTM TZIDC-HART StartAlways View";
        #endregion

        #region Resource String

        /// <summary>
        /// Resource string names in this region share the DTM_ prefix.
        /// </summary>
        public const String RES_PARM_DEVICE_SETUP = "DTM_DEVICE_SETUP";

        public const String RES_PARM_OVERVIEW = "DTM_OVERVIEW";

        public const String RES_PARM_USER_DEF_CHAR = "DTM_USER_DEF_CHAR";

        public const String RES_PARM_MAINT_CNT = "DTM_MAINTENANCE_COUNTER";

        public const String RES_PARM_VALVE_PARAMETER = "DTM_VALVE_PARAMETER";

        public const String RES_PARM_CONTROL_PARAMETER = "DTM_CONTROL_PARAMETER";

        public const String RES_PARM_FEEDBACK = "DTM_FEEDBACK";

        public const String RES_PARM_INPUT = "DTM_INPUT";

        public const String RES_PARM_PARAMETERIZE = "DTM_PARAMETERIZE";

        /// <summary>
        /// Although they sit in the resource-string region, these three are SVD variable names for
        /// the software year, date string and revision string.
        /// </summary>
        public const String SVD_DIG_SOFTWARE_YEAR = "softwareYear";
        public const String SVD_DIG_SOFTWARE_DATE_STR = "softwareDateStr";
        public const String SVD_DIG_SOFTWARE_REVISION_STR = "softwareRevisionStr";

        /// <summary>
        /// These two keys are wrapped in &amp;&amp; at both ends, whereas the private-state keys
        /// above start with a &amp;&amp; segment and have another &amp;&amp; inside.
        /// </summary>
        public const String CURRENT_MINLIMIT = "&&CurrentLimitMin&&";

        public const String CURRENT_MAXLIMIT = "&&CurrentLimitMax&&";

        #endregion

        #region Convert constants from UI to V3 type

        /// <summary>
        /// Min.value of Kp up, This value won't support from V2.XX
        /// </summary>
        public const double KP_UP_MIN_LIMIT_V3 = 0.1;

        /// <summary>
        /// Max.value of Kp up, This value won't support from V2.XX and it will truncat to 15 only
        /// </summary>
        public const double KP_UP_MAX_LIMIT_V3 = 120;

        /// <summary>
        /// Min.value of tv up, This value won't support from V2.XX
        /// </summary>
        public const ushort TV_UP_MIN_LIMIT_V3 = 10;

        /// <summary>
        /// Max.value of tv up, This value won't support from V2.XX and it will truncat to 192 only
        /// </summary>
        public const ushort TV_UP_MAX_LIMIT_V3 = 450;

        /// <summary>
        /// Min.value of Tolerance , This value won't support from V2.XX
        /// </summary>
        public const double TOLERANCE_MIN_LIMIT_V3 = 0.31;

        /// <summary>
        /// Max.value of Tolerance , This value won't support from V2.XX
        /// </summary>
        public const double TOLERANCE_MAX_LIMIT_V3 = 10;

        /// <summary>
        /// Min.value of Tolerance , v2 min is 0.3.
        /// Note: for V3 user enter 0.3 will get internally convert to 0.31 then compare with 10.00
        /// </summary>
        public const double TOLERANCE_MIN_LIMIT_V2 = 0.3;

        /// <summary>
        /// Min.value of deadband , This value won't support from V2.XX
        /// </summary>
        public const double DEADBANND_MIN_LIMIT_V3 = 0.1;

        /// <summary>
        /// Max.value of deadband , This value won't support from V2.XX
        /// </summary>
        public const double DEADBANND_MAX_LIMIT_V3 = 10;

        /// <summary>
        /// Min.value of deadband , v2 min is 0.01.
        /// Note: for V3 user enter 0.01 will get internally convert to 0.1 then compare with 0.1
        /// </summary>
        public const double DEADBANND_MIN_LIMIT_V2 = 0.01;

        #endregion

    }
}
