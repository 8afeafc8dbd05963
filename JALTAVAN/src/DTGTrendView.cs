/*
 * Connects a trend control (DTGTrend) to an applet item manager, in two layers. DTGTrendView
 * registers itself as a view, registers a set of private items, and copies their changes into
 * fields of the control when NotifyChanged reports them. For each curve index, RegisterTrendObject
 * builds up to five SVDObjects views (value, status, unit, min, max) and keeps them in
 * arlObjectItemCollection. Each SVDObjects sends its own item's changes to the matching DTGTrend
 * setter. SetControlRef must be set before RegisterControlItem, and the collection array must
 * exist before curves are registered or unregistered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using DRAVEVIO.DTM500.Library;

namespace JALTAVAN
{
    /// <summary>
    /// This class inherits the IView interface and implements the DTM view methods
    /// required to communicate / connect between the applet item manager and the applet
    /// </summary>
    public sealed class DTGTrendView : IView
    {
        /// <summary>
        /// Private item names registered in SetAppletItemManagRef. NotifyChanged finds out which of
        /// them changed by comparing the incoming handle with the handle each registration
        /// returned.
        /// </summary>
        private const string PRIVAPPLET_TREND_INSTANCE_TIME = "&&private&&TrendInstanceTime";
        private const string PRIVAPPLET_TREND_LOG_PATH = "&&private&&TrendLogPath";
        private const string PRIVAPPLET_TREND_AUTOLOG_ENABLED = "&&private&&TrendAutoLogEnabled";
        private const string CLASS_NAME = "DTGTrendView";

        /// <summary>
        /// Assigned in SetAppletItemManagRef from lViewHandle and then passed as the view handle to
        /// every later item registration and unregistration done by this view.
        /// </summary>
        internal int intViewHandle;

        /// <summary>
        /// Item handles are filled by ref from fncRegisterViewAtAppletItem and stay 0 until that
        /// happens. NotifyChanged uses them only for equality matching.
        /// </summary>
        private int intLogPathHandle;
        private int intAutoSaveHandle;
        private int intLogInstanceHandle;
        private int intFilterHandle;
        private int intTimeStampHandle;
        /// <summary>
        /// Trend settings text. NotifyChanged loads it from the trend data item when default
        /// settings are off, and UpdateViewSettings writes it back.
        /// </summary>
        internal string strObjectData;
        /// <summary>
        /// Filled from the private UseDefaultSettings item in NotifyChanged; false means
        /// strObjectData is loaded from the trend data item.
        /// </summary>
        internal bool blnDefaultSettings;
        private int intConnectHandle;
        /// <summary>
        /// Both start at -1 and stay there when ObjectNameTrend is empty, because
        /// SetAppletItemManagRef then skips both registrations.
        /// </summary>
        private int intViewSettingsHdl = -1;
        private int intTrendDataHdl = -1;
        /// <summary>
        /// One ArrayList of SVDObjects per curve index. A null entry means the curve is not
        /// registered, and a non-null entry, even an empty one, blocks re-registration.
        /// </summary>
        internal ArrayList[] arlObjectItemCollection;
        /// <summary>
        /// Cleared after the first valid time stamp, so the initial x-axis scaling runs once and
        /// later stamps only plot.
        /// </summary>
        private bool blnFirstNotify = true;

        private DTGTrend objDTGTrend;
        internal IAppletItemManager objAppletItemManager;

        internal DTGTrend SetControlRef
        {
            set
            {
                objDTGTrend = value;
            }
        }

        /// <summary>
        /// Used as an LCID for new CultureInfo. It keeps 1033 when the private country code item
        /// can't be read, because GetUIntValue only writes it on success.
        /// </summary>
        internal int intCountryCode = 1033;
        internal int intPrivCountryCodeHdl;

        internal DTGTrendView()
            : base()
        {
        }

        /// <summary>
        /// Needs objDTGTrend to have been set through SetControlRef first, because its dialog is
        /// read before anything else.
        /// </summary>
        internal DRAVEVIO.DTM500.Library.GeneralCodes RegisterControlItem(DRAVEVIO.DTM500.Library.IAppletItemManager clsAppletItemManager)
        {
            // Set before fncRegisterView because SetAppletItemManagRef reads this field, not its
            // own argument.
            objAppletItemManager = clsAppletItemManager;

            if (objDTGTrend.objDlg != null)
            {
                objDTGTrend.objDlg.AppletItemMngRef = this.objAppletItemManager;
            }

            try
            {
                // Null and disposed-object exceptions are traced with their stack and then
                // rethrown to the caller.
                return objAppletItemManager.fncRegisterView(this);
            }
            catch (NullReferenceException objException)
            {
                DTGTrend.objDebugger.DTGTraceMessage(CLASS_NAME, Severity.SeverityError, objException.Message + objException.StackTrace);
                throw;
            }
            catch (ObjectDisposedException objException)
            {
                DTGTrend.objDebugger.DTGTraceMessage(CLASS_NAME, Severity.SeverityError, objException.Message + objException.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Unregisters the view from the Connect item, passing intConnectHandle and shadow false,
        /// then removes the view itself from the manager.
        /// </summary>
        internal DRAVEVIO.DTM500.Library.GeneralCodes UnRegisterControlItem()
        {
            //First unregister the view from all applet items and then unregister the view from applet item manager
            DRAVEVIO.DTM500.Library.GeneralCodes nResult = (DRAVEVIO.DTM500.Library.GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(intViewHandle, intConnectHandle, false);
            // After this, RegisterTrendObject and UnregisterTrendObject need a new array before
            // they are called again, since both index into it.
            arlObjectItemCollection = null;
            nResult &= objAppletItemManager.fncUnRegisterView(this);
            return nResult;
        }

        /// <summary>
        /// Negative indexes are ignored. An index past the array end throws
        /// IndexOutOfRangeException, which is traced and rethrown.
        /// </summary>
        internal void RegisterTrendObject(int parameterIndex)
        {
            if (parameterIndex < 0)
                return;
            SVDObjects objTrendObject = null;
            GeneralCodes nResult = GeneralCodes.Failed;

            try
            {
                //Do not register the curve again if it is already registered
                if (arlObjectItemCollection[parameterIndex] != null)
                {
                    return;
                }

                // The list is created before the name check, so a curve with an empty
                // ObjectNameValue keeps an empty, non-null entry. Later calls then return early
                // until UnregisterTrendObject clears it.
                arlObjectItemCollection[parameterIndex] = new System.Collections.ArrayList();

                //Start for Plotter value
                if (!string.IsNullOrEmpty(objDTGTrend.objCurveProp[parameterIndex].ObjectNameValue))
                {
                    objTrendObject = new SVDObjects();
                    objTrendObject.ObjItemName = objDTGTrend.objCurveProp[parameterIndex].ObjectNameValue;
                    // Parsed with the control's culture. Non-numeric or out-of-range text throws
                    // FormatException or OverflowException, which are not caught here and leave
                    // this index holding an empty list.
                    objTrendObject.CycleTime = short.Parse(objDTGTrend.objCurveProp[parameterIndex].CycleTimeValue, objDTGTrend.objCurrentCultureInfo);
                    // RegisterObjItem relies on the view handle and manager that SVDObjects only
                    // receives through its SetAppletItemManagRef. It is therefore called only
                    // after this registration reports OK.
                    nResult = objAppletItemManager.fncRegisterView(objTrendObject);
                    if (nResult == GeneralCodes.OK)
                    {
                        // The control reference, item type and curve index have to be set before
                        // RegisterObjItem, whose literal-value path uses the control's culture and
                        // switches on the type to call the setter for this curve.
                        objTrendObject.ControlPropertyRef = this.objDTGTrend;
                        objTrendObject.ObjectItem_Typ = PlotterObjectType.ObjectNameValue;
                        objTrendObject.ObjectItem_nr = (short)parameterIndex;
                        // RegisterObjItem sets OK after its data dictionary lookups, so Failed
                        // reaches this line only through its caught InvalidCastException or
                        // ArgumentException paths. The object is added to the list either way, so
                        // UnregisterTrendObject still destroys it.
                        if (objTrendObject.RegisterObjItem(objDTGTrend.objCurveProp[parameterIndex].Shadow, objTrendObject.CycleTime) == GeneralCodes.Failed)
                        {
                            objDTGTrend.objCurveProp[parameterIndex].ObjectNameValue = "";
                        }
                        arlObjectItemCollection[parameterIndex].Add(objTrendObject);
                    }
                    //End for Plotter value.........................

                    //Start for Plotter Status
                    objTrendObject = new SVDObjects();
                    // Status, unit, min and max are registered whenever the value name is
                    // non-empty, even if their own names are empty; RegisterObjItem then handles a
                    // failed registration by treating the name as a literal.
                    objTrendObject.ObjItemName = objDTGTrend.objCurveProp[parameterIndex].ObjectNameStatus;
                    // This CycleTime value isn't what reaches the manager: RegisterObjItem below
                    // is given the curve's CycleTimeValue and shadow flag instead.
                    objTrendObject.CycleTime = 1;
                    nResult = objAppletItemManager.fncRegisterView(objTrendObject);
                    objTrendObject.ControlPropertyRef = this.objDTGTrend;
                    if (nResult == GeneralCodes.OK)
                    {
                        objTrendObject.ObjectItem_Typ = PlotterObjectType.ObjectNameStatus;
                        objTrendObject.ObjectItem_nr = (short)parameterIndex;
                        // Convert.ToInt16 throws FormatException on non-numeric text. The result
                        // of RegisterObjItem is ignored here, so the status object is added
                        // whatever it returns.
                        objTrendObject.RegisterObjItem(objDTGTrend.objCurveProp[parameterIndex].Shadow, Convert.ToInt16(objDTGTrend.objCurveProp[parameterIndex].CycleTimeValue, objDTGTrend.objCurrentCultureInfo));
                        arlObjectItemCollection[parameterIndex].Add(objTrendObject);
                    }
                    //End for plotter status.....................


                    //Start for plotter unit
                    objTrendObject = new SVDObjects();
                    objTrendObject.ObjItemName = objDTGTrend.objCurveProp[parameterIndex].ObjectNameUnit;
                    objTrendObject.CycleTime = 0;
                    nResult = objAppletItemManager.fncRegisterView(objTrendObject);
                    objTrendObject.ControlPropertyRef = this.objDTGTrend;
                    if (nResult == GeneralCodes.OK)
                    {
                        objTrendObject.ObjectItem_Typ = PlotterObjectType.ObjectNameUnit;
                        objTrendObject.ObjectItem_nr = (short)parameterIndex;
                        objTrendObject.RegisterObjItem(objDTGTrend.objCurveProp[parameterIndex].Shadow, Convert.ToInt16(objDTGTrend.objCurveProp[parameterIndex].CycleTimeValue, objDTGTrend.objCurrentCultureInfo));
                        arlObjectItemCollection[parameterIndex].Add(objTrendObject);
                    }
                    //End for plotter unit.....................


                    //Start  - Set Minimum Value
                    objTrendObject = new SVDObjects();
                    // Min and max are registered with shadow false and cycle 0 below, which sends
                    // RegisterObjItem down its no-cycle registration branch.
                    objTrendObject.ObjItemName = objDTGTrend.objCurveProp[parameterIndex].ObjectNameMin;
                    objTrendObject.CycleTime = 0;
                    nResult = objAppletItemManager.fncRegisterView(objTrendObject);
                    if (nResult == GeneralCodes.OK)
                    {
                        objTrendObject.ControlPropertyRef = this.objDTGTrend;
                        objTrendObject.ObjectItem_Typ = PlotterObjectType.ObjectNameMin;
                        objTrendObject.ObjectItem_nr = (short)parameterIndex;
                        objTrendObject.RegisterObjItem(false, 0);
                        arlObjectItemCollection[parameterIndex].Add(objTrendObject);
                    }
                    //End - Set Minimum Value..........


                    //Start  - Set Maximum Value
                    objTrendObject = new SVDObjects();
                    objTrendObject.ObjItemName = objDTGTrend.objCurveProp[parameterIndex].ObjectNameMax;
                    objTrendObject.CycleTime = 0;
                    nResult = objAppletItemManager.fncRegisterView(objTrendObject);
                    if (nResult == GeneralCodes.OK)
                    {
                        objTrendObject.ControlPropertyRef = this.objDTGTrend;
                        objTrendObject.ObjectItem_Typ = PlotterObjectType.ObjectNameMax;
                        objTrendObject.ObjectItem_nr = (short)parameterIndex;
                        objTrendObject.RegisterObjItem(false, 0);
                        arlObjectItemCollection[parameterIndex].Add(objTrendObject);
                    }
                    //End - Set Maximum Value.........    
                }
            }
            catch (NullReferenceException objException)
            {
                // Both handlers trace and rethrow. Objects added to this curve's list before the
                // exception stay in it.
                DTGTrend.objDebugger.DTGTraceMessage(CLASS_NAME, Severity.SeverityError, objException.Message + objException.StackTrace);
                throw;
            }
            catch (IndexOutOfRangeException objException)
            {
                DTGTrend.objDebugger.DTGTraceMessage(CLASS_NAME, Severity.SeverityError, objException.Message + objException.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Destroys the curve's SVDObjects from the last element to the first, then nulls the entry
        /// so RegisterTrendObject can build the curve again. A null arlObjectItemCollection throws
        /// NullReferenceException here.
        /// </summary>
        internal void UnregisterTrendObject(int parameterIndex)
        {
            if (parameterIndex < 0)
                return;
            int i = 0;
            SVDObjects objX;
            if (arlObjectItemCollection[parameterIndex] != null)
            {
                ArrayList objTMPCol = arlObjectItemCollection[parameterIndex];
                while (objTMPCol.Count > 0)
                {
                    // Removing from the end means no elements shift. Each pass destroys one
                    // SVDObjects and shortens the list by one until it is empty.
                    i = objTMPCol.Count - 1;
                    objX = (SVDObjects)objTMPCol[i];
                    objX.Destroy();
                    arlObjectItemCollection[parameterIndex].RemoveAt(i);
                }
                arlObjectItemCollection[parameterIndex] = null;
            }
        }

        /// <summary>
        /// The three setters push control values into the private items registered in
        /// SetAppletItemManagRef. NotifyChanged reads the same items back when they change.
        /// </summary>
        internal void SetlogInstanceInfo()
        {
            objAppletItemManager.fncPutStringValue(intLogInstanceHandle, objDTGTrend.strLogInstanceInfo);
        }

        internal void SetSavePath()
        {
            objAppletItemManager.fncPutStringValue(intLogPathHandle, objDTGTrend.SavePath);
        }

        /// <summary>
        /// bool.ToString writes "True" or "False", and the autosave branch of NotifyChanged reads
        /// either back with bool.TryParse.
        /// </summary>
        internal void SetAutoSave()
        {
            objAppletItemManager.fncPutStringValue(intAutoSaveHandle, objDTGTrend.EnableAutoSave.ToString());
        }

        /// <summary>
        /// RegisterFilter must run first. Before that, intFilterHandle is 0 and doesn't refer to
        /// the filter item.
        /// </summary>
        internal string GetFilter()
        {
            string strFilter = null;
            objAppletItemManager.fncGetAsString(intFilterHandle, ref strFilter, false);
            return strFilter;
        }

        internal void RegisterFilter()
        {
            objAppletItemManager.fncRegisterViewAtAppletItem(objDTGTrend.strFilterObject, false, intViewHandle, ref intFilterHandle, 0, 0);
        }

        /// <summary>
        /// CustomTime records whether the time-stamp item registered, using the control's shadow
        /// flag and cycle time. Changes to it then reach the time-stamp branch of NotifyChanged.
        /// </summary>
        internal void RegisterCustomTimeObject()
        {
            GeneralCodes nResult = objAppletItemManager.fncRegisterViewAtAppletItem(objDTGTrend.strObjectTime, objDTGTrend.blnShadow, intViewHandle, ref intTimeStampHandle, 0, objDTGTrend.shCycleTime);

            if (nResult == GeneralCodes.OK)
            {
                objDTGTrend.CustomTime = true;
            }
            else
            {
                objDTGTrend.CustomTime = false;
            }
        }

        /// <summary>
        /// Unregisters with the same shadow flag used to register. The result is discarded, and
        /// neither intTimeStampHandle nor CustomTime is reset.
        /// </summary>
        internal void UnregisterCustimeTimeObject()
        {
            GeneralCodes nResult = (GeneralCodes)objAppletItemManager.fncUnRegisterViewAtAppletItem(intViewHandle, intTimeStampHandle, objDTGTrend.blnShadow);
        }


        /// <summary>
        /// A function to register the trend view with the Country code string
        /// if the country code string not available use the default country code 
        /// 1033 US English go on
        /// </summary>                
        private GeneralCodes RegisterForCultureInfo()
        {
            GeneralCodes nResult = GeneralCodes.Failed;

            // The culture changes only when both the handle lookup and the value read return OK.
            // Otherwise objCurrentCultureInfo keeps whatever value it already had, and the failing
            // code is returned.
            nResult = objAppletItemManager.GetItemHandle("&&private&&CountryCode", out intPrivCountryCodeHdl);
            if (nResult == GeneralCodes.OK)
            {
                nResult = objAppletItemManager.GetUIntValue(intPrivCountryCodeHdl, ref intCountryCode);
                if (nResult == GeneralCodes.OK)
                {
                    // An LCID the runtime does not know makes the CultureInfo constructor throw.
                    // No handler in this class catches that exception type.
                    objDTGTrend.objCurrentCultureInfo = new CultureInfo(intCountryCode);
                    // Changing the current thread's culture also affects every later
                    // culture-default parse and format on that thread, not just the trend control.
                    Thread.CurrentThread.CurrentCulture = objDTGTrend.objCurrentCultureInfo;
                }
            }

            return nResult;
        }

        //Write the data into the RC Table
        internal void UpdateViewSettings()
        {
            // intTrendDataHdl is registered only when ObjectNameTrend is non-empty. Without it,
            // both calls receive -1.
            objAppletItemManager.fncPutStringValue(intTrendDataHdl, strObjectData);
            objAppletItemManager.fncSaveParameterToDataBase(intTrendDataHdl);
        }

        /// <summary>
        /// Destroy, Hide and Show do nothing and report OK. Teardown goes through
        /// UnRegisterControlItem and UnregisterTrendObject.
        /// </summary>
        ViewResult IView.Destroy()
        {
            return DRAVEVIO.DTM500.Library.ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return DRAVEVIO.DTM500.Library.ViewResult.OK;
        }

        /// <summary>
        /// Routes a change by comparing the handle with each stored private-item handle in turn.
        /// Unmatched handles are ignored, and the method returns OK unless a NullReferenceException
        /// is rethrown.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            try
            {
                string strTimeValue;
                GeneralCodes nResult = GeneralCodes.Failed;

                if (lAppletItemHandle == intViewSettingsHdl)
                {
                    // strObjectData is reloaded only when the read succeeds and default settings
                    // are off. When defaults are on, the previous text is kept.
                    nResult = objAppletItemManager.fncGetBooleanValue(intViewSettingsHdl, ref blnDefaultSettings);
                    if (nResult == GeneralCodes.OK && blnDefaultSettings == false)
                    {
                        nResult = objAppletItemManager.fncGetAsString(intTrendDataHdl, ref strObjectData, false);
                    }
                }
                else if (lAppletItemHandle == intLogInstanceHandle)
                {
                    // The log instance, log path and autosave branches each start from an empty
                    // string and strip every '\0' before passing the text on.
                    strTimeValue = "";
                    objAppletItemManager.fncGetStringValue(intLogInstanceHandle, ref strTimeValue);
                    strTimeValue = strTimeValue.Replace("\0", ""); //Remove nulls that were being returned here
                    objDTGTrend.strLogInstanceInfo = strTimeValue;
                }
                else if (lAppletItemHandle == intLogPathHandle)
                {
                    strTimeValue = "";
                    objAppletItemManager.fncGetStringValue(intLogPathHandle, ref strTimeValue);
                    strTimeValue = strTimeValue.Replace("\0", ""); //Remove nulls that were being returned here
                    objDTGTrend.SavePath = strTimeValue;
                }
                else if (lAppletItemHandle == intAutoSaveHandle)
                {
                    strTimeValue = "";
                    objAppletItemManager.fncGetStringValue(intAutoSaveHandle, ref strTimeValue);
                    strTimeValue = strTimeValue.Replace("\0", ""); //Remove nulls that were being returned here
                    bool blnAutoSave;
                    // Text that is neither "true" nor "false" (case is ignored) leaves
                    // EnableAutoSave unchanged.
                    if (bool.TryParse(strTimeValue, out blnAutoSave))
                    {
                        objDTGTrend.EnableAutoSave = blnAutoSave;
                    }
                }
                else if (lAppletItemHandle == intTimeStampHandle)
                {
                    // Get the date information in the customised format DD/MM/YY HH:MM:SSmmm
                    strTimeValue = string.Empty;
                    // The expected text is two-digit day, month and year, then hours, minutes and
                    // seconds, with the three millisecond digits directly after the seconds and no
                    // separator.
                    objAppletItemManager.fncGetStringValue(intTimeStampHandle, ref strTimeValue);

                    try
                    {
                        if (!string.IsNullOrEmpty(strTimeValue))
                        {
                            string format = "dd/MM/yy HH:mm:ssfff";

                            // Trim removes '\0' only at the ends. A value made only of nulls
                            // becomes empty here, and ParseExact then throws FormatException.
                            strTimeValue = strTimeValue.Trim(new char[] { '\0' });//Handling Nulls if any
                            // The parsed DateTime is discarded; the call only validates the text.
                            // A mismatch throws FormatException, which sets blnWrongdateFormat and
                            // skips both scaling and plotting.
                            DateTime.ParseExact(strTimeValue, format, objDTGTrend.objCurrentCultureInfo);

                            objDTGTrend.blnWrongdateFormat = false;

                            // The first valid stamp sets the initial x-axis scale and is stored on
                            // the control. Every valid stamp, this first one included, is then
                            // plotted.
                            if (blnFirstNotify && !string.IsNullOrEmpty(strTimeValue))
                            {
                                objDTGTrend.SetInitialScalingforXaxis(strTimeValue);
                                objDTGTrend.strTimeValue = strTimeValue;
                                blnFirstNotify = false;
                            }
                            objDTGTrend.PlotValuesForCustomTime(strTimeValue);
                        }
                    }
                    catch (FormatException objException)
                    {
                        // Only format errors are caught here. The flag stays set until a later
                        // stamp parses.
                        objDTGTrend.blnWrongdateFormat = true;
                        DTGTrend.objDebugger.DTGTraceMessage(CLASS_NAME, Severity.SeverityError, objException.Message + objException.StackTrace);
                    }
                }
            }
            catch (NullReferenceException objException)
            {
                DTGTrend.objDebugger.DTGTraceMessage(CLASS_NAME, Severity.SeverityError, objException.Message + objException.StackTrace);
                throw;
            }

            return DRAVEVIO.DTM500.Library.ViewResult.OK;
        }

        /// <summary>
        /// Registers through the objAppletItemManager field, not clsAppletItemManager, so
        /// RegisterControlItem must have set that field already.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, DRAVEVIO.DTM500.Library.IAppletItemManager clsAppletItemManager)
        {
            GeneralCodes nResult = GeneralCodes.Failed;
            try
            {
                if (!string.IsNullOrEmpty(objDTGTrend.ObjectNameTrend))
                {
                    // Both registrations use lViewHandle directly, because intViewHandle is
                    // assigned only after them. Their results are overwritten before they are
                    // checked.
                    nResult = objAppletItemManager.fncRegisterViewAtAppletItem(objDTGTrend.ObjectNameTrend, false, lViewHandle, ref intTrendDataHdl, 0, 0);
                    nResult = objAppletItemManager.fncRegisterViewAtAppletItem("&&private&&UseDefaultSettings", false, lViewHandle, ref intViewSettingsHdl, 0, 0);
                }
                intViewHandle = lViewHandle;


                // The culture result is cast into retCode but then replaced by the Connect check
                // below. A failed culture lookup therefore doesn't affect what this method
                // returns.
                ViewResult retCode = (ViewResult)this.RegisterForCultureInfo();

                nResult = objAppletItemManager.fncRegisterViewAtAppletItem("&&private&&Connect", false, intViewHandle, ref intConnectHandle, 0, 0);
                // The results of the instance-time, log-path and autolog registrations are
                // ignored. Their handles stay 0 if registration does not fill them.
                objAppletItemManager.fncRegisterViewAtAppletItem(PRIVAPPLET_TREND_INSTANCE_TIME, false, intViewHandle, ref intLogInstanceHandle, 0, 0);
                objAppletItemManager.fncRegisterViewAtAppletItem(PRIVAPPLET_TREND_LOG_PATH, false, intViewHandle, ref intLogPathHandle, 0, 0);
                objAppletItemManager.fncRegisterViewAtAppletItem(PRIVAPPLET_TREND_AUTOLOG_ENABLED, false, intViewHandle, ref intAutoSaveHandle, 0, 0);

                // Only the Connect registration decides the return value. For example, if Connect
                // registers but the log path does not, OK is still returned.
                if (nResult == GeneralCodes.OK)
                    retCode = ViewResult.OK;
                else
                    retCode = ViewResult.Failed;

                return retCode;
            }
            catch (NullReferenceException objException)
            {
                DTGTrend.objDebugger.DTGTraceMessage(CLASS_NAME, Severity.SeverityError, objException.Message + objException.StackTrace);
                throw;
            }
        }

        ViewResult IView.Show()
        {
            return DRAVEVIO.DTM500.Library.ViewResult.OK;
        }
    }


    /// <summary>
    /// This class defines methods/properties to register an SVD to AppletItemManager/Collection 
    /// holds the Services for an SVD.
    /// </summary>
    internal sealed class SVDObjects : IView
    {
        /// <summary>
        /// name of the object itself
        /// </summary>
        private const string SVD_OBJECT = "object";
        /// <summary>
        /// name of the enumeration if defined
        /// </summary>
        private const string ENUMERATION = "enumeration";
        private const string COMPONENTNAME = "DTGTrend->SVDObjects";

        /// <summary>
        /// View handle received in SetAppletItemManagRef. Every registration and unregistration of
        /// this object's item uses it.
        /// </summary>
        private int intObjectViewHandle;
        private string strObjItemName;
        /// <summary>
        /// Zero means no item is registered. Destroy checks for zero before unregistering, and
        /// subClearAll resets the handle to zero.
        /// </summary>
        private int intObjectItemHandle;
        private DataTypeId enmObjItemDataTypeID = DataTypeId.Real;
        /// <summary>
        /// Filled from the data dictionary at the end of RegisterObjItem. ISVAL makes NotifyChanged
        /// translate raw values through GetEnumValue.
        /// </summary>
        private FormatId enmObjItemFormatID;
        /// <summary>
        /// Set again on each RegisterObjItem call and used for reads and unregistration, so they
        /// match the flag the item was registered with.
        /// </summary>
        internal bool blnShadow;
        private short sCycleTime;

        private PlotterObjectType enmObjectItemType;
        private short sObjectItem;

        /// <summary>
        /// Guards the one-time re-registration in NotifyChanged. It starts false, is set once that
        /// step runs, and is not reset by subClearAll.
        /// </summary>
        private bool blnRegistered;

        private DTGTrend objDTGTrend;
        private IAppletItemManager objAppletItemManager;
        private DRAVEVIO.DTM500.Library.IDlg objDlg;
        /// <summary>
        /// OS culture from the dialog. It is used only to parse enumeration keys in GetEnumValue,
        /// independently of the control's culture.
        /// </summary>
        private CultureInfo objDefaultCultureInfo;

        /// <summary>
        /// Initialize Class
        /// </summary>
        public SVDObjects()
            : base()
        {
            // subInit sets the default data type, format, shadow flag and item type before the
            // dialog is created for its OS culture.
            subInit();
            objDlg = new Dlg();
            objDefaultCultureInfo = objDlg.GetOSCultureInfo;
        }

        /// <summary>
        /// unregister an object from the applet item manager
        /// </summary>
        public ViewResult Destroy()
        {
            // subClearAll nulls the manager, so a second Destroy call skips both unregistrations
            // and only clears the fields again.
            if (objAppletItemManager != null)
            {
                if (intObjectItemHandle != 0)
                {
                    objAppletItemManager.fncUnRegisterViewAtAppletItem(intObjectViewHandle, intObjectItemHandle, blnShadow);
                }
                objAppletItemManager.fncUnRegisterView(this);
            }
            subClearAll();
            return ViewResult.OK;
        }

        /// <summary>
        /// Registers the named item. If that fails, the name itself is used as a literal value. The
        /// item's data type and format are then looked up by name in the data dictionary.
        /// </summary>
        internal DRAVEVIO.DTM500.Library.GeneralCodes RegisterObjItem(bool bShadow, short iCycleTime)
        {
            DRAVEVIO.DTM500.Library.GeneralCodes nResult = GeneralCodes.Failed;
            int intApplItemScaleHandle = 0;
            string strLocalScale = string.Empty;
            int intApplItemUnitPrecHandle = 0;
            string strUnitPrec = string.Empty;
            string strObjItemValue = string.Empty;
            //Store value for possible use when line is hidden to bring back time stamp.
            blnShadow = bShadow;

            try
            {
                // Both branches pass a cycle time, with any value of zero or less sent as 0. For
                // example, -1 registers with cycle 0.
                if (iCycleTime > 0)
                {
                    nResult = objAppletItemManager.fncRegisterViewAtAppletItem(strObjItemName, bShadow, intObjectViewHandle, ref intObjectItemHandle, 0, iCycleTime);
                }
                else
                {
                    nResult = objAppletItemManager.fncRegisterViewAtAppletItem(strObjItemName, bShadow, intObjectViewHandle, ref intObjectItemHandle, 0, 0);
                }

                if (nResult != GeneralCodes.OK)
                {
                    double result = 0;
                    // See if anyone put a value in our object place holder.  If not, return failed....
                    if (double.TryParse(strObjItemName, System.Globalization.NumberStyles.Any, objDTGTrend.objCurrentCultureInfo.NumberFormat, out result))
                    {
                        strObjItemValue = strObjItemName;
                        nResult = GeneralCodes.OK;
                    }
                    else
                    {
                        strObjItemValue = strObjItemName;
                        // Non-numeric names are still passed as text to the unit, min, max or
                        // status setter. Only the value type reports Failed, and it has no setter
                        // case.
                        if (enmObjectItemType == PlotterObjectType.ObjectNameValue)
                        {
                            nResult = GeneralCodes.Failed;
                        }
                        else
                        {
                            nResult = GeneralCodes.OK;
                        }
                    }

                    switch (enmObjectItemType)
                    {
                        case PlotterObjectType.ObjectNameUnit:
                            objDTGTrend.SetUnit(sObjectItem, strObjItemValue);
                            break;
                        case PlotterObjectType.ObjectNameMax:
                            objDTGTrend.SetDevMaxValue(sObjectItem, strObjItemValue);
                            break;
                        case PlotterObjectType.ObjectNameMin:
                            objDTGTrend.SetDevMinValue(sObjectItem, strObjItemValue);
                            break;
                        case PlotterObjectType.ObjectNameStatus:
                            objDTGTrend.SetDevStatusValue(sObjectItem, strObjItemValue);
                            break;
                        default:
                            break;
                    }
                }
                else if (enmObjItemFormatID == FormatId.ISVAL)
                {
                    GetEnumValue(strObjItemName, ref strObjItemValue);
                    switch (enmObjectItemType)
                    {
                        case PlotterObjectType.ObjectNameUnit:
                            objDTGTrend.SetUnit(sObjectItem, strObjItemValue);
                            break;
                        case PlotterObjectType.ObjectNameMax:
                            objDTGTrend.SetDevMaxValue(sObjectItem, strObjItemValue);
                            break;
                        case PlotterObjectType.ObjectNameMin:
                            objDTGTrend.SetDevMinValue(sObjectItem, strObjItemValue);
                            break;
                        case PlotterObjectType.ObjectNameStatus:
                            objDTGTrend.SetDevStatusValue(sObjectItem, strObjItemValue);
                            break;
                        default:
                            break;
                    }
                }

                // The data type and format are looked up whether or not registration succeeded.
                // The results of these lookups aren't checked.
                IDDManager objDDManager = objAppletItemManager.DDManagInst;
                objDDManager.GetEntryHandleByName("OBJECT", strObjItemName, out intApplItemUnitPrecHandle);

                objDDManager.GetObjectDataTypeInfo(intApplItemUnitPrecHandle, out strUnitPrec, out enmObjItemDataTypeID, out intApplItemScaleHandle, out enmObjItemFormatID, out strLocalScale);

                // Any path that reaches this line returns OK. Earlier codes survive only through
                // the InvalidCastException or ArgumentException handlers, which trace without
                // rethrowing.
                nResult = GeneralCodes.OK;
            }
            catch (NullReferenceException objException)
            {
                DTGTrend.objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.SeverityError, objException.Message + objException.StackTrace);
                throw;
            }
            catch (ArithmeticException objException)
            {
                DTGTrend.objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.SeverityError, objException.Message + objException.StackTrace);
                throw;
            }
            catch (InvalidCastException objException)
            {
                DTGTrend.objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.SeverityError, objException.Message + objException.StackTrace);
            }
            catch (ArgumentException objException)
            {
                DTGTrend.objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.SeverityError, objException.Message + objException.StackTrace);
            }

            return nResult;
        }

        /// <summary>
        /// Sets the starting state for a new object, before the control, manager and handles are
        /// known.
        /// </summary>
        private void subInit()
        {
            enmObjItemDataTypeID = DataTypeId.Real;
            enmObjItemFormatID = FormatId.NONE;
            blnShadow = false;
            enmObjectItemType = PlotterObjectType.ObjectNameValue;
        }

        /// <summary>
        /// Returns the object to an unregistered state. It nulls the manager that Destroy checks,
        /// and sets sCycleTime to -1 and sObjectItem to 1.
        /// </summary>
        private void subClearAll()
        {
            strObjItemName = "";
            intObjectViewHandle = 0;
            intObjectItemHandle = 0;
            enmObjItemDataTypeID = DataTypeId.NONE;
            enmObjItemFormatID = FormatId.NONE;
            blnShadow = false;
            sCycleTime = -1;
            objAppletItemManager = null;
            enmObjectItemType = PlotterObjectType.ObjectNameValue;
            sObjectItem = 1;
        }

        /// <summary>
        /// Chains the data dictionary lookups from the object entry to its format name, then to the
        /// enumeration entry, then to the key-to-text map. Each step runs only if the previous one
        /// returned OK.
        /// </summary>
        private GeneralCodes GetEnumValue(string sName, ref string sEnumValue)
        {
            GeneralCodes nResult = GeneralCodes.Failed;
            string strTmp = string.Empty;
            DataTypeId nDataTypeID = DataTypeId.Real;
            int iTmp = 0;
            FormatId nFormatID = FormatId.ENUM;
            string strFormatName = string.Empty;
            int intHandle = 0;
            int intHandleEnum = 0;
            Dictionary<int, string> dictResult = null;

            try
            {
                IDDManager objDDManager = objAppletItemManager.DDManagInst;

                nResult = objDDManager.GetEntryHandleByName("OBJECT", sName, out intHandle);
                if (nResult == GeneralCodes.OK)
                {
                    nResult = objDDManager.GetObjectDataTypeInfo(intHandle, out strTmp, out nDataTypeID, out iTmp, out nFormatID, out strFormatName);
                }

                if (nResult == GeneralCodes.OK)
                {
                    nResult = objDDManager.GetEntryHandleByName("ENUMERATION", strFormatName, out intHandleEnum);
                }

                if (nResult == GeneralCodes.OK)
                {
                    nResult = objDDManager.GetEnumerationData(intHandleEnum, out sName, out dictResult);
                }

                // The key is parsed with the OS culture. For example, raw "2" with a map entry of
                // 2 to "Open" becomes "Open", and "7" with no entry stays "7". Non-integer text
                // throws FormatException, which isn't caught here.
                int i = int.Parse(sEnumValue, objDefaultCultureInfo);
                // If any lookup failed, dictResult is still null and this call throws
                // NullReferenceException, which is traced and rethrown.
                if (dictResult.ContainsKey(i) == true)
                {
                    sEnumValue = dictResult[i];
                }

                nResult = GeneralCodes.OK;
            }
            catch (NullReferenceException objException)
            {
                DTGTrend.objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.SeverityError, objException.Message + objException.StackTrace);
                throw;
            }
            catch (IndexOutOfRangeException objException)
            {
                DTGTrend.objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.SeverityError, objException.Message + objException.StackTrace);
                throw;
            }

            return nResult;
        }

        /// <summary>
        /// These setters, together with the ObjItemName and CycleTime properties, must all be set
        /// before RegisterObjItem runs. RegisterTrendObject sets them in that order.
        /// </summary>
        internal DTGTrend ControlPropertyRef
        {
            set
            {
                objDTGTrend = value;
            }
        }

        internal string ObjItemName
        {
            set
            {
                strObjItemName = value;
            }
        }

        internal PlotterObjectType ObjectItem_Typ
        {
            set
            {
                enmObjectItemType = value;
            }
        }

        internal short ObjectItem_nr
        {
            set
            {
                sObjectItem = value;
            }
        }

        internal short CycleTime
        {
            get
            {
                return sCycleTime;
            }
            set
            {
                sCycleTime = value;
            }
        }

        /// <summary>
        /// Forwards to the public Destroy, so a destroy made through the interface also unregisters
        /// the item and clears the fields.
        /// </summary>
        ViewResult IView.Destroy()
        {
            return Destroy();
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Bit 16 of the state returns OK at once, before any value is read.
            if ((lStateInfo & 16) > 0) // is appl item manager deleting object?
                return ViewResult.OK;

            // Stays Failed when the handle is not this object's item or a caught cast or argument
            // exception interrupts the update.
            ViewResult nReturn = ViewResult.Failed;
            string strValue = string.Empty;

            try
            {
                if (lAppletItemHandle == intObjectItemHandle)
                {
                    // Reads the value with the same shadow flag the item was registered with, then
                    // translates enumeration keys to text when the format is ISVAL.
                    objAppletItemManager.fncGetAsString(intObjectItemHandle, ref strValue, blnShadow);

                    if (enmObjItemFormatID == FormatId.ISVAL)
                    {
                        GetEnumValue(strObjItemName, ref strValue);
                    }

                    // Values and statuses are always passed on. Unit, min and max are passed only
                    // when the text differs from what the control already holds, using a
                    // culture-sensitive comparison.
                    switch (enmObjectItemType)
                    {
                        case PlotterObjectType.ObjectNameValue:
                            objDTGTrend.SetPlotValue(sObjectItem, strValue);
                            break;
                        case PlotterObjectType.ObjectNameUnit:
                            if (string.Compare(objDTGTrend.GetUnit(sObjectItem), strValue) != 0)
                            {
                                objDTGTrend.SetUnit(sObjectItem, strValue);
                            }
                            break;
                        case PlotterObjectType.ObjectNameMax:
                            if (string.Compare(objDTGTrend.GetDevMaxValue(sObjectItem), strValue) != 0) //we want to see if it has changed...
                            {
                                objDTGTrend.SetDevMaxValue(sObjectItem, strValue);
                            }
                            break;
                        case PlotterObjectType.ObjectNameMin:
                            if (string.Compare(objDTGTrend.GetDevMinValue(sObjectItem), strValue) != 0) //we want to see if it has changed...
                            {
                                objDTGTrend.SetDevMinValue(sObjectItem, strValue);
                            }
                            break;
                        case PlotterObjectType.ObjectNameStatus:
                            objDTGTrend.SetDevStatusValue(sObjectItem, strValue);
                            break;
                    }
                    // if value coming in is invalid, and it hasn't been re-registered previously, see if it is now ok and re-register it..
                    if (blnRegistered == false && ((lStateInfo & 8) != 8) && (enmObjectItemType != PlotterObjectType.ObjectNameValue))
                    {
                        // Runs at most once, for non-value items whose state lacks bit 8. It
                        // registers again with shadow true, but blnShadow is not updated, so
                        // Destroy later unregisters with the earlier flag.
                        if (intObjectItemHandle != 0)
                        {
                            objAppletItemManager.fncUnRegisterViewAtAppletItem(intObjectViewHandle, intObjectItemHandle, blnShadow);
                        }

                        //we have to re - register to get the other values
                        objAppletItemManager.fncRegisterViewAtAppletItem(strObjItemName, true, intObjectViewHandle, ref intObjectItemHandle, 0, 0);
                        blnRegistered = true;
                    }
                    // OK means only that this object's own handle was handled without a caught
                    // exception.
                    nReturn = ViewResult.OK;
                }
            }
            catch (NullReferenceException objException)
            {
                DTGTrend.objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.SeverityError, objException.Message + objException.StackTrace);
                throw;
            }
            catch (InvalidCastException objException)
            {
                //Thrown when value coming fromthe plotter is invalid
                DTGTrend.objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.SeverityError, objException.Message + objException.StackTrace);
            }
            catch (ArgumentException objException)
            {
                //Thrown when value coming fromthe plotter is invalid
                DTGTrend.objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.SeverityError, objException.Message + objException.StackTrace);
            }

            return nReturn;
        }

        /// <summary>
        /// Stores the view handle and manager that RegisterObjItem, NotifyChanged and Destroy use.
        /// Before this runs, RegisterObjItem throws NullReferenceException on the null manager.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, DRAVEVIO.DTM500.Library.IAppletItemManager clsAppletItemManager)
        {
            intObjectViewHandle = lViewHandle;
            objAppletItemManager = clsAppletItemManager;
            return DRAVEVIO.DTM500.Library.ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            return DRAVEVIO.DTM500.Library.ViewResult.OK;
        }
    }
}
