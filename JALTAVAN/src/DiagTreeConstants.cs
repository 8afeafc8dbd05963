/*
 * Holds fixed string keys in two groups: identifiers for diagnosis tree nodes, each starting with
 * "node", and resource string keys, each starting with "DTM_". Being const, every value is copied
 * into each use when compiled, so a changed value takes effect only after the code using it is
 * rebuilt.
 */
using System;

namespace JALTAVAN
{
    /// <summary>
    /// This class contains all the constant used in the DTM Application.
    /// </summary>
    static class DiagTreeConstants
    {
        /// <summary>
        /// All Constsnt for Node 
        /// </summary>
        internal const string NODE_HEALTH = "nodeHealth";
        internal const string NODE_ELECTRONICS = "nodeElectronics";
        internal const string NODE_SENSORACTUARORS = "nodeSensorActuarors";
        internal const string NODE_INSTALLATIONSTARTUP = "nodeInstallationStartUp";
        internal const string NODE_PROCESS = "nodeProcess";
        internal const string NODE_OPERATINGCONDITIONS = "nodeOperatingConditions";
        internal const string NODE_OTHERS = "nodeOthers";

        /// <summary>
        /// all constant for Resource String.
        /// </summary>
        internal const string RES_DIAGNOSISSETTINGS = "DTM_DIAG_SETTINGS";
        /// <summary>
        /// The seven keys from RES_HEALTH to RES_OTHERS match the seven node keys above, one per
        /// category; the settings, monitoring, cause and action keys have no matching node key.
        /// </summary>
        internal const string RES_DIAGNOSISMONITORING = "DTM_DIAGNOSISMONITORING";
        internal const string RES_HEALTH = "DTM_HEALTH";
        internal const string RES_ELECTRONICS = "DTM_DIAG_ELECTRONICS";
        internal const string RES_SENSORACTUATORS = "DTM_DIAG_SENSOR_ACT";
        internal const string RES_INSTALLATIONSTARTUP = "DTM_DIAG_INSTAL_STARTUP";
        internal const string RES_PROCESS = "DTM_DIAG_PROCESS";
        internal const string RES_OPERATINGCONDITIONS = "DTM_OPERATINGCONDITIONS";
        internal const string RES_OTHERS = "DTM_DIAG_OTHERS";
        internal const string RES_POSSIBLECAUSE = "DTM_DIAG_POSS_CAUSE";
        internal const string RES_SUGGESTEDACTION = "DTM_DIAG_SUGG_ACT";
    }
}
