/*
 * Implements the three IDTMStartAlwaysCallback members on the view, so the host can ask it for a
 * parameter dataset, an online status summary and a manager callback.
 * FetchDatasetforSingleDataAccess fills a caller-supplied array with named, typed items, one
 * UpdateDataSetforSingleDataAccess call per slot. GetOnlineDeviceStatus waits for the Connect
 * item, then turns the set bits of ALARM_CODE and STATUS_FLAGS into StatusInformation entries and
 * one DeviceStatusFlag. Both methods read the shared dtgItems container and return true at once,
 * doing nothing else, when it is null. The class fields enumType, blnStartConnectSeq and
 * objFDTManagerCallback are written here and are shared with the rest of the partial class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DRAVEVIO.DTM500.Library;

namespace JALTAVAN
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback
    {
        #region IDTMStartAlwaysCallback Members

        /// <summary>
        /// Builds the dataset the host uses for single data access: Type picks the item list kind
        /// and privacy flag, then every parameter is added in a fixed order at consecutive indexes.
        /// Returns the combined success of all adds, true when there is no item container, and
        /// false when a NullReferenceException occurs while the container exists.
        /// </summary>
        bool IDTMStartAlwaysCallback.FetchDatasetforSingleDataAccess(ref DatasetItem[] Dataset, SingleDataAccessType Type)
        {
            // Without the item container there is nothing to build from; Dataset is left exactly
            // as the caller passed it, yet true is returned so the host does not see a failure.
            if (dtgItems == null)
            {
                DebugTrace.LogError("Contoso DTM TZIDC-HART StartAlways View", "dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforSingleDataAccess");
                return (true);
            }

            // Stays false for any Type that is neither a read nor a write kind, and in that case
            // enumType also keeps whatever value it held from an earlier call.
            bool isPrivate = false;

            try
            {
                // Source and target reads share one setting: the read item list, with the items
                // marked private.
                if (Type == SingleDataAccessType.SourceRead || Type == SingleDataAccessType.TargetRead)
                {
                    enumType = ItemListtype.itemType_Read;
                    isPrivate = true;
                }
                else if (Type == SingleDataAccessType.SourceWrite || Type == SingleDataAccessType.TargetWrite)
                {
                    // Source and target writes use the readback list and public items, so one
                    // method serves both directions with only these two values changed.
                    enumType = ItemListtype.itemType_Readback;
                    isPrivate = false;
                }

                // The array is replaced, not reused, so any array the caller passed in is
                // discarded; its length must stay at least the number of add calls below, or the
                // last index++ runs past the end.
                Dataset = new DatasetItem[114];

                bool status = true;
                // Each add takes index++ as its slot, so slots are filled in exactly the order of
                // the calls; inserting a call shifts every later item up by one.
                int index = 0;

                // The && chain short-circuits: once any add returns false, none of the later adds
                // run and their slots stay null, while status stays false to the end. The third
                // argument is a base-16 string parsed to an int, for example "0012" gives 18 and
                // "0024" gives 36.
                status = status && UpdateDataSetforSingleDataAccess("Ablauf_Index", DataTypeId.dtString, Convert.ToInt32("0012", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Actuator_Type", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("ADC_NOISE", DataTypeId.dtString, Convert.ToInt32("0008", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("ALARM_CODE", DataTypeId.dtString, Convert.ToInt32("0014", 16), index++, ref Dataset, isPrivate);
                // Entries differ only in name, DataTypeId and the hex value; Alarm_Max and
                // Alarm_Min are added as floats where most neighbours are strings.
                status = status && UpdateDataSetforSingleDataAccess("Alarm_Max", DataTypeId.dtFloat, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Alarm_Min", DataTypeId.dtFloat, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Autokonf_Sperre", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("CMD_REV", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                // DATE_ALL is the only entry added with dtDate, and deadband below is one of the
                // few dtInt entries.
                status = status && UpdateDataSetforSingleDataAccess("DATE_ALL", DataTypeId.dtDate, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("deadband", DataTypeId.dtInt, Convert.ToInt32("000B", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("DEVICE_ID", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Digital_Input_Function", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Digital_Setpoint", DataTypeId.dtString, Convert.ToInt32("0005", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("DN_OFFSET", DataTypeId.dtString, Convert.ToInt32("0011", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("dnSpeedCtrl", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Federwirkung_Antrieb", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("FINAL_ASSEMBLY_NUMBER_HART_UNIVERS", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("gMode_TargetMode", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("GO_PULS_DN", DataTypeId.dtString, Convert.ToInt32("000F", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("HARDW_REV", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("hebelNullPkt", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Hub_Count_Limit", DataTypeId.dtString, Convert.ToInt32("0016", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Hub_Hysterese", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("IP_TYP", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Kennlinie", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Kennlinienverlauf", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Konfig_Status", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("KP_DN", DataTypeId.dtString, Convert.ToInt32("000D", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("KP_UP", DataTypeId.dtString, Convert.ToInt32("000D", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Linearizationpoint_Count", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                // Holds the generated login point name; the two loops below build 22 names each
                // from a fixed prefix and a two-digit suffix.
                string name = string.Empty;
                // j runs 0 through 21 inclusive, giving 22 items; the bound is part of the dataset
                // layout and changes the index of every later entry if altered.
                for (int j = 0; j <= 21; j++)
                {
                    string value1 = @"Linearizationpoint_login_";
                    StringBuilder temp1 = new StringBuilder(value1);
                    // Pads single digits with a leading zero so names are always two digits wide:
                    // j = 3 gives Linearizationpoint_login_03, j = 15 gives
                    // Linearizationpoint_login_15.
                    if (j < 10)
                    {
                        temp1.Append("0" + j);
                    }
                    else
                    {
                        temp1.Append(j);
                    }
                    name = temp1.ToString();
                    // Every generated point is added as a float with the same hex value,
                    // continuing the shared index counter after Linearizationpoint_Count.
                    status = status && UpdateDataSetforSingleDataAccess(name, DataTypeId.dtFloat, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                }
                // Same scheme for the logout points: 22 more items, Linearizationpoint_logout_00
                // to Linearizationpoint_logout_21, here reusing value1 to hold the finished name.
                for (int j = 0; j <= 21; j++)
                {
                    string value1 = @"Linearizationpoint_logout_";
                    StringBuilder temp1 = new StringBuilder(value1);
                    if (j < 10)
                    {
                        temp1.Append("0" + j);
                    }
                    else
                    {
                        temp1.Append(j);
                    }
                    value1 = temp1.ToString();
                    status = status && UpdateDataSetforSingleDataAccess(value1, DataTypeId.dtFloat, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                }
                // MESSAGE is the only entry added with dtASCII; the list continues right after the
                // last logout point.
                status = status && UpdateDataSetforSingleDataAccess("MESSAGE", DataTypeId.dtASCII, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("MFR_DEVICE_TYPE", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("MFR_ID", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Optionen", DataTypeId.dtString, Convert.ToInt32("0013", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("RB_ALARM_SELECT_CODE", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("RB_KL_VERLAUF", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("readBack_max", DataTypeId.dtString, Convert.ToInt32("0006", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("readBack_min", DataTypeId.dtString, Convert.ToInt32("0006", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("shutclose", DataTypeId.dtString, Convert.ToInt32("0008", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("shutopen", DataTypeId.dtString, Convert.ToInt32("000B", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("SOFTW_REV", DataTypeId.dtString, Convert.ToInt32("0003", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("SV_Lower_Range", DataTypeId.dtFloat, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("SV_Units_Code", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("SV_Upper_Range", DataTypeId.dtFloat, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Switch_Code_SW1", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Switch_Code_SW1_over", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Switch_Code_SW2", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Switch_Code_SW2_over", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                // Tolerance, like deadband, is added as dtInt with the same hex value "000B",
                // which parses to 11.
                status = status && UpdateDataSetforSingleDataAccess("Tolerance", DataTypeId.dtInt, Convert.ToInt32("000B", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("TRANS_SPEC_REV", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Travelrange_max", DataTypeId.dtString, Convert.ToInt32("0008", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Travelrange_min", DataTypeId.dtString, Convert.ToInt32("0008", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("TV_DN", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("TV_UP", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("UP_OFFSET", DataTypeId.dtString, Convert.ToInt32("0011", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("UP_OFFSET_SHOW", DataTypeId.dtString, Convert.ToInt32("0010", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("upSpeedCtrl", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Ventilbereich_max", DataTypeId.dtString, Convert.ToInt32("0008", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Ventilbereich_min", DataTypeId.dtString, Convert.ToInt32("0008", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Weg_Integral_Limit", DataTypeId.dtString, Convert.ToInt32("0015", 16), index++, ref Dataset, isPrivate);
                status = status && UpdateDataSetforSingleDataAccess("Write_Prot_Code", DataTypeId.dtString, Convert.ToInt32("0024", 16), index++, ref Dataset, isPrivate);
                // Logs the final combined status through the error channel on every call, whether
                // the build succeeded or not.
                DebugTrace.LogError("Contoso DTM TZIDC-HART StartAlways View", "Robin FetchDatasetforSingleDataAccess:" + status);
                // Returns false if any add failed; since later adds were skipped, the caller gets
                // a partly filled array in that case.
                return (status);
            }
            catch (NullReferenceException )
            {
                // The container is checked again because it may have become null while the build
                // ran; then the call is treated as a success, matching the early exit above.
                if (dtgItems == null)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
        }

        /// <summary>
        /// Fetch dataset to read device status of online devices
        /// </summary>
        bool IDTMStartAlwaysCallback.GetOnlineDeviceStatus(ref DeviceStatusFlag Status, ref StatusInformation[] StatusInfo)
        {
            // Reports the live device state: waits for a connection, decodes two status words into
            // up to sixteen StatusInformation entries and sets Status to NoSystemStatus or
            // Warning. Returns true when a status was produced, false when a
            // NullReferenceException or IndexOutOfRangeException is caught; any other exception is
            // not caught here.
            if (this.dtgItems == null)
            {
                DebugTrace.LogError("Contoso DTM TZIDC-HART StartAlways View", "dtgItems is null in                                   IDTMStartAlwaysCallback.GetOnlineDeviceStatus");
                return (true);
            }

            // Starts true and is cleared by any set alarm or status bit; it alone decides between
            // NoSystemStatus and Warning at the end.
            bool onlineDeviceStatus = true;
            int status;
            int mask = 1;

            try
            {
                // Sixteen slots match the most entries that can be written: eight bits from
                // ALARM_CODE plus eight from STATUS_FLAGS. arrayIndex counts only the bits that
                // are set, so entries are packed from slot 0.
                StatusInfo = new StatusInformation[16];
                int arrayIndex = 0;
                // Cleared while the status read is in progress and set back to true on the success
                // and exception paths below.
                this.blnStartConnectSeq = false;
                
                // The Connect item value is converted with the frame culture to a ConnectState;
                // only Connected lets the read proceed without delay.
                ConnectState stateConnect = (ConnectState)Convert.ToInt16(dtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentFrameCulture);
                if (stateConnect != ConnectState.Connected)
                {
                    // Blocks the calling thread for 20000 ms, 20 seconds, to give the connection
                    // time to come up before a single retry.
                    System.Threading.Thread.Sleep(20000);
                }
                // The value is read a second time after the wait; there is no further retry beyond
                // this one.
                stateConnect = (ConnectState)Convert.ToInt16(dtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentFrameCulture);
                if (stateConnect != ConnectState.Connected)
                {
                    // A failed connection is reported as one Connection entry in slot 0 with a
                    // Warning status; returning here leaves blnStartConnectSeq false, as set
                    // above, and the return value is still true.
                    StatusInfo[arrayIndex].description = "Error in Establishing Connection";
                    StatusInfo[arrayIndex].name = "Connection";
                    StatusInfo[arrayIndex].index = arrayIndex;
                    Status = DeviceStatusFlag.Warning;
                    return (true);
                }
                // for StatusBit
                DTGSVItem objAlarmCodeItem = dtgItems.GetItemByName("ALARM_CODE");

                if (objAlarmCodeItem == null)
                {
                    // The item is registered as a float, and its value is then converted to an int
                    // for bit testing.
                    objAlarmCodeItem = dtgItems.Register(DataTypeId.dtFloat, "ALARM_CODE", true, DTGSVItemType.GSVT_SIMPLE);
                }

                // The current value is converted with the frame culture; each of the following
                // blocks tests one of the low eight bits.
                status = Convert.ToInt32(dtgItems.GetItemCurrentValue("ALARM_CODE"), objCurrentFrameCulture);
                // Worked example: a value of 5 is binary 101, so the 0x01 and 0x04 blocks fire,
                // giving Setpoint Invalid in slot 0 and Positioner inactive in slot 1, and Status
                // ends as Warning.
                mask = status & 0x00000001;
                if (mask != 0)
                {
                    onlineDeviceStatus = false;
                    StatusInfo[arrayIndex].description = "Alarm detetced in 'Setpoint Invalid'";
                    StatusInfo[arrayIndex].name = "Setpoint Invalid";
                    StatusInfo[arrayIndex].index = arrayIndex;
                    arrayIndex++;
                }
                // Each block follows the same pattern: isolate one bit, and if it is set, clear
                // the overall flag and write name, description and the slot number into the next
                // free slot.
                mask = status & 0x00000002;
                if (mask != 0)
                {
                    onlineDeviceStatus = false;
                    StatusInfo[arrayIndex].description = "Alarm detetced in 'Position out of working range'";
                    StatusInfo[arrayIndex].name = "Position out of working range";
                    StatusInfo[arrayIndex].index = arrayIndex;
                    arrayIndex++;
                }
                mask = status & 0x00000004;
                if (mask != 0)
                {
                    onlineDeviceStatus = false;
                    StatusInfo[arrayIndex].description = "Alarm detetced in 'Positioner inactive'";
                    StatusInfo[arrayIndex].name = "Positioner inactive";
                    StatusInfo[arrayIndex].index = arrayIndex;
                    arrayIndex++;
                }
                mask = status & 0x00000008;
                if (mask != 0)
                {
                    onlineDeviceStatus = false;
                    StatusInfo[arrayIndex].description = "Alarm detetced in 'Positioning time out'";
                    StatusInfo[arrayIndex].name = "Positioning time out";
                    StatusInfo[arrayIndex].index = arrayIndex;
                    arrayIndex++;
                }
                mask = status & 0x00000010;
                if (mask != 0)
                {
                    onlineDeviceStatus = false;
                    StatusInfo[arrayIndex].description = "Alarm detetced in 'Movement counter exceeded'";
                    StatusInfo[arrayIndex].name = "Movement counter exceeded";
                    StatusInfo[arrayIndex].index = arrayIndex;
                    arrayIndex++;
                }
                mask = status & 0x00000020;
                if (mask != 0)
                {
                    onlineDeviceStatus = false;
                    StatusInfo[arrayIndex].description = "Alarm detetced in 'Total travel counter exeeded'";
                    StatusInfo[arrayIndex].name = "Total travel counter exeeded";
                    StatusInfo[arrayIndex].index = arrayIndex;
                    arrayIndex++;
                }
                mask = status & 0x00000040;
                if (mask != 0)
                {
                    onlineDeviceStatus = false;
                    StatusInfo[arrayIndex].description = "Alarm detetced in 'Border way integral exceeded'";
                    StatusInfo[arrayIndex].name = "Border way integral exceeded";
                    StatusInfo[arrayIndex].index = arrayIndex;
                    arrayIndex++;
                }
                mask = status & 0x00000080;
                if (mask != 0)
                {
                    onlineDeviceStatus = false;
                    StatusInfo[arrayIndex].description = "Alarm detetced in 'General Malfunction'";
                    StatusInfo[arrayIndex].name = "General Malfunction";
                    StatusInfo[arrayIndex].index = arrayIndex;
                    arrayIndex++;
                }

                // STATUS_FLAGS, unlike ALARM_CODE, is registered on every call and unregistered
                // once its bits have been read.
                DTGSVItem objstatusItem = dtgItems.Register(DataTypeId.dtFloat, "STATUS_FLAGS", true, DTGSVItemType.GSVT_SIMPLE);

                // When registration returns null, the second status word is skipped and the result
                // rests on ALARM_CODE alone.
                if (objstatusItem != null)
                {

                    // Reuses status and mask for the second word; arrayIndex continues from where
                    // the alarm bits stopped, so these entries follow them.
                    status = Convert.ToInt32(dtgItems.GetItemCurrentValue("STATUS_FLAGS"), objCurrentFrameCulture);
                    // Worked example: with alarm value 5 already giving two entries, a
                    // STATUS_FLAGS value of 3 adds Limit Switch SW1 Active in slot 2 and Limit
                    // Switch SW2 Active in slot 3.
                    mask = status & 0x00000001;
                    if (mask != 0)
                    {
                        onlineDeviceStatus = false;
                        StatusInfo[arrayIndex].description = "Alarm detetced in 'Limit Switch SW1 Active'";
                        StatusInfo[arrayIndex].name = "Limit Switch SW1 Active";
                        StatusInfo[arrayIndex].index = arrayIndex;
                        arrayIndex++;
                    }
                    mask = status & 0x00000002;
                    if (mask != 0)
                    {
                        onlineDeviceStatus = false;
                        StatusInfo[arrayIndex].description = "Alarm detetced in 'Limit Switch SW2 Active'";
                        StatusInfo[arrayIndex].name = "Limit Switch SW2 Active";
                        StatusInfo[arrayIndex].index = arrayIndex;
                        arrayIndex++;
                    }
                    mask = status & 0x00000004;
                    if (mask != 0)
                    {
                        onlineDeviceStatus = false;
                        // Each set bit here also counts as a warning; none of these bits is
                        // treated as purely informational.
                        StatusInfo[arrayIndex].description = "Alarm detetced in 'Target position within the                           time framework does not reach'";
                        StatusInfo[arrayIndex].name = "Target position within the time framework does not reach";
                        StatusInfo[arrayIndex].index = arrayIndex;
                        arrayIndex++;
                    }
                    mask = status & 0x00000008;
                    if (mask != 0)
                    {
                        onlineDeviceStatus = false;
                        StatusInfo[arrayIndex].description = "Alarm detetced in 'Valve position does not                              follow the desired value stream'";
                        StatusInfo[arrayIndex].name = "Valve position does not follow the desired value stream";
                        StatusInfo[arrayIndex].index = arrayIndex;
                        arrayIndex++;
                    }
                    mask = status & 0x00000010;
                    if (mask != 0)
                    {
                        onlineDeviceStatus = false;
                        StatusInfo[arrayIndex].description = "Alarm detetced in 'Writing protection actively'";
                        StatusInfo[arrayIndex].name = "Writing protection actively";
                        StatusInfo[arrayIndex].index = arrayIndex;
                        arrayIndex++;
                    }
                    mask = status & 0x00000020;
                    if (mask != 0)
                    {
                        onlineDeviceStatus = false;
                        StatusInfo[arrayIndex].description = "Alarm detetced in 'Digital input active'";
                        StatusInfo[arrayIndex].name = "Digital input active";
                        StatusInfo[arrayIndex].index = arrayIndex;
                        arrayIndex++;
                    }
                    mask = status & 0x00000040;
                    if (mask != 0)
                    {
                        onlineDeviceStatus = false;
                        StatusInfo[arrayIndex].description = "Alarm detetced in 'Digital input active'";
                        StatusInfo[arrayIndex].name = "Digital input active";
                        StatusInfo[arrayIndex].index = arrayIndex;
                        arrayIndex++;
                    }
                    mask = status & 0x00000080;
                    if (mask != 0)
                    {
                        onlineDeviceStatus = false;
                        StatusInfo[arrayIndex].description = "Alarm detetced in 'Safety position activated'";
                        StatusInfo[arrayIndex].name = "Safety position activated";
                        StatusInfo[arrayIndex].index = arrayIndex;
                        arrayIndex++;
                    }

                    // The item is found again by name to unregister it; this runs only inside the
                    // branch where registration succeeded.
                    dtgItems.UnRegister(dtgItems.GetItemByName(@"STATUS_FLAGS"));
                }

                // Any set bit in either word gives Warning; only when all sixteen tested bits are
                // clear is NoSystemStatus reported.
                if (onlineDeviceStatus)
                {
                    Status = DeviceStatusFlag.NoSystemStatus;
                }
                else
                {
                    Status = DeviceStatusFlag.Warning;
                }

                DebugTrace.LogError("Contoso DTM TZIDC-HART StartAlways View", "Robin GetOnlineDeviceStatus:" + Status);
                // Restores the flag cleared at the start before returning success.
                this.blnStartConnectSeq = true;
                return (true);
            }
            catch (NullReferenceException ex)
            {
                // A null container item or an unset value during the read ends up here; the
                // message and stack trace are logged, the flag is restored and false is returned.
                DebugTrace.LogError("Contoso DTM TZIDC-HART StartAlways View", "Exception Occured in                                  IDTMStartAlwaysCallback.GetOnlineDeviceStatus :" + ex.Message);
                DebugTrace.LogError("Contoso DTM TZIDC-HART StartAlways View", "Stack Trace :" + ex.StackTrace);
                this.blnStartConnectSeq = true;
                return (false);
            }
            catch (IndexOutOfRangeException ex)
            {
                // Handled like the null case: logged, flag restored, false returned, so the caller
                // cannot tell the two kinds of failure apart from the return value.
                DebugTrace.LogError("Contoso DTM TZIDC-HART StartAlways View", "Exception Occured in                                  IDTMStartAlwaysCallback.GetOnlineDeviceStatus :" + ex.Message);
                DebugTrace.LogError("Contoso DTM TZIDC-HART StartAlways View", "Stack Trace :" + ex.StackTrace);
                this.blnStartConnectSeq = true;
                return (false);
            }
        }

        /// <summary>
        /// Initialize the FDTManager Callback object
        /// </summary>
        bool IDTMStartAlwaysCallback.Initialize(IFDTManagerCallback fDTManagerCallback)
        {
            try
            {
                // Stores the manager callback in a field so other members of the view can reach it
                // later; no null check is done, so a null argument is stored as given.
                this.objFDTManagerCallback = fDTManagerCallback;
                return (true);
            }
            catch (NullReferenceException)
            {
                DebugTrace.LogError("Contoso DTM TZIDC-HART StartAlways View", "Exception Occured in                                  IDTMStartAlwaysCallback.Initialize :");
                // Mirrors the dataset method: in the catch, a null item container is treated as
                // success and anything else as failure.
                if (this.dtgItems == null)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
        }

        #endregion

    }

}
