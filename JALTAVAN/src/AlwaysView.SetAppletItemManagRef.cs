#region Class Definitions
/*
Function  : This class is DTM Start Always View, is needed for any DTM which support online capabilities.
*/
#endregion
#region Using Directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using System.Windows;
#endregion

namespace JALTAVAN
{
    /// <summary>
    /// Summary description for AlwaysView.
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        #region IView
        /// <summary>
        /// Set a reference to the applet item manager in the DTM and all items that should
        /// be used in the DTM.
        /// </summary>
        /// <param name="lViewHandle">the view handle to identify this view in the Framework</param>
        /// <param name="clsAppletItemManager">the applet item manager to get references to the Applet Items from.
        /// </param>
        /// <returns>0 if the process of setting the applet item manager was successful.
        /// 1 if something went wrong.</returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {

            // The result starts as the error value and changes only at the final status check.
            // Both early exits and the exception handler therefore report failure without touching
            // it again.
            ViewResult objViewStart = ViewResult.DTM500_ERROR_DEFAULT;
            // This flag collects failures from the registrations that count. Several registrations
            // only log on failure and leave it alone: Connect, CurrentSource, Menu_State Connect,
            // CommunicationActive, ALARM_CODE, softwareRevisionStr, softwareYear and the PM
            // Descriptor. The PRINT_FILE result is not checked at all, so none of these can turn
            // the final result into an error.
            bool status = true;

            // Only NullReferenceException is caught below. Any other exception thrown by the item
            // collection, the managers or the logging leaves this method and reaches the caller
            // instead of becoming an error result.
            try
            {
                
            
            // The manager reference is stored in the field before anything else can fail. It stays
            // assigned even when this method later returns the error result.
            appletItemManag = clsAppletItemManager;  

            // Every Register, UnRegister and GetItemByName call below goes through this one
            // collection, built from the given manager and view handle. The menu, record and
            // sequence managers created next are also built from it, so it must exist before any
            // of them.
            dtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);

            // objDlg is taken from the library's GetInstance property. Nothing else in this method
            // uses it.
            objDlg = DRAVEVIO.DTM500.Library.Dlg.GetInstance;

            // Returning here skips creation of the three managers, the menu registration and every
            // item registration. The caller then gets the initial error value.
            if (dtgItems == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to retrieve any items using                    DTGSVItems ");
                return objViewStart;
            }
            //Initialize DTG Menu Manager
            menuManager = new DTGMenuManager(dtgItems);

            // Initialize the DTG Record Manager
            objRecordManager = new DTGRecordManager(dtgItems);

            // Initialize the DTG Sequence Manager
            objSequenceManager = new DTGSequenceManager(dtgItems);
           
            // RegisterMenus runs after the menu, record and sequence managers have been created
            // from dtgItems. It also runs before any applet item is registered, so it sees an item
            // collection with no registrations from this method.
            RegisterMenus();

            // Of all the registrations, a null result from this one alone ends the method at once.
            // It returns the error value, writes no log entry and registers none of the items that
            // follow. The same name is registered again further down, and only that second call
            // feeds the status flag.
            if (dtgItems.Register(DataTypeId.Integer, "&&private&&UserLevel", false, DTGSVItemType.SDC) == null)
            {
                return objViewStart;
            }

