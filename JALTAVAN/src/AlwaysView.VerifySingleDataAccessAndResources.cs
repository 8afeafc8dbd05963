/*
 * Checks a batch of named dataset parameters through SingleDataAccessCheckValidity, writes
 * per-item status into a newly sized array and reduces the results to one pass/fail flag, then
 * sets the shared enumType field from the access type. Icon, image and string requests all go
 * through objResourseServer. A string lookup falls back to a file read when the loaded text equals
 * its own key. The remaining members read the connection state, raise the user-level event,
 * dispose the view and react to upload sequence states: an Analyze_Datachange state arms a flag,
 * and the next Start state consumes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using DRAVEVIO.DTM500.Library;


namespace JALTAVAN
{
    /// <summary>
    /// ver :this class "DravevioDTMHart_StartAlways_View" is the class for always view
    /// dependencies all interfaces for DTMInterface
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
      #region member of IDTMStartAlwaysCallback interface

       

        /// <summary>
        /// This method works at defent,online and ofline for verifying dataset
        /// </summary>
        bool IDTMStartAlwaysCallback.VerifyDatasetandUpdateforSingleDataAccess(ref DatasetItem[] Dataset, ref StatusInformation[] StatusInfo, SingleDataAccessType Type)
        {
            // Without the item grid the check is skipped and reported as passed. StatusInfo stays
            // as the caller passed it, because the reallocation below has not run yet.
            if (dtgItems == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "dtgItems is null in                                   IDTMStartAlwaysCallback.GetOnlineDeviceStatus");
                return true;
            }
            // Overall result. It starts true and can only move to false, so one failing item fails
            // the whole dataset, and an empty Dataset returns true.
            bool blnPassed = true;
            // Result of the latest single-item check, reused for every item.
            bool blnStatus;

            //*******to get return status for all parameters*****
            int indx = 0;
            // Counters for the two-digit suffix loops that build the login and logout
            // linearization point names below.
            int linloginptIndex;
            int linlogoutptIndex;
            // Through ref, the caller's array is replaced by a new one with 114 default entries,
            // whatever the length of Dataset. The checks below fill it by the position held in
            // indx.
            StatusInfo = new StatusInformation[114];
            // A NullReferenceException in the loop is handled by the catch below. A null Dataset
            // causes one, and so does an item whose Parameter is null, which matches no case and
            // then fails at the Contains call.
            try
            {
                // Items are visited in array order, and that order decides which StatusInfo slot
                // each result is checked against.
                foreach (DatasetItem item in Dataset)
                {
                    // Matching is exact and case-sensitive. A name not listed here leaves
                    // blnPassed and indx unchanged, unless the linearization point check after the
                    // switch recognizes it.
                    switch (item.Parameter)
                    {
                        // Every case below repeats the same steps: check the item at slot indx,
                        // leave the switch at once if it passed, otherwise record the failure and
                        // move on to the next slot.
                        case "Ablauf_Index" :
                              // The check receives the item name, the current slot and the whole
                              // status array by ref, so it can write into StatusInfo directly. Its
                              // bool result decides the branch that follows.
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              // On a pass, break leaves the switch before indx++ runs, so the next
                              // item is checked against the same slot.
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  // Only the first failure changes blnPassed. Later failures skip
                                  // this assignment because blnPassed is already false, but they
                                  // still advance indx.
                                  blnPassed = blnStatus;
                              }
                              // indx counts failed items. Example: A passes, B fails and C fails.
                              // A and B are both checked at slot 0, C at slot 1, and indx ends at
                              // 2.
                              indx++;
                              break;
                        case "Actuator_Type" :
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "ADC_NOISE":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "ALARM_CODE":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Alarm_Max":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Alarm_Min" :
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Autokonf_Sperre":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "CMD_REV":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "DATE_ALL":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        // This lower-case spelling must match the incoming name exactly. A
                        // parameter named "Deadband" would fall through the switch unchecked.
                        case "deadband":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "DEVICE_ID":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Digital_Input_Function":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Digital_Setpoint":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "DN_OFFSET":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++; 
                              break;
                        case "dnSpeedCtrl":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++; 
                              break;
                        case "Federwirkung_Antrieb":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;

                              break;
                        case "FINAL_ASSEMBLY_NUMBER_HART_UNIVERS":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "gMode_TargetMode":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "GO_PULS_DN":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "HARDW_REV":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "hebelNullPkt":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Hub_Count_Limit":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Hub_Hysterese":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "IP_TYP":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Kennlinie":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Kennlinienverlauf":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Konfig_Status":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "KP_DN":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "KP_UP":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        // Linearizationpoint_Count is checked here only. Its name contains neither
                        // "_login_" nor "_logout_", so the suffix checks after the switch ignore
                        // it.
                        case "Linearizationpoint_Count":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "MFR_DEVICE_TYPE":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {

                                  break;

                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "MFR_ID":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Optionen":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "RB_ALARM_SELECT_CODE":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "RB_KL_VERLAUF":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "readBack_max":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "readBack_min":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "shutclose":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "shutopen":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "deadAngleOpen":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "deadAngleClose":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "SOFTW_REV":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "SV_Lower_Range":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "SV_Units_Code":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;

                              break;
                        case "SV_Upper_Range":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Switch_Code_SW1":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        // Switch_Code_SW1_over needs its own case apart from Switch_Code_SW1,
                        // since the switch does no prefix matching.
                        case "Switch_Code_SW1_over":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Switch_Code_SW2":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Switch_Code_SW2_over":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;

                              break;
                        case "Tolerance":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "TRANS_SPEC_REV":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Travelrange_max":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Travelrange_min":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "TV_DN":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "TV_UP":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "UP_OFFSET":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        // UP_OFFSET_SHOW and UP_OFFSET are separate exact matches, so each item is
                        // checked at most once by this switch.
                        case "UP_OFFSET_SHOW":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "upSpeedCtrl":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Ventilbereich_max":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Ventilbereich_min":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        case "Weg_Integral_Limit":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                        // This is the last named case. The switch has no default, so other names
                        // reach the linearization point checks below without being counted.
                        case "Write_Prot_Code":
                              blnStatus = SingleDataAccessCheckValidity(item.Parameter, indx, ref StatusInfo);
                              if (blnStatus)
                              {
                                  break;
                              }
                              else if (blnPassed)
                              {
                                  blnPassed = blnStatus;
                              }
                              indx++;
                              break;
                          
                    }
                    // No case above names a linearization point, so those items are checked only
                    // here. Contains finds the marker anywhere in the name, but the exact
                    // comparison inside the loop decides whether the item is checked.
                    if (item.Parameter.Contains("Linearizationpoint_login_"))
                    {
                        String sbLogin;
                        // Tries the 22 suffixes 00 to 21 in turn.
                        for (linloginptIndex = 0; linloginptIndex <= 21; linloginptIndex++)
                        {
                            StringBuilder sbLoginIndex;
                            // The prefix is reset on every pass, so each candidate is built from
                            // scratch rather than appended to the previous one.
                            sbLogin = "Linearizationpoint_login_";
                            sbLoginIndex = new StringBuilder(sbLogin);
                            // Indexes below 10 get a leading zero so every suffix has two digits.
                            // Index 7 gives "Linearizationpoint_login_07" and index 15 gives
                            // "Linearizationpoint_login_15".
                            if (linloginptIndex < 10)
                            {
                                sbLoginIndex.Append("0" + linloginptIndex);
                            }
                            else
                            {
                                sbLoginIndex.Append(linloginptIndex);
                            }
                            sbLogin = sbLoginIndex.ToString();
                            // The comparison is exact. A name such as "Linearizationpoint_login_7"
                            // or "Linearizationpoint_login_22" matches none of the 22 candidates
                            // and is neither checked nor counted.
                            if (item.Parameter == sbLogin)
                            {
                                // Same pass/fail handling as the switch cases. The built name is
                                // passed in place of item.Parameter, and both hold the same text
                                // at this point.
                                blnStatus = SingleDataAccessCheckValidity(sbLogin, indx, ref StatusInfo);
                                if (blnStatus)
                                {
                                    // Here break leaves the suffix loop, not a switch, so a
                                    // passing item ends the search without advancing indx.
                                    break;
                                }
                                else
                                {
                                    if (blnPassed)
                                    {
                                        blnPassed = blnStatus;
                                    }
                                }
                                // A failure advances indx, and the break that follows ends the
                                // loop, since a name can match only one suffix.
                                indx++;
                                break;
                            }
                        }
                    }
                    else if (item.Parameter.Contains("Linearizationpoint_logout_"))
                    {
                        // Logout names get the same handling. An item reaches this branch only
                        // when its name does not contain the login marker.
                        String sbLogout;
                        for (linlogoutptIndex = 0; linlogoutptIndex <= 21; linlogoutptIndex++)
                        {
                            StringBuilder sblogoutIndex;
                            sbLogout = "Linearizationpoint_logout_";
                            sblogoutIndex = new StringBuilder(sbLogout);
                            if (linlogoutptIndex < 10)
                            {
                                // Same two-digit padding: index 3 gives
                                // "Linearizationpoint_logout_03".
                                sblogoutIndex.Append("0" + linlogoutptIndex);
                            }
                            else
                            {
                                sblogoutIndex.Append(linlogoutptIndex);
                            }
                            sbLogout = sblogoutIndex.ToString();
                            if (item.Parameter == sbLogout)
                            {
                                // A passing logout item ends the search without taking a new slot.
                                // A failing one is checked at slot indx and advances it.
                                blnStatus = SingleDataAccessCheckValidity(sbLogout, indx, ref StatusInfo);
                                if (blnStatus)
                                {
                                    break;
                                }
                                else
                                {
                                    if (blnPassed)
                                    {
                                        blnPassed = blnStatus;
                                    }
                                }
                                // As in the login branch, a failure moves indx on, and the break
                                // ends the suffix search.
                                indx++;
                                break;
                            }
                        }
                    }
                    
                
                }

                // This runs only after every item was processed without an exception. It stores
                // the list type in the shared enumType field, which other members of the class
                // read.
                if (Type == SingleDataAccessType.CableResistanceCompensationRtdwire
                    || Type == SingleDataAccessType.CycleTimeCycletime)
                {
                    // Cable resistance and cycle time accesses select the easy-setup list.
                    enumType = ItemListtype.EasySetupList;
                }
                else if (Type == SingleDataAccessType.TTVoltagemeasurementCurrentLoop
                    || Type == SingleDataAccessType.VoltagemeasurementCurrentLoop)
                {
                    // Voltage measurement accesses select the full control item list. Any Type not
                    // named in these two tests leaves enumType at its earlier value.
                    enumType = ItemListtype.AllControlItem;
                }

                // The result is written to the error log channel whether the check passed or
                // failed.
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Robin VerifyDataset:" + blnPassed);
                // True only if no checked item failed, including the case where no item matched
                // any known name.
                return blnPassed;
            }
            catch (NullReferenceException)
            {

                // A null dereference in the loop lands here. enumType is then not updated, and
                // StatusInfo holds whatever the checks wrote before the exception.
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "dtgItems is null in                                   IDTMStartAlwaysCallback.VerifyDatasetandUpdateforSingleDataAccess");
              // The result depends on dtgItems at this moment. A null grid gives true, like the
              // guard at the top, while a present grid gives false.
              if(dtgItems == null)
              {
                  return true;
              }
              else
              {
                  return false;
              }
            }

        }
        #endregion

        public DTGMenu GetMenu(string menuIdentifier)
        {

            // The menu lookup is passed to menuManager with the identifier unchanged.
            return menuManager.GetMenu(menuIdentifier);
        }
 
        /// <summary>
        /// Load the icon from the resource
        /// </summary>
        /// <param name="resourceId">Identifier of the Icon</param>
        /// <returns>Returns the Icon object</returns>
        public System.Object LoadResIcon(string resourceId)
        {
            // Every icon is read from the same fixed resource set name.
            // IResource.GetIconFromResource below casts this result to Icon.
            return objResourseServer.GetIconFromFile(resourceId,"DRAVEVIO DTM TZIDC-HARTResources");


        }
        /// <summary>
        /// Load the image from the resource
        /// </summary>
        /// <param name="resourceId">Identifier of the Image</param>
        /// <returns>Returns the image object</returns>
        public System.Object LoadResImage(string resourceId)
        {
            // Images come from the same fixed resource set as icons.
            // IResource.GetImageFromResource casts the result to Image.
            return objResourseServer.GetImageFromFile(resourceId, "DRAVEVIO DTM TZIDC-HARTResources");

        }
        /// <summary>
        /// Load the string from the resource from file if not found in already copied resource
        /// </summary>
        /// <param name="strResourceName">Identifier of the String</param>
        /// <returns>Returns the String</returns>
       string IAlwaysView.LoadResString(string strResourceName)
        {
            // Looks first among the strings that are already loaded.
            string strTemp = objResourseServer.GetString(strResourceName);
            if (strTemp != null)
            {
                // Getting the key itself back counts as not found, so the lookup falls back to
                // reading the resource file.
                if (strTemp.Equals(strResourceName))
                {
                    // This simple-name call binds to the private LoadResString below, not to this
                    // explicit interface member, so it does not recurse.
                    return LoadResString(strResourceName);
                }
                else
                {
                    return strTemp;
                }
            }
            else
            {
                // A null from the loaded strings returns the key itself instead of null, and no
                // file lookup is made in that case.
                return strResourceName;
            }
        }

        /// <summary>
        /// Loads the resource from binary file
        /// </summary>
        /// <param name="resourceId">Identifier of the String</param>
        /// <returns>Returns the String</returns>
        private string LoadResString(string resourceId)
        {
            // Reads from the same fixed resource set as icons and images. Both string lookup
            // members use it when the loaded strings give back only the key.
            return objResourseServer.GetStringFromFile(resourceId, "DRAVEVIO DTM TZIDC-HARTResources");

        }

        /// <summary>
        /// Returns the countryCode to caller
        /// </summary>
        public int GetCountryCode
        {
            get
            {
                // Returns the stored intCountrycode without any conversion.
                return intCountrycode;
            }
        }

        public int CurrentDataSource
        {
            get
            {
                return intCurrDataSource;
            }
            set
            {

                // The value is stored without a range check, so any int, including a negative one,
                // is accepted.
                intCurrDataSource = value;

            }
        }

        /// <summary>
        /// returns wether online mode is on or not
        /// </summary>
        /// <returns></returns>
        public bool IsCommunicationSet()
        {
            // Reads the connect state from the item grid and converts it with the current frame
            // culture, so the decimal separator follows that culture. Text that is not a number
            // makes the conversion throw out of this method.
            double intTemp = Convert.ToDouble(dtgItems.GetItemCurrentValue("&&Menu_State&&Connect"),objCurrentFrameCulture);
            // The value is truncated to int and bit value 2 is tested. A state of 3 or 6 gives
            // true, 1 or 4 gives false, and 2.7 truncates to 2 and gives true.
            if (((int)intTemp & 2) != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region IResource Members
        System.Drawing.Icon IResource.GetIconFromResource(string ResourceId)
        {
            // Goes through LoadResIcon. The cast throws InvalidCastException if the resource
            // server returns an object that is not an Icon, while a null result passes through as
            // null.
            object objtemp = this.LoadResIcon(ResourceId);
            return (Icon)objtemp;
        }

        /// <summary>
        /// Load the image from the resource
        /// </summary>
        /// <param name="ResourceId">Identifier of the Image</param>
        /// <returns>Returns the image object</returns>
        System.Drawing.Image IResource.GetImageFromResource(string ResourceId)
        {
            // Same pattern as the icon member: a result that is not an Image makes the cast throw,
            // and a null result is returned as null.
            object objtemp = this.LoadResImage(ResourceId);
            return (Image)objtemp;
        }

        /// <summary>
        /// Name :          GetTextFromResource
        /// Description :   Gets the test from Resource
        /// </summary>
        /// <param name="ResourceId">in</param>
        /// <returns></returns>
        string IResource.GetTextFromResource(string ResourceId)
        {
            string strTemp = "";

            // Unlike IAlwaysView.LoadResString, this member returns a null from GetString as null,
            // not as the key. Null differs from the key, so the fallback below does not run.
            strTemp = objResourseServer.GetString(ResourceId);

            // Getting the key back means the string is not loaded, so the text is read from the
            // resource file through the private LoadResString.
            if (strTemp == ResourceId)
            {
                strTemp = this.LoadResString(ResourceId);
            }

            // The result is the loaded text, the file text, or null when GetString gave null.
            return strTemp;
        }
        #endregion

        #region property

        bool IResource.IsLaunchedfromMDI
        {
            // The setter discards the assigned value.
            set
            {
            }
        }

        /// <summary>
        /// Empty body: reported parameter changes are not recorded.
        /// </summary>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
        }

        /// <summary>
        /// Empty body: the reported data state is ignored.
        /// </summary>
        void IResource.UpdateParameterDataState(string ObjectName , DataState ParameterState)
        {
        }

        /// <summary>
        /// Empty body, so calling it has no effect.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        /// <summary>
        /// All three ref arguments are left as the caller passed them, so NextControlIndex,
        /// IsLastControl and IsError come back unchanged.
        /// </summary>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }
        #endregion

        #region destructor and dispose
        /// <summary>
        /// To destroy all the unmanaged and managed objects created
        /// .
        /// </summary>
        public void Dispose()
        {
            // Cleanup is handed to DisposeObjects, which receives true on this explicit Dispose
            // path.
            DisposeObjects(true);
            // Tells the runtime not to run a finalizer for this object, since cleanup was already
            // done by the call above.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region events
        private void OnUserLevelChanged(SV4USER userLevel)
        {
            // The event is raised only when a handler is attached, which avoids a
            // NullReferenceException when there are no subscribers.
            if (null != userLevelChanged)
            {
                // The new level is wrapped in UserLevelArgs and sent with this view as the sender.
                userLevelChanged(this, new UserLevelArgs(userLevel));
            }
        }
        


        #endregion

        #region Click helper method
        /// <summary>
        /// An Analyze_Datachange state arms blnReadActiveMainUpload. A later Start state consumes
        /// the flag to run Adjust, clear the communication flag, notify full-upload listeners and
        /// refresh the print file name. A Start with no armed flag does nothing.
        /// </summary>
        private void seqMainUpload_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                switch (e.SeqState)
                {
                    // Start does work only when an earlier Analyze_Datachange armed
                    // blnReadActiveMainUpload.
                    case Sequence.Start:
                        {
                            // The flag is cleared at once, so repeated Start states run this block
                            // only once per Analyze_Datachange.
                            if (blnReadActiveMainUpload)
                            {
                                blnReadActiveMainUpload = false;
                                GeneralCodes enumStatus = GeneralCodes.Success;
                                // Adjust runs on the current sequence. Its result is only logged,
                                // and the steps below run whether it succeeded or not.
                                enumStatus = currentSequence.Adjust();

                                if (enumStatus != GeneralCodes.Success)
                                {
                                    // Both outcomes use the error log channel; only the message
                                    // text differs.
                                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to start Adjust for                                  Upload. reason :" + enumStatus.ToString());
                                }
                                else
                                {
                                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Started Adjust for Upload                                  Sequence");
                                }

                                // Marks communication as finished in the item grid before the
                                // listeners are called.
                                dtgItems.PutItemValue("&&private&&CommunicationActive", false);

                                blnReadActiveMainUpload = false;
                                if (null != fullUploadHandlers)
                                {
                                    // Listeners receive this view as sender and null event
                                    // arguments.
                                    fullUploadHandlers(this, null);
                                }
                                // Runs last in the Start branch, after the listeners have been
                                // notified.
                                UpdatePrintFileName();
                            }
                            break;
                        }

                    case Sequence.Analyze_Datachange:
                        {
                            // Arms the Start branch above. Nothing else happens until that state
                            // arrives.
                            blnReadActiveMainUpload = true;
                            break;
                        }
                     // Other states change no flag but still reach the stop below.
                     default:
                        break;
                }
                // Every state other than Start stops the sequence, including Analyze_Datachange
                // right after it arms the flag. The flag is what carries the request over to the
                // next Start.
                if (e.SeqState != Sequence.Start && null != currentSequence)
                {
                    currentSequence.DOAction(Sequence.Stop);
                }
            }
            catch (Exception)
            {
                // Exceptions are swallowed here. The stop is repeated so that a state other than
                // Start still stops the sequence, while an exception raised in the Start branch
                // leads to no stop call.
                if (e.SeqState != Sequence.Start && null != currentSequence)
                {
                    currentSequence.DOAction(Sequence.Stop);
                }
            }
        }
     

        #endregion



    }


}
