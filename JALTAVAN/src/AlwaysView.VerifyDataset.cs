/*
 * Checks a fixed list of device parameters against allowed numeric ranges and reports whether all
 * of them are in bounds, as the dataset check of the start callback in this partial view class.
 * For each parameter it registers an item on the shared dtgItems collection, reads its current
 * value and converts it with the frame's culture, compares it to inclusive limits, then
 * unregisters it before moving to the next one. A failure only clears the result flag, so the
 * remaining parameters are still visited. The method depends on dtgItems and
 * objCurrentFrameCulture, which are fields set outside this file.
 */
using System;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace JALTAVAN
{
    public sealed partial class AlwaysView : IView,IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        /// <summary>
        /// Returns true when every parameter that could be registered lies within its limits, and
        /// false when at least one does not. A parameter whose registration returns null is never
        /// read, so it cannot make the result false.
        /// </summary>
        bool IDTMStartAlwaysCallback.VerifyDataset()
        {
            // With no collection there is nothing to read, so this case is reported as passing
            // rather than failing.
            if (dtgItems == null)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "dtgItems is null in                                   IDTMStartAlwaysCallback.VerifyDataset");
                return true;
            }
            // Starts as passed and is only ever set to false, so a single out-of-range value
            // decides the result however many others pass.
            bool blnPassed = true;
            try
            {
                Double dblItemValue;
                // Every block below follows the same order: register, read, check, unregister. A
                // null return from Register skips the whole block, so a parameter that cannot be
                // registered neither passes nor fails the dataset.
                if (dtgItems.Register(DataTypeId.Float, "SV_Lower_Range", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("SV_Lower_Range"), objCurrentFrameCulture);
                    // Both limits are inclusive: 0 and 20 pass, while 20.5 or -0.1 clears the
                    // flag. Checking does not stop on failure, so later items are still read.
                    if ((dblItemValue < 0) || (dblItemValue > 20))
                        blnPassed = false;
                    // Removing the temporary item right after its check keeps the collection as it
                    // was, and this runs whether the value passed or not.
                    dtgItems.UnRegister(dtgItems.GetItemByName("SV_Lower_Range"));
                }
                if (dtgItems.Register(DataTypeId.Float, "SV_Upper_Range", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("SV_Upper_Range"), objCurrentFrameCulture);
                    if ((dblItemValue < 0) || (dblItemValue > 20))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("SV_Upper_Range"));
                }
                // Items registered as unsigned 16-bit are still compared as doubles, so the same
                // kind of inclusive check applies; here 200 passes and 201 fails.
                if (dtgItems.Register(DataTypeId.Unsigned16, "dnSpeedCtrl", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("dnSpeedCtrl"), objCurrentFrameCulture);
                    if ((dblItemValue < 0) || (dblItemValue > 200))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("dnSpeedCtrl"));
                }
                if (dtgItems.Register(DataTypeId.Unsigned16, "upSpeedCtrl", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("upSpeedCtrl"), objCurrentFrameCulture);
                    if ((dblItemValue < 0) || (dblItemValue > 200))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("upSpeedCtrl"));
                }
                if (dtgItems.Register(DataTypeId.Float, "readBack_min_mA", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("readBack_min_mA"), objCurrentFrameCulture);
                    // The lower bound here is 4 rather than 0, so a value of 0, including the 0
                    // that a null value converts to, fails the dataset; 4 and 20 themselves pass.
                    if ((dblItemValue < 4) || (dblItemValue > 20))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("readBack_min_mA"));
                }
                if (dtgItems.Register(DataTypeId.Float, "readBack_max_mA", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("readBack_max_mA"), objCurrentFrameCulture);
                    if ((dblItemValue < 4) || (dblItemValue > 20))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("readBack_max_mA"));
                }
                if (dtgItems.Register(DataTypeId.Float, "Alarm_Min", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("Alarm_Min"), objCurrentFrameCulture);
                    if ((dblItemValue < 0) || (dblItemValue > 100))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("Alarm_Min"));
                }
                if (dtgItems.Register(DataTypeId.Float, "Alarm_Max", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("Alarm_Max"), objCurrentFrameCulture);
                    if ((dblItemValue < 0) || (dblItemValue > 100))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("Alarm_Max"));
                }
                if (dtgItems.Register(DataTypeId.Unsigned16, "KP_DN", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("KP_DN"), objCurrentFrameCulture);
                    // A lower limit of 1 means a value of 0 fails, while 1 and 4000 both pass.
                    if ((dblItemValue < 1) || (dblItemValue > 4000))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("KP_DN"));
                }
                if (dtgItems.Register(DataTypeId.Unsigned16, "TV_UP", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("TV_UP"), objCurrentFrameCulture);
                    // Limits 10 to 800 inclusive: 9 fails, 10 passes, 800 passes, 801 fails.
                    if ((dblItemValue < 10) || (dblItemValue > 800))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("TV_UP"));
                }
                if (dtgItems.Register(DataTypeId.Unsigned16, "TV_DN", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("TV_DN"), objCurrentFrameCulture);
                    if ((dblItemValue < 10) || (dblItemValue > 800))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("TV_DN"));
                }
                if (dtgItems.Register(DataTypeId.Unsigned16, "GO_PULS_UP", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("GO_PULS_UP"), objCurrentFrameCulture);
                    if ((dblItemValue < 0) || (dblItemValue > 200))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("GO_PULS_UP"));
                }
                if (dtgItems.Register(DataTypeId.Unsigned16, "GO_PULS_DN", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("GO_PULS_DN"), objCurrentFrameCulture);
                    if ((dblItemValue < 0) || (dblItemValue > 200))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("GO_PULS_DN"));
                }
                if (dtgItems.Register(DataTypeId.Float, "deadband_percent", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("deadband_percent"), objCurrentFrameCulture);
                    // The fractional lower limit rejects zero: 0.01 passes, while 0.005 or 0
                    // fails.
                    if ((dblItemValue < 0.01) || (dblItemValue > 10))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("deadband_percent"));
                }
                if (dtgItems.Register(DataTypeId.Float, "Tolerance_percent", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("Tolerance_percent"), objCurrentFrameCulture);
                    // Range 0.3 to 10.2 inclusive; for example 10.2 passes and 10.25 fails.
                    if ((dblItemValue < 0.3) || (dblItemValue > 10.2))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("Tolerance_percent"));
                }
                if (dtgItems.Register(DataTypeId.Float, "shutclose_percent", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("shutclose_percent"), objCurrentFrameCulture);
                    if((dblItemValue<0) || (dblItemValue > 45))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("shutclose_percent"));
                }
                if (dtgItems.Register(DataTypeId.Float, "shutopen_percent", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("shutopen_percent"), objCurrentFrameCulture);
                    // This range of 55 to 100 and the 0 to 45 range of the block above do not
                    // overlap, so a value such as 50 would fail either check.
                    if ((dblItemValue < 55) || (dblItemValue > 100))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("shutopen_percent"));
                }
                // Registered through an overload that takes an extra argument, 0x0B, ahead of the
                // item type; reading, checking and unregistering work as in the other blocks.
                if (dtgItems.Register(DataTypeId.Float, "deadAngleOpen_percent", false, 0x0B, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("deadAngleOpen_percent"), objCurrentFrameCulture);
                    if ((dblItemValue < 55) || (dblItemValue > 100))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("deadAngleOpen_percent"));
                }
                if (dtgItems.Register(DataTypeId.Float, "deadAngleClose_percent", false, 0x0B, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("deadAngleClose_percent"), objCurrentFrameCulture);
                    // Uses the 0 to 45 range, matching the open counterpart's 55 to 100 range just
                    // above, so 45 passes and 46 fails.
                    if((dblItemValue<0) || (dblItemValue > 45))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("deadAngleClose_percent"));
                }
                if (dtgItems.Register(DataTypeId.Float, "Ventilbereich_min_percent", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("Ventilbereich_min_percent"), objCurrentFrameCulture);
                    // The min and max items of each range pair are checked separately against 0 to
                    // 100; their order relative to each other is not compared.
                    if ((dblItemValue < 0) || (dblItemValue > 100))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("Ventilbereich_min_percent"));
                }
                if (dtgItems.Register(DataTypeId.Float, "Ventilbereich_max_percent", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("Ventilbereich_max_percent"), objCurrentFrameCulture);
                    if ((dblItemValue < 0) || (dblItemValue > 100))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("Ventilbereich_max_percent"));
                }
                if (dtgItems.Register(DataTypeId.Float, "Travelrange_min_percent", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("Travelrange_min_percent"), objCurrentFrameCulture);
                    if ((dblItemValue < 0) || (dblItemValue > 100))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("Travelrange_min_percent"));
                }
                if (dtgItems.Register(DataTypeId.Float, "Travelrange_max_percent", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("Travelrange_max_percent"), objCurrentFrameCulture);
                    if ((dblItemValue < 0) || (dblItemValue > 100))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("Travelrange_max_percent"));
                }

                // Widest range in the list: 0 to 10000 inclusive, so 10000 passes and 10001 fails.
                if (dtgItems.Register(DataTypeId.Unsigned16, "SIM_POSITION", false, DTGSVItemType.Parameter) != null)
                {
                    dblItemValue = Convert.ToDouble(dtgItems.GetItemCurrentValue("SIM_POSITION"), objCurrentFrameCulture);
                    if ((dblItemValue < 0) || (dblItemValue > 10000))
                        blnPassed = false;
                    dtgItems.UnRegister(dtgItems.GetItemByName("SIM_POSITION"));
                }
                // The flag is appended as True or False to the trace message before it is
                // returned.
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Robin VerifyDataset:" + blnPassed);
                return blnPassed;
            }
            catch (NullReferenceException)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "dtgItems is null in                                   IDTMStartAlwaysCallback.VerifyDataset");
                // A null reference leads here; if the collection itself is null at this point, the
                // result matches the guard at the top and passes.
                if (dtgItems == null)
                    return true;
                // Otherwise the dataset is reported as failing, whatever the checks before the
                // exception found.
                return false;
            }
        }
    }
}
