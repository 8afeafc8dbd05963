/*
 * Holds the fixed names that the diagnosis screens and device access share: resource keys and
 * display texts for tree sections and labels, device parameter names for the SVD read and write
 * helpers, integer event codes, and resource keys for condition, cause and action texts. Nothing
 * here runs or keeps state, since every member is a compile-time constant and matters only through
 * the exact string or number it holds. An enumeration at the end names the steps of a setpoint
 * write sequence.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

using DRAVEVIO.DTM500.Library;



namespace JALTAVAN
{
    /// <summary>
    /// Every member is const, so each use receives the value at compile time; renaming a constant
    /// leaves behaviour alone, but changing a value changes what every lookup or comparison that
    /// uses it sends or matches.
    /// </summary>
    static class DiagConstants
    {
        /// <summary>
        /// Tree section names; RES_OVERVIEW1, RES_PROTOCOL1 and RES_CONFIGURATION1 hold the same
        /// text, so comparisons against either constant match.
        /// </summary>
        internal const string OVERVIEW = "Overview";
        internal const string CONFIGURATION = "Configuration";
        internal const string PROTOCOL = "Protocol";
        /// <summary>
        /// Unlike its neighbours this is a key-style string, and it differs from both
        /// RES_RESETLOADCOUNTERS and RES_RESETLOADCOUNTERS1 below, so the three reset-counter
        /// constants never compare equal to one another.
        /// </summary>
        internal const string RESETLOADCOUNTERS = "DTM_WEAR_COUNTERS";


        /// <summary>
        /// The value ends in 1 although the constant's name does not; the string, not the name, is
        /// what a lookup uses.
        /// </summary>
        internal const string RES_DIAGNOSIS = "DTM_DIAGNOSIS1";
        /// <summary>
        /// DTM_OVERVIEW is a resource key, so it never equals OVERVIEW or RES_OVERVIEW1, which hold
        /// the displayed word.
        /// </summary>
        internal const string RES_OVERVIEW = "DTM_OVERVIEW";
        /// <summary>
        /// Because DTM_PROTOCOL is a prefix of DTM_PROTOCOL_DATA, only an exact comparison tells
        /// these two keys apart.
        /// </summary>
        internal const string RES_PROTOCOL_DATA = "DTM_PROTOCOL_DATA";
        internal const string RES_PROTOCOL = "DTM_PROTOCOL";
        internal const string RES_RESETLOADCOUNTERS = "DTM_RESETLOADCOUNTERS";
        internal const string RES_CONFIGURATION = "DTM_CONFIGURATION";
        internal const string RES_DIAGNOSISMONITORING = "DTM_DIAGNOSISMONITORING";
        /// <summary>
        /// From here on several keys use shortened values, e.g. RES_DIAGNOSISRECORDING holds
        /// DTM_DIAG_REC, so a key cannot be rebuilt from the constant's name.
        /// </summary>
        internal const string RES_DIAGNOSISRECORDING = "DTM_DIAG_REC";
        internal const string RES_SEVERITY = "DTM_DIAG_SEVERITY";
        internal const string RES_CONDITION = "DTM_DIAG_COND";
        internal const string RES_POSSIBLECAUSE = "DTM_DIAG_POSS_CAUSE";
        internal const string RES_SUGGESTEDACTION = "DTM_DIAG_SUGG_ACT";
        internal const string RES_TIMESTAMP = "DTM_DIAG_TIMESTAMP";
        /// <summary>
        /// This value starts with RES_ rather than DTM_ and equals the constant's own name, unlike
        /// the other keys in this group.
        /// </summary>
        internal const string RES_DIAGNOSIS_EVENT = "RES_DIAGNOSIS_EVENT";
        internal const string RES_POSITIONINGLOOPMONITORING = "DTM_POSITIONINGLOOPMONITORING";
        internal const string RES_GENERALSETTINGS = "DTM_DIAG_GEN_SETTINGS";
        /// <summary>
        /// Key for the butterfly section; RES_BUTTERFLY below holds the plain text instead.
        /// </summary>
        internal const string RES_DIAGNOSIS_BUTTERFLY = "DTM_BUTTERFLY";
        internal const string RES_DIAGNOSIS_EVENTHISTORY = "DTM_EVENTHISTORY";

        /// <summary>
        /// Plain display texts, unlike the DTM_ resource keys above them.
        /// </summary>
        internal const string RES_BUTTERFLY = "Butterfly";
        internal const string RES_OVERVIEW1 = "Overview";
        internal const string RES_PROTOCOL1 = "Protocol";
        internal const string RES_RESETLOADCOUNTERS1 = "Load Counters";
        internal const string RES_CONFIGURATION1 = "Configuration";
        /// <summary>
        /// Event History contains a space and differs from the DTM_EVENTHISTORY key above, so it
        /// matches only the text, never the key.
        /// </summary>
        internal const string RES_EVENTHISTORY = "Event History";

        /// <summary>
        /// Each value here is the constant name with its RES_ prefix replaced by DTM_, e.g.
        /// RES_SAVE holds DTM_SAVE.
        /// </summary>
        internal const string RES_MOVEMENT_COUNTER = "DTM_MOVEMENT_COUNTER";
        internal const string RES_OPTIONS = "DTM_OPTIONS";
        internal const string RES_START = "DTM_START";
        internal const string RES_STOP = "DTM_STOP";
        internal const string RES_SAVE = "DTM_SAVE";
        internal const string RES_PRINT = "DTM_PRINT";

        /// <summary>
        /// Label keys for the monitored values, with the unit written in square brackets inside the
        /// key itself.
        /// </summary>
        internal const string RES_DEVICE_STATUS              = "DTM_DEVICE_STATUS";
        internal const string RES_POSITION_PCNT              = "DTM_POSITION[PCNT]";
        internal const string RES_POSITION_MA                = "DTM_POSITION[MA]";
        /// <summary>
        /// These key strings contain spaces, brackets and dots as written, and lookups must match
        /// them exactly.
        /// </summary>
        internal const string RES_SETPOINT_MA                = "DTM_SETPOINT [MA]";
        /// <summary>
        /// This key spells its unit with underscores instead of brackets, unlike the position keys
        /// above.
        /// </summary>
        internal const string RES_DEVIATION_W_X_PERCNT       = "DTM_DEVIATION_W_X_PERCNT";
        internal const string RES_TEMPERATURE_DEGCEL         = "DTM_TEMPERATURE[DEGCEL]";
        /// <summary>
        /// The Celsius key above uses brackets while this Fahrenheit key uses an underscore, so the
        /// two keys do not follow one pattern.
        /// </summary>
        internal const string RES_TEMPERATURE_DEGFAR         = "DTM_TEMPERATURE_DEGFAR";
        /// <summary>
        /// The start key has no space after its dot while the stop key below has one, so the two
        /// keys do not mirror each other.
        /// </summary>
        internal const string RES_REC_START                  = "DTM_REC.START";
        internal const string RES_REC_STOP                   = "DTM_REC. STOP";
        internal const string RES_REC_INTERVAL               = "DTM_REC_INTERVAL";
        /// <summary>
        /// Named like its value and without the RES_ prefix of the keys around it.
        /// </summary>
        internal const string DTM_TREND                      = "DTM_TREND";


        /// <summary>
        /// Device parameter names used with the SVD read and write helpers; a typo fails only at
        /// runtime.
        /// </summary>
        internal const string SVD_GMODE_TRAGETMODE                                = "gMode_TargetMode";
        /// <summary>
        /// The value does not follow the constant's name, and only the value reaches the read and
        /// write helpers.
        /// </summary>
        internal const string SVD_ACTUAL_OPERATE_MODE                             = "Betriebsart_Aktiv";
        internal const string SVD_RB_CURR                                         = "RB_CURR";
        internal const string SVD_SV_SHADOW_PERCENT                               = "SV_shadow_Percent";
        internal const string SVD_VV                                              = "VV";
        internal const string SVD_DEVICESTATUSSTRING4PROTOCOL                     = "DeviceStatusString4Protocol";
        /// <summary>
        /// Status flag names from here to SIMULATION_ACTIVATED; each value repeats the constant
        /// name without its SVD_ prefix.
        /// </summary>
        internal const string SVD_GENERAL_MALFUNCTION                             = "GENERAL_MALFUNCTION";
        internal const string SVD_POSITION_OUT_OF_RANGE                           =  "POSITION_OUT_OF_RANGE";
        internal const string SVD_POSITIONING_TIMEOUT                             =  "POSITIONING_TIMEOUT";
        internal const string SVD_SETPOINT_INVALID                                =  "SETPOINT_INVALID";
        internal const string SVD_LEAKAGE_DETECTED                                =  "LEAKAGE_DETECTED";
        internal const string SVD_FRICTION_ALARM                                  =  "FRICTION_ALARM";
        internal const string SVD_MOVEMENTCOUNTER_EXCEEDED                        =  "MOVEMENTCOUNTER_EXCEEDED";
        internal const string SVD_TOTAL_TRAVELCOUNTER_EXCEEDED                    =  "TOTAL_TRAVELCOUNTER_EXCEEDED";
        internal const string SVD_LIMIT_SWITCHSW1_ACTIVE                          =  "LIMIT_SWITCHSW1_ACTIVE";
        internal const string SVD_LIMIT_SWITCHSW2_ACTIVE                          =  "LIMIT_SWITCHSW2_ACTIVE";
        internal const string SVD_TEMPERATURE_ALARM                               =  "TEMPERATURE_ALARM";
        internal const string SVD_POSITIONER_INACTIVE                             =  "POSITIONER_INACTIVE";
        internal const string SVD_SAFETY_POSITION_ACTIVATED                       =  "SAFETY_POSITION_ACTIVATED";
        internal const string SVD_DIGITAL_INPUT_ACTIVE                            =  "DIGITAL_INPUT_ACTIVE";
        internal const string SVD_SIMULATION_ACTIVATED                            =  "SIMULATION_ACTIVATED";
        /// <summary>
        /// Enable names abbreviate differently from the status names above, e.g.
        /// POSITIONING_TIMEOUT matches ENABLE_POS_TIME_OUT in wording and MOVEMENTCOUNTER_EXCEEDED
        /// matches ENABLE_MOVEMENT_COUNT_EXCEEDED, so an enable name cannot be formed by putting
        /// ENABLE_ in front of a status name.
        /// </summary>
        internal const string SVD_ENABLE_POS_OUT_OF_RANGE                         =  "ENABLE_POS_OUT_OF_RANGE";
        internal const string SVD_ENABLE_POS_TIME_OUT                             =  "ENABLE_POS_TIME_OUT";
        internal const string SVD_ENABLE_SETPOINT_INVALID                         =  "ENABLE_SETPOINT_INVALID";
        internal const string SVD_ENABLE_LEAKAGE_DETECTED                         =  "ENABLE_LEAKAGE_DETECTED";
        internal const string SVD_ENABLE_FRICTION_ALARM                           =  "ENABLE_FRICTION_ALARM";
        internal const string SVD_ENABLE_MOVEMENT_COUNT_EXCEEDED                  =  "ENABLE_MOVEMENT_COUNT_EXCEEDED";
        internal const string SVD_ENABLE_TOTAL_TRAVEL_COUNT_EXCEEDED              =  "ENABLE_TOTAL_TRAVEL_COUNT_EXCEEDED";
        /// <summary>
        /// There are nine enable names against fifteen status names, so some status flags have no
        /// ENABLE_ counterpart here.
        /// </summary>
        internal const string SVD_ENABLE_TEMPERATURE_ALARM                        =  "ENABLE_TEMPERATURE_ALARM";
        internal const string SVD_ENABLE_POSITIONER_INACTIVE                      =  "ENABLE_POSITIONER_INACTIVE";
       

         
        /// <summary>
        /// Alarm_Config_Bits and Alarm_Config_Bits_Temporary are separate parameters; the shorter
        /// name is a prefix of the longer, so only exact matching keeps them apart.
        /// </summary>
        internal const string SVD_ALARM_CONFIG_BITS                               = "Alarm_Config_Bits";
        
        internal const string SVD_ALARM_CONFIG_BITS_TEMPORARY                     = "Alarm_Config_Bits_Temporary";

        /// <summary>
        /// Listed with the other upper-case SVD names; its value matches the constant name without
        /// SVD_.
        /// </summary>
        internal const string SVD_ALARM_BELL_ENABLE                               =  "ALARM_BELL_ENABLE";
        /// <summary>
        /// From here to TOTAL_TRAVEL_COUNTER_EXEEDED the values are display sentences with spaces,
        /// not device parameter names, and the constants carry no SVD_ prefix.
        /// </summary>
        internal const string LEAKAGE_DETECTED                                    =  "Leakage Detected";
        internal const string SETPOINT_INVALID                                    =  "Setpoint Invalid";
        /// <summary>
        /// The constant name shortens the text it holds, so it is the text, written as it stands,
        /// that has to match a displayed string.
        /// </summary>
        internal const string POS_OUT_WORKINGRANGE                                 = "Position Out of Working Range";
        internal const string POSITIONER_INACTIVE                                 = "Positioner Inactive";
        internal const string POSITIONING_TIME_OUT                                = "Positioning Time Out";
        internal const string MOVEMENT_COUNTER_EXCEEDED                           = "Movement Counter Exceeded";
        internal const string TOTAL_TRAVEL_COUNTER_EXEEDED                        = "Total Travel Counter Exeeded";
        /// <summary>
        /// Back to SVD_ parameter names after the display texts above; the mixed capitals are part
        /// of the value.
        /// </summary>
        internal const string SVD_FEEDBACK_SWITCH_BITS                            = "FeedBack_Switch_Bits";
        

               
        
        //DiagnosisEvent
        internal const string SVD_EVENT_BUFFER = "eventCodeBuffer_";
        /// <summary>
        /// Ends with an underscore like SVD_EVENT_BUFFER, and that trailing character is part of
        /// the value.
        /// </summary>
        internal const string SVD_TIME_BUFFER = "eventTimeBuffer_";              
        /// <summary>
        /// Lower-camel names from here on keep the spelling given in their values rather than the
        /// upper-case style above.
        /// </summary>
        internal const string SVD_TIMESTAMP_VALUE = "timeValue";
        internal const string SVD_EVENT_BUFFER_STATE = "bufferState";  
        internal const string SVD_EVENT_TIMEOF_FIRST_SHOT = "timeOfFirstShot";
        internal const string SVD_PVSV = "PVSV";
        internal const string SVD_PVTREND = "PVTrend";
        internal const string SVD_SVTREND = "SVTrend";
        /// <summary>
        /// TimestampValueTrend differs from TMESTAMP_TREND's timeStampValueTrend only in letter
        /// case, so an ordinal string comparison treats them as different names.
        /// </summary>
        internal const string SVD_TIMESTAMPVALUE_TREND = "TimestampValueTrend"; 
        internal const string SVD_TIMESTAM_DIAG_TREND = "timeStampDiagTrend";
        /// <summary>
        /// softwareDateStr and softwareRevisionStr end in Str while softwareYear does not; each
        /// value must be used exactly as written.
        /// </summary>
        internal const string SVD_DIG_SOFTWARE_DATE_STR = "softwareDateStr";
        internal const string SVD_DIG_SOFTWARE_REVISION_STR = "softwareRevisionStr";
        internal const string SVD_DIG_SOFTWARE_YEAR = "softwareYear";
        /// <summary>
        /// Lower-case parameter names; the event codes below carry the same abbreviations in upper
        /// case, e.g. SET_UPKP_HIGH_ALARM and SET_DNTV_HIGH_WARNING.
        /// </summary>
        internal const string SVD_DIG_Kp_Up = "upkp";
        internal const string SVD_DIG_Kp_Dn = "dnkp";
        internal const string SVD_DIG_Upoffset = "upoffset";
        internal const string SVD_DIG_Dnoffset = "dnoffset";
        internal const string SVD_DIG_Uptv = "uptv";
        internal const string SVD_DIG_Dntv = "dntv";
     

        /// <summary>
        /// Has the same value as SET_POSITION_SENSOR_BROKEN, so a bare 17 does not say which
        /// meaning applies.
        /// </summary>
        internal const int DIAG_BUFFER_STATE_17_DO_NOTHING = 17;
        
    

        
     /// <summary>
     /// Event codes in which the set form of each condition is odd and its cleared form is the next
     /// even number, e.g. SET_LEAKAGE 1 pairs with CLEARED_LEAKAGE 2 and SET_UPKP_HIGH_ALARM 23
     /// pairs with 24.
     /// </summary>
     internal const int SET_POSITION_SENSOR_BROKEN                     =17;
     /// <summary>
     /// Entries here are not in numeric order (27, 35, 23 and so on), so checking that a new number
     /// is free means scanning all SET_, CLEARED_ and single-event codes as well as
     /// DIAG_BUFFER_STATE_17_DO_NOTHING.
     /// </summary>
     internal const int    SET_UPKP_HIGH_WARNING                       =27;
     internal const int    SET_DNKP_HIGH_WARNING                       =35;
     /// <summary>
     /// The UPKP, DNKP, UPOFFSET and DNOFFSET codes each take a block of eight numbers in the order
     /// high alarm, low alarm, high warning, low warning, each followed by its cleared code; for
     /// example UPKP uses 23 to 30 and DNOFFSET uses 63 to 70.
     /// </summary>
     internal const int    SET_UPKP_HIGH_ALARM                         =23;
     internal const int    SET_DNKP_HIGH_ALARM                         =31;
     internal const int    SET_UPOFFSET_HIGH_WARNING                   =59;
     internal const int    SET_DNOFFSET_HIGH_WARNING                   =67;
     internal const int    SET_UPOFFSET_HIGH_ALARM                     =55;
     internal const int    SET_DNOFFSET_HIGH_ALARM                     =63;
     /// <summary>
     /// UPTV and DNTV have only high warning and high alarm codes, with the alarm four below the
     /// warning, e.g. UPTV alarm 39 and warning 43, and DNTV alarm 47 and warning 51.
     /// </summary>
     internal const int    SET_UPTV_HIGH_WARNING                       =43;
     internal const int    SET_DNTV_HIGH_WARNING                       =51;
     internal const int    SET_UPTV_HIGH_ALARM                         =39;
     internal const int    SET_DNTV_HIGH_ALARM                         =47;
     /// <summary>
     /// Position timeout belongs to the codes 1 to 21 that are spread through this list, e.g.
     /// SET_LEAKAGE 1 and SET_POS_SWITCH2_ACTIVE 21.
     /// </summary>
     internal const int    SET_POSITION_TIMEOUT                        =9;
     internal const int    SET_UPKP_LOW_WARNING                        =29;
     internal const int    SET_DNKP_LOW_WARNING                        =37;
     internal const int    SET_UPKP_LOW_ALARM                          =25;
     internal const int    SET_DNKP_LOW_ALARM                          =33;
     internal const int    SET_UPOFFSET_LOW_WARNING                    =61;
     internal const int    SET_DNOFFSET_LOW_WARNING                    =69;
     internal const int    SET_UPOFFSET_LOW_ALARM                      =57;
     internal const int    SET_DNOFFSET_LOW_ALARM                      =65;
     internal const int    SET_POSITION_OUTOF_OPERATING_RANGE          =5;
     internal const int    SET_SETPOINT_OUTOF_RANGE                    =3;
     /// <summary>
     /// The 20MS appears only in the identifier; the value 15 is an event code, not a duration.
     /// </summary>
     internal const int    SET_LOWPOWER_LONGER_20MS                    =15;
     internal const int    SET_VALVECYC_CNT_LIMIT_EXCEEDED             =11;
     internal const int    SET_TRAVEL_CNT_LIMIT_EXCEEDED               =13;
     internal const int    SET_LEAKAGE                                 =1;
     internal const int    SET_NOT_FOLLOWING_CURRENT                   =7;
     /// <summary>
     /// The two position switch events take the set codes 19 and 21, with their cleared codes 20
     /// and 22 right after each.
     /// </summary>
     internal const int    SET_POS_SWITCH1_ACTIVE                      =19;
     internal const int    SET_POS_SWITCH2_ACTIVE                      =21;

     
      
     /// <summary>
     /// Single-occurrence event codes from 71 upward, outside the 1 to 70 set and cleared pairs.
     /// </summary>
     internal const int CURRENT_AS_SETPOINT_OP_MODE                    =71;
     /// <summary>
     /// Going by the constant names, operating mode changes take 71 to 75, power events 77 to 80
     /// and sensor or memory faults 81 to 85.
     /// </summary>
     internal const int DIG_INPUT_AS_SETPOINT_OP_MODE                 = 72;
     internal const int MANUAL_OP_MODE                                = 73;
     internal const int AUTOADJUST_OP_MODE                            = 74;
     internal const int OUT_OF_SERVICE_OP_MODE                        = 75;
     /// <summary>
     /// Listed out of order: 78, 79 and 80 come before POWER_UP 77.
     /// </summary>
     internal const int SOFTWARE_RESET                                = 78;
     internal const int POWER_DOWN                                     =79;
     internal const int LOW_POWER                                      =80;
     internal const int POWER_UP                                       =77;
     internal const int POS_NOT_USEABLE                                =82;
     internal const int CUR_NOT_USEABLE                                =83;
     /// <summary>
     /// 81 comes after 82 and 83 in the listing, so read this range by value, not by position.
     /// </summary>
     internal const int POS_OUT_OF_SENSORRANGE                       =  81;
     internal const int ERR_NOV_DEFECT                                =84;
     internal const int ERR_RAM_DEFECT                               = 85;




     /// <summary>
         /// values for cleard events
         /// </summary>
     internal const int CLEARED_POSITION_SENSOR_BROKEN               = 18;
     /// <summary>
     /// The cleared code is always the matching set code plus one; keep that pairing when adding
     /// entries.
     /// </summary>
     internal const int CLEARED_UPKP_HIGH_WARNING                    = 28;
     /// <summary>
     /// The order mirrors the SET_ block above, so the same position in each block names the same
     /// condition, e.g. 28 here faces 27 there and 24 faces 23.
     /// </summary>
     internal const int CLEARED_DNKP_HIGH_WARNING                    = 36;
     internal const int CLEARED_UPKP_HIGH_ALARM                      = 24;
     internal const int CLEARED_DNKP_HIGH_ALARM                      = 32;
     internal const int CLEARED_UPOFFSET_HIGH_WARNING                = 60;
     internal const int CLEARED_DNOFFSET_HIGH_WARNING                = 68;
     internal const int CLEARED_UPOFFSET_HIGH_ALARM                  = 56;
     internal const int CLEARED_DNOFFSET_HIGH_ALARM                  = 64;
     internal const int CLEARED_UPTV_HIGH_WARNING                    = 44;
     internal const int CLEARED_DNTV_HIGH_WARNING                    = 52;
     internal const int CLEARED_UPTV_HIGH_ALARM                      = 40;
     internal const int CLEARED_DNTV_HIGH_ALARM                      = 48;
     internal const int CLEARED_POSITION_TIMEOUT                     = 10;
     internal const int CLEARED_UPKP_LOW_WARNING                     = 30;
     internal const int CLEARED_DNKP_LOW_WARNING                     = 38;
     internal const int CLEARED_UPKP_LOW_ALARM                       = 26;
     internal const int CLEARED_DNKP_LOW_ALARM                       = 34;
     internal const int CLEARED_UPOFFSET_LOW_WARNING                 = 62;
     internal const int CLEARED_DNOFFSET_LOW_WARNING                 = 70;
     internal const int CLEARED_UPOFFSET_LOW_ALARM                   = 58;
     internal const int CLEARED_DNOFFSET_LOW_ALARM                   = 66;
     internal const int CLEARED_POSITION_OUTOF_OPERATING_RANGE       = 6;
     internal const int CLEARED_SETPOINT_OUTOF_RANGE                  = 4;
     internal const int CLEARED_LOWPOWER_LONGER_20MS                  = 16;
     internal const int CLEARED_VALVECYC_CNT_LIMIT_EXCEEDED           = 12;
     internal const int CLEARED_TRAVEL_CNT_LIMIT_EXCEEDED             = 14;
     /// <summary>
     /// CLEARED_LEAKAGE 2 and SET_LEAKAGE 1 are the lowest event codes, which leaves 0 for
     /// NO_EVENT.
     /// </summary>
     internal const int CLEARED_LEAKAGE                               = 2;
     internal const int CLEARED_NOT_FOLLOWING_CURRENT                 = 8;
     internal const int CLEARED_POS_SWITCH1_ACTIVE                    = 20;
     internal const int CLEARED_POS_SWITCH2_ACTIVE                    = 22;
     /// <summary>
     /// Zero marks the absence of an event in buffers.
     /// </summary>
     internal const int NO_EVENT                                       =0;
     /// <summary>
     /// Resource keys for event texts; CONDITION_CONTROLLER_INACTIVE maps to a key with a different
     /// prefix from the other condition keys.
     /// </summary>
     internal const string CONDITION_POSITION_MEASUREMENT_FAILURE = "CONDITION_POSITION_MEASUREMENT_FAILURE"; 
     /// <summary>
     /// Each value equals its constant name, apart from CONDITION_CONTROLLER_INACTIVE.
     /// </summary>
     internal const string CONDITION_FRICTIONLIMIT_EXCEEDED = "CONDITION_FRICTIONLIMIT_EXCEEDED";
     internal const string CONDITION_VALVE_SPEED_LOW = "CONDITION_VALVE_SPEED_LOW";
     internal const string CONDITION_STICTIONLIMIT_EXCEEDED = "CONDITION_STICTIONLIMIT_EXCEEDED";
     internal const string CONDITION_VALVE_BLOCKED = "CONDITION_VALVE_BLOCKED";
     internal const string CONDITION_VALVE_SPEED_HIGH = "CONDITION_VALVE_SPEED_HIGH";
     internal const string CONDITION_FRICTION_LOW_LIMIT_EXCEEDED = "CONDITION_FRICTION_LOW_LIMIT_EXCEEDED";
     internal const string CONDITION_POSITION_OUTOF_WORKING_RANGE = "CONDITION_POSITION_OUTOF_WORKING_RANGE";
     internal const string CONDITION_SETPOINT_OUTOF_RANGE = "CONDITION_SETPOINT_OUTOF_RANGE";
     internal const string CONDITION_SETPOINT_LOWPWR_20MS = "CONDITION_SETPOINT_LOWPWR_20MS";
     internal const string CONDITION_STROKE_COUNTER_LIMIT_EXCEEDED = "CONDITION_STROKE_COUNTER_LIMIT_EXCEEDED";
     internal const string CONDITION_TRAVEL_COUNTER_LIMIT_EXCEEDED = "CONDITION_TRAVEL_COUNTER_LIMIT_EXCEEDED";
     internal const string CONDITION_LEAKAGE_DURING_OPERATION = "CONDITION_LEAKAGE_DURING_OPERATION";
     internal const string CONDITION_CONTROLLER_INACTIVE = "ENM_STATUSFLAGS_CONTROLLER_INACTIVE";
     internal const string CONDITION_SWITCHPOINT_1_EXCEEDED = "CONDITION_SWITCHPOINT_1_EXCEEDED";
     internal const string CONDITION_SWITCHPOINT_2_EXCEEDED = "CONDITION_SWITCHPOINT_2_EXCEEDED";
     internal const string CONDITION_OPERATION_MODE_ADAPTIVE = "CONDITION_OPERATION_MODE_ADAPTIVE";
     internal const string CONDITION_SETPOINT_CONTROLLED_VIA_DIG_INPUT = "CONDITION_SETPOINT_CONTROLLED_VIA_DIG_INPUT";
     internal const string CONDITION_OPERATION_MODE_MANUAL = "CONDITION_OPERATION_MODE_MANUAL";
     internal const string CONDITION_AUTOADJUST_ACTIVE = "CONDITION_AUTOADJUST_ACTIVE";
     internal const string CONDITION_OPERATION_MODE_MANUAL_SENSOR = "CONDITION_OPERATION_MODE_MANUAL_SENSOR";
     internal const string CONDITION_RESET = "CONDITION_RESET";
     internal const string CONDITION_POWER_DOWN = "CONDITION_POWER_DOWN";
     internal const string CONDITION_SUPPLY_CURRENT_LOW = "CONDITION_SUPPLY_CURRENT_LOW";
     internal const string CONDITION_POSITIONER_STARTED_OPERATION = "CONDITION_POSITIONER_STARTED_OPERATION";
     internal const string CONDITION_SETPOINT_OVERDRIVE = "CONDITION_SETPOINT_OVERDRIVE";
     internal const string CONDITION_POSITION_OUTOF_VALVE_RANGE = "CONDITION_POSITION_OUTOF_VALVE_RANGE";
     internal const string CONDITION_ELECTRONICS_NV_CHIP_DEFECT = "CONDITION_ELECTRONICS_NV_CHIP_DEFECT";
     internal const string CONDITION_RAM_DATA_DEFECT = "CONDITION_RAM_DATA_DEFECT";


     
     /// <summary>
     /// Cause keys; each value equals the constant's name.
     /// </summary>
     internal const string CAUSE_FAULTY_POSITION_SENSOR = "CAUSE_FAULTY_POSITION_SENSOR"; 
     internal const string CAUSE_HIGH_FRICTION = "CAUSE_HIGH_FRICTION";
     /// <summary>
     /// HIGH, VERY_HIGH and TOO_HIGH friction, and HIGH and VERY_HIGH stiction, are separate keys,
     /// one text per level.
     /// </summary>
     internal const string CAUSE_VERY_HIGH_FRICTION = "CAUSE_VERY_HIGH_FRICTION";
     internal const string CAUSE_HIGH_STICTION = "CAUSE_HIGH_STICTION";
     internal const string CAUSE_VERY_HIGH_STICTION = "CAUSE_VERY_HIGH_STICTION";
     internal const string CAUSE_TOO_HIGH_FRICTION = "CAUSE_TOO_HIGH_FRICTION";
     internal const string CAUSE_LOW_FRICTION = "CAUSE_LOW_FRICTION";
     internal const string CAUSE_LEAKAGE_ON_VALVE_PACKAGE = "CAUSE_LEAKAGE_ON_VALVE_PACKAGE";
     internal const string CAUSE_BENDED_MOUTING_BRACKET = "CAUSE_BENDED_MOUTING_BRACKET";
     internal const string CAUSE_FAULTY_DCS_CARD = "CAUSE_FAULTY_DCS_CARD";
     internal const string CAUSE_MANY_CONTROL_CYCLES = "CAUSE_MANY_CONTROL_CYCLES";
     /// <summary>
     /// This key extends CAUSE_MANY_CONTROL_CYCLES, so a prefix test on the shorter key would match
     /// both.
     /// </summary>
     internal const string CAUSE_MANY_CONTROL_CYCLES_OSCILLATING_VALVE = "CAUSE_MANY_CONTROL_CYCLES_OSCILLATING_VALVE";
     internal const string CAUSE_LEAKAGE_IN_ACTUATOR_PIPES_POSITIONER = "CAUSE_LEAKAGE_IN_ACTUATOR_PIPES_POSITIONER";
     internal const string CAUSE_OPERATION_MODE_MANUAL_MANUAL_SENSOR_ACTIVE = "CAUSE_OPERATION_MODE_MANUAL_MANUAL_SENSOR_ACTIVE";
     internal const string CAUSE_VALVE_PASSED_SWITCH_POINT_1_POSITION = "CAUSE_VALVE_PASSED_SWITCH_POINT_1_POSITION";
     internal const string CAUSE_OPERATION_MODE_CHANGED = "CAUSE_OPERATION_MODE_CHANGED";
     internal const string CAUSE_DIG_INPUT_ACTIVATED = "CAUSE_DIG_INPUT_ACTIVATED";
     internal const string CAUSE_AUTOADJUST_STARTED = "CAUSE_AUTOADJUST_STARTED";
     internal const string CAUSE_RESET_BY_OPERATOR = "CAUSE_RESET_BY_OPERATOR";
     internal const string CAUSE_TIME_COUNTING_FROM_NOW = "CAUSE_TIME_COUNTING_FROM_NOW";
     internal const string CAUSE_VOLTAGE_SOURCE_CONNECTED = "CAUSE_VOLTAGE_SOURCE_CONNECTED";
     internal const string CAUSE_FAULTY_ELECTRONIC = "CAUSE_FAULTY_ELECTRONIC";
     
     
     /// <summary>
     /// Suggested-action keys, each value equal to its constant name.
     /// </summary>
     internal const string SUGG_ACTION_REPLACE_POSITION_SENSOR = "SUGG_ACTION_REPLACE_POSITION_SENSOR";
    internal const string SUGG_ACTION_VALVE_NEEDS_REPAIR = "SUGG_ACTION_VALVE_NEEDS_REPAIR";
    internal const string SUGG_ACTION_CHECK_MOUNTING_SITUATION = "SUGG_ACTION_CHECK_MOUNTING_SITUATION";
    internal const string SUGG_ACTION_REPLACE_DCS_CARD = "SUGG_ACTION_REPLACE_DCS_CARD";
    internal const string SUGG_ACTION_VALVE_MAINTENANCE = "SUGG_ACTION_VALVE_MAINTENANCE";
    internal const string SUGG_ACTION_CHECK_ACTUATOR_PIPES_CONNECTION = "SUGG_ACTION_CHECK_ACTUATOR_PIPES_CONNECTION";
    internal const string SUGG_ACTION_SWITCH_OPERATING_MODE_ADAPTIVE_FIX = "SUGG_ACTION_SWITCH_OPERATING_MODE_ADAPTIVE_FIX";
    internal const string SUGG_ACTION_DEPENDS_ON_APPLICATION = "SUGG_ACTION_DEPENDS_ON_APPLICATION";
    internal const string SUGG_ACTION_CHECK_WIRERING = "SUGG_ACTION_CHECK_WIRERING";
    internal const string SUGG_ACTION_REPLACE_ELECTRONIC = "SUGG_ACTION_REPLACE_ELECTRONIC";
      
    /// <summary>
    /// History label keys, one for each kind of entry: appearing, disappearing, and a single event.
    /// </summary>
    internal const string DIAG_EVENTHISTORY_APPEAR = "DIAG_EVENTHISTORY_APPEAR";
    internal const string DIAG_EVENTHISTORY_DISAPPEAR = "DIAG_EVENTHISTORY_DISAPPEAR";
    internal const string DIAG_EVENTHISTORY_EVENT = "DIAG_EVENTHISTORY_EVENT";
    /// <summary>
    /// These trend buffer names have no SVD_ prefix in the constant name, though their values are
    /// lower-camel like the SVD_ trend names above.
    /// </summary>
    internal const string BUFFER_STATE_TREND = "bufferStateTrend";
    internal const string BUFFER_FILLING_LEVEL_TREND = "bufferFillingLevelTrend";
    internal const string TMESTAMP_TREND = "timeStampValueTrend";
    /// <summary>
    /// The value UploadOnlineTrend does not follow the constant name UPLOAD_DIAG_TREND; the name
    /// only labels it.
    /// </summary>
    internal const string UPLOAD_DIAG_TREND = "UploadOnlineTrend";
    /// <summary>
    /// Here the value is the name's words in camel case, UploadEventHistory.
    /// </summary>
    internal const string UPLOAD_EVENT_HISTORY = "UploadEventHistory";
     /// <summary>
     /// Parameter group number used for protocol values.
     /// </summary>
     internal const int SVDGROUP_PROTOCOL  =2;
     /// <summary>
     /// The value is enmAlarmCode, keeping the enm start that the ENM_ prefix of the name repeats.
     /// </summary>
     internal const string ENM_ENMALARMCODE = "enmAlarmCode";
     
    }
}

/// <summary>
/// Steps of a setpoint write sequence, stepped through in declaration order from STATE_INIT to
/// STATE_WRITE_ENABLED.
/// </summary>
internal enum enmState
{       
    /// <summary>
    /// Declared without explicit values, so the members number 0 to 4 and STATE_INIT is also the
    /// default of any enmState field; inserting a member shifts the numbers of every member after
    /// it, which matters wherever the values are stored or compared as integers.
    /// </summary>
    STATE_INIT,
    /// <summary>
    /// The three waiting states lie between init and write-enabled, so any comparison by order,
    /// such as a state below STATE_WRITE_ENABLED, depends on this sequence.
    /// </summary>
    STATE_WAIT4READ_SETPOINT_REF_RANGE,
    STATE_WAIT4SETPOINT_SOURCE_IS_DIGITAL,
    STATE_WAIT4READ_DIGITAL_SETPOINT,
    /// <summary>
    /// STATE_WRITE_ENABLED has the value 4; the trailing comma after it is allowed in C# and adds
    /// no member.
    /// </summary>
    STATE_WRITE_ENABLED,
}