            // A null result here is only logged. The status flag stays true, so a missing Connect
            // item does not change what the method returns.
            if (dtgItems.Register(DataTypeId.Integer, "&&private&&Connect", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register private                            applet item connect");
            }

            // As with Connect, a failure of CurrentSource only produces a log entry and does not
            // count against the result.
            if (dtgItems.Register(DataTypeId.Integer, "&&private&&CurrentSource", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register private                            applet item connect");
            }

            // This item lives under the Menu_State prefix rather than the private one. A failure
            // is logged but does not affect the status flag.
            if (dtgItems.Register(DataTypeId.Integer, "&&Menu_State&&Connect", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register private                            applet item MenuStateConnect");
            }
          
            // This is the only Boolean item registered in this method. Its failure is logged and
            // otherwise ignored.
            if (dtgItems.Register(DataTypeId.Boolean, "&&private&&CommunicationActive", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register &&private&&CommunicationActive");
            }
            // SetConnectState is called after the connection-related items (Connect,
            // CurrentSource, Menu_State Connect, CommunicationActive) have had their registration
            // attempts. It runs before any device value such as ALARM_CODE or TV is registered.
            SetConnectState();

            // This uses the Register overload that takes two numbers after the flag, here 25 and
            // 10; the meaning of those numbers is not stated here. A failure is logged but does
            // not change the status flag.
            if (dtgItems.Register(DataTypeId.Integer, "ALARM_CODE", true, 25, 10, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register ALARM_CODE");
            }

            // This is the first private item whose failure counts: a null result clears the status
            // flag, so the method will end with the error result even though registration
            // continues.
            if (dtgItems.Register(DataTypeId.Integer, "&&private&&CountryCode", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register private                            applet item country code");
                status = false;
            }
          
            // The return value is discarded, so a failed PRINT_FILE registration is neither logged
            // nor counted.
            dtgItems.Register(DataTypeId.String, "&&private&&PRINT_FILE", false, DTGSVItemType.SDC);

            // This repeats the UserLevel registration attempted at the start, with identical
            // arguments. Whatever Register returns for this second call decides whether the status
            // flag is cleared.
            if (dtgItems.Register(DataTypeId.Integer, "&&private&&UserLevel", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register private                            applet item PRIV_APPLETITEM_USERLEVEL");
                status = false;
            }

            // TV and TV_FAR form a dependent pair through else-if: TV_FAR is attempted only when
            // TV succeeded. If TV returns null, TV_FAR is never registered, and only the TV
            // failure is logged; status becomes false either way.
            if (dtgItems.Register(DataTypeId.Float, "TV", true, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register TV");
                status = false;
            }
            else if(dtgItems.Register(DataTypeId.Float, "TV_FAR", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register TV_FAR");
                status = false;
            }

            // MFR_ID, MFR_DEVICE_TYPE, HARDW_REV_DISPLAY and HARDW_REV all pass the same number,
            // 36, to the one-number overload. Each is registered independently, and each failure
            // clears the status flag.
            if (dtgItems.Register(DataTypeId.Integer, "MFR_ID", true, 36, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register MFR_ID");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.Integer, "MFR_DEVICE_TYPE", true, 36, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register MFR_DEVICE_TYPE");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "HARDW_REV_DISPLAY", false, 36, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register HARDW_REV_DISPLAY");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.Integer, "HARDW_REV", true, 36, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register HARDW_REV");
                status = false;
            }

            // DEVICE_ID_DISPLAY uses the overload without a number and is passed false for the
            // flag. A failure counts against the result.
            if (dtgItems.Register(DataTypeId.String, "DEVICE_ID_DISPLAY", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register DEVICE_ID_DISPLAY");
                status = false;
            }

            // PV and PV_PERCENTAGE follow the same else-if pattern as TV and TV_FAR. For example,
            // a null result for PV logs "Failed to Register PV", clears status and never attempts
            // PV_PERCENTAGE.
            if (dtgItems.Register(DataTypeId.Float, "PV", true, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register PV");
                status = false;
            }
            else if (dtgItems.Register(DataTypeId.Float, "PV_PERCENTAGE", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register PV_PERCENTAGE");
                status = false;
            }

            // This and the next registration log under a different category string. Neither clears
            // the status flag on failure, so they cannot make the method fail.
            if (dtgItems.Register(DataTypeId.Integer, "softwareRevisionStr", true, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Configuration", "Failed to                                               Register softwareRevisionStr");
            }

            if (dtgItems.Register(DataTypeId.Integer, "softwareYear", true, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Configuration", "Failed to                                               Register softwareYear");
            }

            // SOFTW_REV_Show and SOFTW_REV are registered independently of each other, unlike the
            // else-if pairs. Both failures count.
            if (dtgItems.Register(DataTypeId.String, "SOFTW_REV_Show", false, 3, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register SOFTW_REV_Show");
                status = false;
            }
           
            if (dtgItems.Register(DataTypeId.Integer, "SOFTW_REV", true, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register SOFTW_REV");
                status = false;
            }

            // MY_ERROR_HANDLING and LAST_SEVERE_COM_ERROR_RECORD_STATE_HDL share the number 26.
            // The second one is the first item registered with the Unsigned type.
            if (dtgItems.Register(DataTypeId.Integer, "MY_ERROR_HANDLING", false, 26, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register MY_ERROR_HANDLING");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.Unsigned, "LAST_SEVERE_COM_ERROR_RECORD_STATE_HDL", false, 26, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register LAST_SEVERE_COM_ERROR_RECORD_STATE_HDL");
                status = false;
            }

            // SV_Units, SV, SV_PERCENTAGE and the two SV_shadow items all pass the number 4.
            if (dtgItems.Register(DataTypeId.Integer, "SV_Units", true, 4, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register SV_Units");
                status = false;
            }

            // As with PV, SV_PERCENTAGE is attempted only when SV registration succeeded.
            if (dtgItems.Register(DataTypeId.Float, "SV", true, 4, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register SV");
                status = false;
            }
            else if(dtgItems.Register(DataTypeId.Float, "SV_PERCENTAGE", false, 4, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register SV_PERCENTAGE");
                status = false;
            }

            // The two shadow items are registered whether or not SV succeeded. Each failure counts
            // on its own.
            if (dtgItems.Register(DataTypeId.Float, "SV_shadow_mA", false, 4, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register SV_shadow_mA");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.Float, "SV_shadow_Percent", false, 4, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register SV_shadow_Percent");
                status = false;
            }

            // The integer setpoint and its percent display share the number 5 and are registered
            // independently. A failure of one does not prevent the attempt at the other.
            if (dtgItems.Register(DataTypeId.Integer, "Digital_Setpoint", true, 5, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Digital_Setpoint");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.Float, "Digital_Setpoint_DisplayinPercent", false, 5, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Digital_Setpoint_DisplayinPercent");
                status = false;
            }

            // The integer readback value passes 6 and its mA companion passes 7. The companion is
            // tried only if the integer item succeeded, so a null for readBack_min leaves
            // readBack_min_mA unregistered.
            if (dtgItems.Register(DataTypeId.Integer, "readBack_min", true, 6, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register readBack_min");
                status = false;
            }
            else if(dtgItems.Register(DataTypeId.Float, "readBack_min_mA", false, 7, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register readBack_min_mA");
                status = false;
            }

            // This repeats the readBack_min pattern for the maximum: 6 for the integer item, 7 for
            // the mA item, with the companion depending on the first registration.
            if (dtgItems.Register(DataTypeId.Integer, "readBack_max", true, 6, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register readBack_max");
                status = false;
            }
            else if (dtgItems.Register(DataTypeId.Float, "readBack_max_mA", false, 7, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register readBack_max_mA");
                status = false;
            }

            // The four range blocks that follow (Travelrange and Ventilbereich, max and min) all
            // pass 8 for the integer item and 9 for its percent companion. In each block, the
            // percent item is attempted only after the integer item succeeded.
            if (dtgItems.Register(DataTypeId.Integer, "Travelrange_max", true, 8, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Travelrange_max");
                status = false;
            }
            else if (dtgItems.Register(DataTypeId.Float, "Travelrange_max_percent", false, 9, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Travelrange_max_percent");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.Integer, "Travelrange_min", true, 8, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Travelrange_min");
                status = false;
            }
            else if (dtgItems.Register(DataTypeId.Float, "Travelrange_min_percent", false, 9, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Travelrange_min_percent");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.Integer, "Ventilbereich_max", true, 8, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Ventilbereich_max");
                status = false;
            }
            else if (dtgItems.Register(DataTypeId.Float, "Ventilbereich_max_percent", false, 9, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Ventilbereich_max_percent");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.Integer, "Ventilbereich_min", true, 8, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Ventilbereich_min");
                status = false;
            }
            else if (dtgItems.Register(DataTypeId.Float, "Ventilbereich_min_percent", false, 9, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Ventilbereich_min_percent");
                status = false;
            }

            // The order is reversed here: the float item goes first, and ADC_NOISE is attempted
            // only when ADC_NOISE_Float succeeded. A null for the float therefore also leaves
            // ADC_NOISE unregistered.
            if (dtgItems.Register(DataTypeId.Float, "ADC_NOISE_Float", false, 9, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register ADC_NOISE_Float");
                status = false;
            }
            else if (dtgItems.Register(DataTypeId.Integer, "ADC_NOISE", true, 8, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register ADC_NOISE");
                status = false;
            }

            // deadband_percent and deadband are two separate if statements, not an else-if pair.
            // deadband is attempted even when its percent item failed, and both can clear status
            // independently.
            if (dtgItems.Register(DataTypeId.Float, "deadband_percent", false, 10, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register deadband_percent");
                status = false;
            }
            if(dtgItems.Register(DataTypeId.Unsigned, "deadband", false, 11, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register deadband");
                status = false;
            }

            // Tolerance is tried only when Tolerance_percent succeeded. It also passes false for
            // the flag, unlike the integer members of most other pairs.
            if (dtgItems.Register(DataTypeId.Float, "Tolerance_percent", false, 10, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Tolerance_percent");
                status = false;
            }
            else if (dtgItems.Register(DataTypeId.Unsigned, "Tolerance", false, 11, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Tolerance");
                status = false;
            }

            // deadbandLowLimit depends on deadbandLowLimit_Float through else-if and is the member
            // of the pair passed true.
            if (dtgItems.Register(DataTypeId.Float, "deadbandLowLimit_Float", false, 10, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register deadbandLowLimit_Float");
                status = false;
            }
            else if(dtgItems.Register(DataTypeId.Unsigned, "deadbandLowLimit", true, 11, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register deadbandLowLimit");
                status = false;
            }

            // The numbers here are the reverse of the deadband pairs: the percent item passes 11
            // and the unsigned item passes 10. This holds for both the shutclose and shutopen
            // blocks.
            if (dtgItems.Register(DataTypeId.Float, "shutclose_percent", false, 11, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register shutclose_percent");
                status = false;
            }
            else if (dtgItems.Register(DataTypeId.Unsigned, "shutclose", true, 10, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register shutclose");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.Float, "shutopen_percent", false, 11, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register shutopen_percent");
                status = false;
            }
            else if(dtgItems.Register(DataTypeId.Unsigned, "shutopen", true, 10, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register shutopen");
                status = false;
            }

            // Both members of the deadAngleOpen pair are Float items. The second is attempted only
            // after the percent item succeeded, and it is passed true.
            if (dtgItems.Register(DataTypeId.Float, "deadAngleOpen_percent", false, 10, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register deadAngleOpen_percent");
                status = false;
            }
            else if (dtgItems.Register(DataTypeId.Float, "deadAngleOpen", true, 11, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register deadAngleOpen");
                status = false;
            }

            // The deadAngleClose pair mirrors deadAngleOpen, with the same types, numbers and
            // else-if dependency.
            if (dtgItems.Register(DataTypeId.Float, "deadAngleClose_percent", false, 10, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register deadAngleClose_percent");
                status = false;
            }
            else if(dtgItems.Register(DataTypeId.Float, "deadAngleClose", true, 11, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register deadAngleClose");
                status = false;
            }

            // SIM_POSITION depends on SIM_POSITION_SHOW succeeding, and both are passed false.
            // Elsewhere the integer member of such a pair is usually passed true.
            if (dtgItems.Register(DataTypeId.Float, "SIM_POSITION_SHOW", false, 9, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register SIM_POSITION_SHOW");
                status = false;
            }
            else if(dtgItems.Register(DataTypeId.Integer, "SIM_POSITION", false, 8, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register SIM_POSITION");
                status = false;
            }

            // KP_UP_FLOAT and KP_UP are independent registrations with numbers 12 and 13. KP_UP is
            // attempted even if the float item failed.
            if (dtgItems.Register(DataTypeId.Float, "KP_UP_FLOAT", false, 12, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register KP_UP_FLOAT");
                status = false;
            }
            if (dtgItems.Register(DataTypeId.Integer, "KP_UP", true, 13, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register KP_UP");
                status = false;
            }

            // The KP_DN pair uses the same independent layout and numbers as KP_UP.
            if (dtgItems.Register(DataTypeId.Float, "KP_DN_FLOAT", false, 12, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register KP_DN_FLOAT");
                status = false;
            }
            if (dtgItems.Register(DataTypeId.Integer, "KP_DN", true, 13, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register KP_DN");
                status = false;
            }

            // upWegSpeed is attempted only if upWegSpeed_FLOAT succeeded, unlike the independent
            // KP pairs just above that share the same numbers.
            if (dtgItems.Register(DataTypeId.Float, "upWegSpeed_FLOAT", false, 12, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register KP_DN");
                status = false;
            }
            else if (dtgItems.Register(DataTypeId.Integer, "upWegSpeed", true, 13, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register upWegSpeed");
                status = false;
            }

            // dnWegSpeed depends on dnWegSpeed_FLOAT in the same way.
            if (dtgItems.Register(DataTypeId.Float, "dnWegSpeed_FLOAT", false, 12, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register dnWegSpeed_FLOAT");
                status = false;
            }
            else if (dtgItems.Register(DataTypeId.Integer, "dnWegSpeed", true, 13, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register dnWegSpeed");
                status = false;
            }

            // GO_PULS_DN_SHOW (14) and GO_PULS_DN (15) are registered independently, as are the UP
            // variants that follow.
            if (dtgItems.Register(DataTypeId.Integer, "GO_PULS_DN_SHOW", false, 14, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register GO_PULS_DN_SHOW");
                status = false;
            }
            if (dtgItems.Register(DataTypeId.Integer, "GO_PULS_DN", true, 15, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register GO_PULS_DN");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.Integer, "GO_PULS_UP_SHOW", false, 14, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register GO_PULS_UP_SHOW");
                status = false;
            }
            if (dtgItems.Register(DataTypeId.Integer, "GO_PULS_UP", true, 15, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register GO_PULS_UP");
                status = false;
            }

            // The offset pairs pass 16 for the float display item and 17 for the integer item. The
            // two items in each pair are independent.
            if (dtgItems.Register(DataTypeId.Float, "UP_OFFSET_SHOW", false, 16, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register UP_OFFSET_SHOW");
                status = false;
            }
            if (dtgItems.Register(DataTypeId.Integer, "UP_OFFSET", true, 17, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register UP_OFFSET");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.Float, "DN_OFFSET_SHOW", false, 16, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register DN_OFFSET_SHOW");
                status = false;
            }
            if (dtgItems.Register(DataTypeId.Integer, "DN_OFFSET", true, 17, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register DN_OFFSET");
                status = false;
            }

            // Ablauf_Index_show is only kept long enough to test registration. On success it is
            // looked up by name and unregistered at once, and only then is Ablauf_Index attempted.
            // If Ablauf_Index_show returns null, Ablauf_Index is never registered.
            if (dtgItems.Register(DataTypeId.Integer, "Ablauf_Index_show", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Ablauf_Index_show");
                status = false;
            }
            else
            {
                dtgItems.UnRegister(dtgItems.GetItemByName("Ablauf_Index_show"));
                if (dtgItems.Register(DataTypeId.Integer, "Ablauf_Index", true, 18, DTGSVItemType.SDC) == null)
                {
                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Ablauf_Index");
                    status = false;
                }
            }
            
            // OptionsString passes 19, while Optionen uses the two-number overload with 19 and 20.
            // The two registrations do not depend on each other.
            if (dtgItems.Register(DataTypeId.String, "OptionsString", false, 19, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register OptionsString");
                status = false;
            }
            if (dtgItems.Register(DataTypeId.Integer, "Optionen", true, 19, 20, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Optionen");
                status = false;
            }

            // DeviceStatusString4Protocol is an Integer item despite the name and uses the
            // overload without a number.
            if (dtgItems.Register(DataTypeId.Integer, "DeviceStatusString4Protocol", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register DeviceStatusString4Protocol");
                status = false;
            }
            // When STATUS_FLAGS registers successfully, it is unregistered again right away, so no
            // STATUS_FLAGS item is left registered afterward. Only a failed attempt has a lasting
            // effect, by clearing the status flag.
            if (dtgItems.Register(DataTypeId.Integer, "STATUS_FLAGS", true, 20, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register STATUS_FLAGS");
                status = false;
            }
            else
            {
                dtgItems.UnRegister(dtgItems.GetItemByName("STATUS_FLAGS"));
            }

            // Hub_Count_Limit is the only item registered with the number 22.
            if (dtgItems.Register(DataTypeId.Integer, "Hub_Count_Limit", true, 22, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Hub_Count_Limit");
                status = false;
            }

            // This is the first PackedAscii item. TAG and DESCRIPTOR below use the same type and
            // the same number, 23.
            if (dtgItems.Register(DataTypeId.PackedAscii, "&&private_PM&&TagName", false, 23, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register private applet item &&private_PM&&TagName");
                status = false;
            }

            // A failure of the Descriptor item under the private PM prefix is logged but, unlike
            // TagName, does not change status.
            if (dtgItems.Register(DataTypeId.String, "&&private_PM&&Descriptor", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Descriptor name for Frame");
            }

            // TAG is passed true while DESCRIPTOR is passed false, although both share type
            // PackedAscii and number 23.
            if (dtgItems.Register(DataTypeId.PackedAscii, "TAG", true, 23, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register TAG");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.PackedAscii, "DESCRIPTOR", false, 23, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register DESCRIPTOR");
                status = false;
            }

            // Final_Assembly_Number uses the overload without a number. A failure counts against
            // the result.
            if (dtgItems.Register(DataTypeId.Integer, "Final_Assembly_Number", true, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Final_Assembly_Number");
                status = false;
            }

            // From here on, nearly every registration is a String item with a _Print or print
            // suffix, flag false and no number, each checked on its own. A single failure among
            // them is enough to make the method return the error result.
            if (dtgItems.Register(DataTypeId.String, "PV_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register PV_Print");
                status = false;
            }
            if (dtgItems.Register(DataTypeId.String, "SV_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register SV_Print");
                status = false;
            }

            // RB_CURR is a Float item passed true. It appears only here, next to its RB_CURR_Print
            // string, and the two are registered independently.
            if (dtgItems.Register(DataTypeId.Float, "RB_CURR", true, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register RB_CURR");
                status = false;
            }
            if (dtgItems.Register(DataTypeId.String, "RB_CURR_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register RB_CURR_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "SV_shadow_Percent_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register SV_shadow_Percent_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "SV_shadow_mA_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register SV_shadow_mA_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "TV_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register TV_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "TV_FAR_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register TV_FAR_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "UP_OFFSET_SHOW_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register UP_OFFSET_SHOW_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "DN_OFFSET_SHOW_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register DN_OFFSET_SHOW_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "DEADBAND_SHOW_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register DEADBAND_SHOW_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "TOLERANCE_SHOW_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register TOLERANCE_SHOW_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "dnWegSpeed_FLOAT_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register dnWegSpeed_FLOAT_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "upWegSpeed_FLOAT_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register upWegSpeed_FLOAT_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "Ventilbereich_min_percent_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Ventilbereich_min_percent_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "Ventilbereich_max_percent_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Ventilbereich_max_percent_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "Travelrange_min_percent_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Travelrange_min_percent_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "Travelrange_max_percent_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register Travelrange_max_percent_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "KP_UP_FLOAT_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register KP_UP_FLOAT_Print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "KP_DN_FLOAT_Print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register KP_DN_FLOAT_Print");
                status = false;
            }

            // TAG_Protocol is a String item, unlike the PackedAscii TAG registered earlier. Its
            // failure counts.
            if (dtgItems.Register(DataTypeId.String, "TAG_Protocol", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register TAG_Protocol");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "shutclose_percent_print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register shutclose_percent_print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "shutopen_percent_print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register shutopen_percent_print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "deadAngleClose_percent_print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register deadAngleClose_percent_print");
                status = false;
            }

            if (dtgItems.Register(DataTypeId.String, "deadAngleOpen_percent_print", false, DTGSVItemType.SDC) == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register deadAngleOpen_percent_print");
                status = false;
            }

            // Reaching this point means no exception occurred and neither early exit was taken.
            // The result is OK only if every registration that clears status returned non-null;
            // the log-only registrations have no say.
            if (status)
            {
                objViewStart = ViewResult.DTM500_OK;
            }
            else
            {
                // This assigns the same error value the result already held from the start.
                objViewStart = ViewResult.DTM500_ERROR_DEFAULT;
            }
            }

            catch (NullReferenceException ex)
            {
        // The handler writes the exception message and stack trace as two separate log entries
        // under the same category.
        DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Occured in IView.SetAppletItemManagRef :" + ex.Message);
        DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Stack Trace :" + ex.StackTrace);
        // Fields assigned before the exception remain set, including the manager reference,
        // dtgItems and any managers already created. Items registered before the exception also
        // stay registered.
        objViewStart = ViewResult.DTM500_ERROR_DEFAULT;
            }
            // This single return serves both the normal path and the caught
            // NullReferenceException. The two early exits above bypass it and return the initial
            // error value directly.
            return objViewStart;
        }
        #endregion
    }
}
