/*
 * Shows a trend of position and setpoint values inside an FDT DTM ActiveX frame, where Start
 * registers cyclic items and Stop unregisters them. Init connects the control to the FDT manager
 * and the always view, SetAppletItemManagRef builds the item collection, and NotifyChanged sends
 * each item change to its handler. The first timeValue notification sets a base time and starts a
 * stopwatch. After that, each PVSV6 notification unpacks the six packed PVSV samples into PVTrend
 * and SVTrend values, stamped 100 ms apart. The FDT lock state and the user level decide whether
 * the buttons can be used, and Destroy releases the registrations, the event handlers and the
 * chart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Microsoft.Win32;
namespace JALTAVAN
{
    /// <summary>
    /// The user control is both the FDT view, driven by the applet item manager through IView, and
    /// the ActiveX control the DTM starts through Init.
    /// </summary>
    public sealed class DiagTrend : UserControl, IView, Jigfdt.Fdt100.IDtmActiveXControl
    {
        #region member
        /// <summary>
        /// The always view is set in Init and again by UpdateDisplay, and supplies the culture used
        /// for every conversion and date string below.
        /// </summary>
        private IAlwaysView objAlwaysView = null;
        /// <summary>
        /// The item collection is null until SetAppletItemManagRef creates it, so
        /// UnRegisterCyclicValues checks it before doing anything.
        /// </summary>
        private DTGSVItems svItems = null;
        private IFDTManagerCallback objFDTManagerRef = null;
        private IAppletItemManager objAppManager = null;
        /// <summary>
        /// Invoke id stored by a successful Init; it is passed to CloseActivex when a
        /// prepare-to-release item turns true.
        /// </summary>
        private string strInvokeID = null;
        /// <summary>
        /// The item handles below are kept from the Register calls so that UnRegisterCyclicValues
        /// can release them; the PVSV and timeValue items are instead looked up by name.
        /// </summary>
        private DTGSVItem svItemBuffState = null;
        private DTGSVItem svItemFillingLevel = null;
        private DTGSVItem svItemTimestamp = null;
        private DTGSVItem svItemSVTrend = null;
        private DTGSVItem svItemPVTrend = null;
        private string strComponentName = "Diagnosis Trend";
        /// <summary>
        /// Mirrors the FDT lock item; while it is true, ApplyUserAccess disables both buttons
        /// whatever the user level.
        /// </summary>
        private bool blnFdtLocked = false;
        /// <summary>
        /// Timestamp of the current sample: it is set to the first sample's time for each batch and
        /// then advanced by 100 ms for every later sample in that batch.
        /// </summary>
        private DateTime dateTimeTrend = new DateTime();
        private string strBuilder = string.Empty;
        /// <summary>
        /// False before the first sample of a batch and true after it, so only samples two to six
        /// add the 100 ms step.
        /// </summary>
        private bool blnUpdtaeTrendVal = false;
        /// <summary>
        /// Seconds are followed straight by milliseconds with no separator, so 09 seconds and 123
        /// ms format as 09123; ParseExact must use this same pattern to read the text back.
        /// </summary>
        private string DATE_FMT_YEAR_MS = "dd/MM/yy HH:mm:ssfff";
        private int intTimestampSinceLastTimeUP = 0;
        /// <summary>
        /// Null until the first timeValue notification and again after Stop; NotifyChanged ignores
        /// PVSV6 while it is null, so no samples are plotted without a base time.
        /// </summary>
        private Stopwatch stpWatchDiagTrend;
        /// <summary>
        /// Base time in milliseconds: the timeValue reading multiplied by 100, to which stopwatch
        /// time is added to estimate the current device time.
        /// </summary>
        private long intTimeValue207 = 0;
        /// <summary>
        /// Holds the last processed batch, one slot per PVSV item, PVSV1 to PVSV6; slot 5 is the
        /// newest sample, which is compared with the next batch.
        /// </summary>
        private float[] fltArrSetpointEmptyBuffer = new float[6];
        private float[] fltArrPositionEmptyBuffer = new float[6];
        /// <summary>
        /// Formatted timestamp of the newest plotted sample, parsed again when the next batch
        /// arrives to measure the gap between batches.
        /// </summary>
        private string strDateTimeEmptyBuffer = string.Empty;
        /// <summary>
        /// True until one batch has been processed, so the gap check is skipped for the very first
        /// batch.
        /// </summary>
        private bool blnFirstTimeBufferEmpty = true;
       
        #endregion

        #region Constructor
        /// <summary>
        /// constrcutor
        /// </summary>
        public DiagTrend()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// This method updates the objects related
        /// to DiagTrend
        /// </summary>
        private void UpdateDiagTrendObjects()
        {
            try
            {
                // Processing continues only when the buffer state item has a value; a null
                // reference anywhere in the chain is logged instead of thrown.
                object objBufferState = this.svItems.GetItemCurrentValue("bufferStateTrend", true);
                Convert.ToInt32(objBufferState, this.objAlwaysView.CurrentFrameCulture);
                if (objBufferState != null)
                {
                    UpdateTrendValues();
                }
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError("DiagNodeProperties", "Exception Occured                                  :" + ex.Message);
                DebugTrace.LogError("DiagNodeProperties", "Stack Trace :" + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method updates the trend curve according to the value of
        /// buffer state and buffer filling level
        /// </summary>
        private void UpdateTrendValues()
        {
            try
            {
                string strTimestamp = string.Empty;
                string strTrendDateTime = string.Empty;
                // Sample time of the batch is derived from the device timestamp. For example, a
                // timeValue of 5000 gives a base of 500000 ms, and after 2000 ms of stopwatch time
                // the estimate is 502000. A timestamp of 4990 is 499000 ms, so the batch is 3000
                // ms old and dateTimeTrend becomes now minus 3 s.
                long intTimeStampDiagTrendValue = Convert.ToInt64(this.svItems.GetItemCurrentValue("timeStampValueTrend", true), this.objAlwaysView.CurrentFrameCulture);
                long intTimeStampDiagTrendValueMilliSec = intTimeStampDiagTrendValue * 100;
                long longElapsedMilliSec = this.stpWatchDiagTrend.ElapsedMilliseconds;
                long intElapsedTimeMilliSec = (intTimeValue207) + (longElapsedMilliSec);
                long intTrendTimeMilliSec = intElapsedTimeMilliSec - intTimeStampDiagTrendValueMilliSec;
                DateTime currentDateTime = DateTime.Now;
                ////change default time string to custom format                
                string strNowTime = currentDateTime.ToString(DATE_FMT_YEAR_MS);
                dateTimeTrend = currentDateTime.AddMilliseconds(-1 * intTrendTimeMilliSec);                
                // Resetting the flag makes the first sample of this batch take dateTimeTrend
                // unchanged.
                blnUpdtaeTrendVal = false;
                object objBufferStateCheckValue = this.svItems.GetItemCurrentValue("bufferStateTrend", true);
                int intBufferStateCheckValue = Convert.ToInt32(objBufferStateCheckValue, this.objAlwaysView.CurrentFrameCulture);
                // When the buffer state equals the do-nothing constant, no samples are read and
                // only the empty flag is set.
                if (intBufferStateCheckValue != DiagConstants.DIAG_BUFFER_STATE_17_DO_NOTHING)
                {
                    // From the second batch on, the previous batch's newest sample may be redrawn
                    // just before the new batch, so the curve holds that value across a gap
                    // instead of sloping to the new one.
                    if (!blnFirstTimeBufferEmpty)
                    {
                        string strpvsvKey = "PVSV" + 1;
                        int intValue = Convert.ToInt32(this.svItems.GetItemCurrentValue(strpvsvKey, true), this.objAlwaysView.CurrentFrameCulture);
                        bytArrVal = BitConverter.GetBytes(intValue);
                        // Each PVSV integer packs two 12-bit values, each shifted into the top of
                        // a 16-bit word and read as signed 8.8 fixed point. Worked on a
                        // little-endian machine, the value 0x00283640 has bytes 0x40, 0x36 and
                        // 0x28. Position is 0x6000 | 0x400 = 0x6400, which is 25600 / 256 = 100.0.
                        // Setpoint is 0x2800 | 0x30 = 0x2830, which is 10288 / 256 = 40.1875.
                        ushort usPosition = (ushort)(((bytArrVal[1] << 12) & 0xF000) | (bytArrVal[0] << 4));
                        ushort usSetpoint = (ushort)((bytArrVal[2] << 8) | (bytArrVal[1] & 0xF0));
                        // The cast to short makes a set top bit negative; for example 0xF000 gives
                        // -4096 / 256 = -16.
                        float fltPosition = (short)usPosition / 256f;
                        float fltSetPoint = (short)usSetpoint / 256f;
                        if (!string.IsNullOrEmpty(this.strDateTimeEmptyBuffer))
                        {
                            // Parsing uses the same format and culture as the ToString calls that
                            // wrote the stored text, so the two round-trip.
                            DateTime dt = DateTime.ParseExact(this.strDateTimeEmptyBuffer, this.DATE_FMT_YEAR_MS, this.objAlwaysView.CurrentFrameCulture);
                            // Example: the previous batch ended at 00.500 s and the new batch
                            // starts at 01.000 s. maxDateTime is then 00.900 s and the gap is 400
                            // ms, which is over 100, so the old values are repeated at 00.900 s if
                            // the new first sample differs from them.
                            DateTime maxDateTime = this.dateTimeTrend.AddMilliseconds(-1 * 100);
                            if ((maxDateTime - dt).TotalMilliseconds > 100)
                            {
                                // If the new first sample equals the old newest sample, the line
                                // already stays flat, so no extra point is written.
                                if (fltSetPoint != this.fltArrSetpointEmptyBuffer[5] || fltPosition != this.fltArrPositionEmptyBuffer[5])
                                {
                                    strTrendDateTime = maxDateTime.ToString(this.DATE_FMT_YEAR_MS, this.objAlwaysView.CurrentFrameCulture);
                                    svItems.PutItemValue("SVTrend", this.fltArrSetpointEmptyBuffer[5]);
                                    svItems.PutItemValue("PVTrend", this.fltArrPositionEmptyBuffer[5]);
                                    svItems.PutItemValue("timeStampDiagTrend", strTrendDateTime);
                                }
                                else
                                {
                                    strTrendDateTime = this.dateTimeTrend.ToString(this.DATE_FMT_YEAR_MS, this.objAlwaysView.CurrentFrameCulture);
                                }
                            }
                            else
                            {
                                strTrendDateTime = this.dateTimeTrend.ToString(this.DATE_FMT_YEAR_MS, this.objAlwaysView.CurrentFrameCulture);
                            }
                        }
                    }
                    this.blnBufferStatteEmpty = false;
                    // The six samples are written in order, oldest first, at dateTimeTrend, +100,
                    // +200 and so on up to +500 ms, each as an SVTrend, PVTrend and timestamp item
                    // triple.
                    for (int i = 1; i <= 6; i++)
                    {
                        string strKey = "PVSV" + i;
                        int intVal = Convert.ToInt32(this.svItems.GetItemCurrentValue(strKey, true), this.objAlwaysView.CurrentFrameCulture);
                        bytArrVal = BitConverter.GetBytes(intVal);
                        ushort usTermedPositionValue = (ushort)(((bytArrVal[1] << 12) & 0xF000) | (bytArrVal[0] << 4));
                        ushort usTermedSetpointValue = (ushort)((bytArrVal[2] << 8) | (bytArrVal[1] & 0xF0));
                        float fltPosition = (short)usTermedPositionValue / 256f;
                        float fltSetPoint = (short)usTermedSetpointValue / 256f;
                        this.svItems.PutItemValue("SVTrend", fltSetPoint);
                        this.svItems.PutItemValue("PVTrend", fltPosition);
                        if (!blnUpdtaeTrendVal)
                        {
                            strTrendDateTime = this.dateTimeTrend.ToString(this.DATE_FMT_YEAR_MS, this.objAlwaysView.CurrentFrameCulture);
                            this.svItems.PutItemValue("timeStampDiagTrend", strTrendDateTime);
                        }
                        else
                        {
                            this.dateTimeTrend = this.dateTimeTrend.AddMilliseconds(100);
                            strTrendDateTime = this.dateTimeTrend.ToString(this.DATE_FMT_YEAR_MS, this.objAlwaysView.CurrentFrameCulture);
                            this.svItems.PutItemValue("timeStampDiagTrend", strTrendDateTime);
                        }
                        // After the loop, slot i-1 holds sample i and the stored date string holds
                        // the sixth sample's time; the next batch's gap check relies on both.
                        this.fltArrSetpointEmptyBuffer[i - 1] = fltSetPoint;
                        this.fltArrPositionEmptyBuffer[i - 1] = fltPosition;
                        this.strDateTimeEmptyBuffer = strTrendDateTime;
                        this.blnFirstTimeBufferEmpty = false;
                        this.blnUpdtaeTrendVal = true;
                        // The text is rebuilt for every sample, so after the loop it holds only
                        // the last sample as time, position and setpoint, each followed by a
                        // comma.
                        this.strBuilder = strTrendDateTime;
                        this.strBuilder += ",";
                        this.strBuilder += fltPosition.ToString();
                        this.strBuilder += ",";
                        this.strBuilder += fltSetPoint.ToString();
                        this.strBuilder += ",";
                    }
                }
                else
                {
                    this.blnBufferStatteEmpty = true;
                }
            }
            catch (ArgumentOutOfRangeException ex)
            {
                DebugTrace.LogError("Component name", "DevTest:UpdateTrendValue " + ex.Message);
            }
            catch (IndexOutOfRangeException ex)
            {
                DebugTrace.LogError("Component name", "DevTest:UpdateTrendValue " + ex.Message);
            }
            catch (Exception ex)
            {
                DebugTrace.LogError("Component name", "DevTest:UpdateTrendValue " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the previous batch's newest sample again, stamped with that batch's stored time
        /// string, and advances dateTimeTrend by 100 ms once a batch has been processed; errors are
        /// shown in a message box.
        /// </summary>
        private void UpdateTrendValuesForBufferState17()
        {
            try
            {
                this.svItems.PutItemValue("SVTrend", this.fltArrSetpointEmptyBuffer[5]);
                this.svItems.PutItemValue("PVTrend", this.fltArrPositionEmptyBuffer[5]);
                if (!blnUpdtaeTrendVal)
                {
                    string strTrendDateTime = this.dateTimeTrend.ToString(this.DATE_FMT_YEAR_MS, this.objAlwaysView.CurrentFrameCulture);
                    this.svItems.PutItemValue("timeStampDiagTrend", this.strDateTimeEmptyBuffer);
                }
                else
                {
                    this.dateTimeTrend = this.dateTimeTrend.AddMilliseconds(100);
                    string strTrendDateTime = this.dateTimeTrend.ToString(this.DATE_FMT_YEAR_MS, this.objAlwaysView.CurrentFrameCulture);
                    this.svItems.PutItemValue("timeStampDiagTrend", this.strDateTimeEmptyBuffer);
                }
            }
            catch (ArgumentOutOfRangeException ex)
            {
                MessageBox.Show(ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region IView member
        /// <summary>
        /// This is an interface method to update the display.
        /// </summary>
        /// <param name="objAlwaysView"></param>
        internal void UpdateDisplay(IAlwaysView objAlwaysView)
        {
            // The view is stored before the texts are loaded, so a culture change can call this
            // again with the same view to relabel the buttons.
            this.objAlwaysView = objAlwaysView;
            this.btnStart.Text = objAlwaysView.LoadResString("DTM_START");
            this.btnStop.Text = objAlwaysView.LoadResString("DTM_STOP");
        }

        /// <summary>
        /// This method is invoked on click event of the Start button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Start and Stop toggle each other here; ApplyUserAccess can later enable or disable
            // both together.
            btnStart.Enabled = false;
            btnStop.Enabled = true;
            objAlwaysView.RegisterUnRgisterCMD48(false);
            // The cyclic input items are registered first; the three output items that
            // UpdateTrendValues writes are registered after them.
            RegisterCyclicValues();
            this.svItemPVTrend = this.svItems.Register(DataTypeId.DATAID_REALNUMBER,"PVTrend", false, 38,(short)0, DTGSVItemType.TZIDC_PROPERTY);
            if (svItemPVTrend == null)
            {
                DebugTrace.LogError(strComponentName, "Failed to Register");
            }

            this.svItemSVTrend = this.svItems.Register(DataTypeId.DATAID_REALNUMBER,"SVTrend", false, 38,(short)0, DTGSVItemType.TZIDC_PROPERTY);
            if (svItemSVTrend == null)
            {
                DebugTrace.LogError(strComponentName, "Failed to Register");
            }
            if (this.svItems.Register(DataTypeId.DATAID_STRING, "timeStampDiagTrend", false, DTGSVItemType.TZIDC_PROPERTY) == null)
            {
                DebugTrace.LogError(strComponentName, "Failed to Register");
            }
            // Subscribers are told of the start with an argument of 200; Stop raises the same
            // event with 10.
            if (eventRegisterDiagObjects != null)
            {
                eventRegisterDiagObjects(this, new DiagTrendCycleTimeArgs(200));
            }
        }
        #endregion

        #region IView Methods
        /// <summary>
        /// view Destroy Method
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Destroy()
        {
            // The release work is shared with whatever else calls ReleaseResources; Destroy always
            // reports success.
            ReleaseResources();
            return ViewResult.STATUS_ok;
        }

        /// <summary>
        /// Hiding the view
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Hide()
        {
            return ViewResult.STATUS_ok;
        }

        /// <summary>
        /// NotifyChanged Method, used to get updtaed values of registered items
        /// </summary>
        /// <param name="lAppletItemHandle"></param>
        /// <param name="bShadowValue"></param>
        /// <param name="lStateInfo"></param>
        /// <param name="lUserlong"></param>
        /// <returns></returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            try
            {
                // A handle that is not in the collection returns RETURN_false; every other path
                // returns RETURN_ok, including exceptions swallowed by the catch below.
                DTGSVItem svItem = this.svItems.GetItemByHandle(lAppletItemHandle);
                if (svItem == null)
                {
                    return ViewResult.RETURN_false;
                }
                object objItemValue = this.svItems.GetItemCurrentValue(svItem);
                if ((lStateInfo & 8) < 0)
                {
                    return ViewResult.RETURN_ok;
                }
                switch (svItem.ItemName)
                {
                    // Both prepare-to-release items share one handler: when either becomes true,
                    // the ActiveX control started by Init is closed.
                    case "&&private&&PreparetoRelease":
                    case "&&private&&PreparetoReleaseComm":
                        bool blnPrepareToCloseSV = Convert.ToBoolean(objItemValue, this.objAlwaysView.CurrentFrameCulture);
                        if (blnPrepareToCloseSV == true)
                        {
                            this.svItems.CloseActivex(strInvokeID);
                        }
                        break;

                    case "&&private_Fdt&&Locked":
                        // The flag is stored on the notifying thread, but button access is applied
                        // on the UI thread, marshalled with BeginInvoke when required.
                        this.blnFdtLocked = Convert.ToBoolean(objItemValue, this.objAlwaysView.CurrentFrameCulture);
                        if (this.InvokeRequired == false)
                        {
                            FDTLockCondition();
                        }
                        else
                        {
                            this.BeginInvoke(new MethodInvoker(FDTLockCondition));
                        }
                        break;
                    case "timeValue":
                        {
                            // A state with bit 8 set is skipped, so the base time is taken from a
                            // notification without that bit.
                            if ((lStateInfo & 8) >0)
                            {
                                break;
                            }
                            this.intTimeValue207 = Convert.ToInt64(this.svItems.GetItemCurrentValue("timeValue", true), this.objAlwaysView.CurrentFrameCulture);
                            // Unregistering right after the first good reading makes the base time
                            // and stopwatch start only once per Start; a later Start registers
                            // timeValue again and rebases.
                            this.svItems.UnRegister(this.svItems.GetItemByName("timeValue"));
                            this.intTimeValue207 = this.intTimeValue207 * 100;
                            this.stpWatchDiagTrend = new Stopwatch();
                            this.stpWatchDiagTrend.Start();
                        }
                        break;
                    // PVSV6 is registered after PVSV1 to PVSV5, and its notification triggers
                    // reading all six.
                    case "PVSV6":
                        {
                            if (this.stpWatchDiagTrend != null)
                            {
                                UpdateDiagTrendObjects();                                
                            }
                            break;                            
                        }
                }
                return ViewResult.RETURN_ok;
            }
            catch (Exception)
            {
            }
            return ViewResult.RETURN_ok;
        }

        /// <summary>
        /// FDTLockCondition method , used to lock buttons
        /// </summary>
        private void FDTLockCondition()
        {
            this.ApplyUserAccess();
        }

        /// <summary>
        /// SetAppletItemManagRef Method sets the reference of FDT manager
        /// </summary>
        /// <param name="lViewHandle"></param>
        /// <param name="clsAppletItemManager"></param>
        /// <returns></returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // Builds the item collection that every other method uses, registers the FDT items and
            // the two prepare-to-release items handled in NotifyChanged, and leaves the chart
            // disabled until Start.
            this.objAppManager = clsAppletItemManager;
            svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
            if (this.svItems.RegisterFDTItems() == false)
            {
                DebugTrace.LogError(strComponentName, "Failed to Register the FDT items");
            }
            if (this.svItems.Register(DataTypeId.ULong, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.Official) == null)
            {
                DebugTrace.LogError(strComponentName, "Failed to Register &&private&&PreparetoReleaseComm");
            }
            if (this.svItems.Register(DataTypeId.ULong, "&&private&&PreparetoRelease", false, DTGSVItemType.Official) == null)
            {
                DebugTrace.LogError(strComponentName, "Failed to Register &&private&&PreparetoRelease");
            }
            btnStart.Enabled = true;
            btnStop.Enabled = false;
            dtgTrend1.EnableChartControl(false);
            return ViewResult.STATUS_ok;
        }

        /// <summary>
        /// Showing  the view
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Show()
        {
            return ViewResult.STATUS_ok;
        }
        #endregion

        #region IDtmActiveXControl Methods
        /// <summary>
        /// Init Method
        /// </summary>
        /// <param name="invokeId"></param>
        /// <param name="functionCall"></param>
        /// <param name="dtm"></param>
        /// <returns></returns>
        bool Jigfdt.Fdt100.IDtmActiveXControl.Init(String invokeId, String functionCall, Jigfdt.Fdt100.IDtm dtm)
        {
            try
            {
                // Without a DTM the control returns false and stays as it is; otherwise it is
                // hidden until every step succeeds, so each early return leaves it invisible.
                if (dtm == null)
                {
                    return false;
                }
                this.Visible = false;
                objFDTManagerRef = dtm as IFDTManagerCallback;
                bool blnSVAppRegister = false;
                IDTMStartAlwaysCallback objFDTManagerAlwaysViewRef = (IDTMStartAlwaysCallback)this.objFDTManagerRef.FetchStartAlwaysView();
                objAlwaysView = (IAlwaysView)objFDTManagerAlwaysViewRef;
                objIView = this;
                // The view is passed by reference both here and to fncStartFormbyRef, so either
                // call may replace objIView.
                blnSVAppRegister = objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
                if (blnSVAppRegister == false)
                {
                    DebugTrace.LogError(strComponentName, "Returning since not registered.");
                    return false;
                }
                objAppManager = this.objFDTManagerRef.FetchAppletItemmanager();
                GeneralCodes dwErrorCode = objAppManager.fncStartFormbyRef(ref objIView, "JALTAVAN.Diagnosis");
                if (dwErrorCode != GeneralCodes.c_GENERALCODE_NO_ERROR)
                {
                    return false;
                }
                strInvokeID = invokeId;
                // The helper's statics get the always view and whatever svItems holds at this
                // point; svItems is assigned only in SetAppletItemManagRef.
                TZIDCHelper.objAlwaysView = objAlwaysView;
                TZIDCHelper.objSvItems = svItems;
                ////Register Controls
                if (this.InvokeRequired)
                {
                    // Control registration and button access touch UI objects, so each runs
                    // directly on the UI thread or is queued there with BeginInvoke.
                    this.BeginInvoke(new MethodInvoker(RegisterControls));
                }
                else
                {
                    RegisterControls();
                }
                if (this.InvokeRequired == false)
                {
                    ApplyUserAccess();
                }
                else
                {
                    this.BeginInvoke(new MethodInvoker(ApplyUserAccess));
                }
                this.Visible = true;
                return true;
            }
            catch (NullReferenceException)
            {
                return false;
            }
        }
        #endregion

        #region Life cycle
        /// <summary>
        /// ReleaseResources method
        /// </summary>
        internal void ReleaseResources()
        {
            // Items are unregistered before the handlers are detached and the chart is
            // unregistered and disposed; the null checks let this run after a partial Init.
            UnRegisterCyclicValues();
            if (objAlwaysView != null)
            {
                objAlwaysView.FrameCultureChanged -= objAlwaysView_CultureChanged;
                objAlwaysView.UserLevelUpdate -= objAlwaysView_UserLevelUpdate;
            }
            if (dtgTrend1 != null)
            {
                IRegUnregister clsReg = dtgTrend1;
                clsReg.UnRegister();
                this.dtgTrend1.Dispose();
            }
        }

        /// <summary>
        /// PrepareToRelease Method
        /// </summary>
        /// <returns></returns>
        public bool PrepareToRelease()
        {
            // Release is always allowed; the actual cleanup happens in ReleaseResources through
            // Destroy.
            return true;
        }
        #endregion

        #region Register -UnRegister Cyclic Values

        /// <summary>
        /// Method for registering periodic values.
        /// </summary>
        private void RegisterCyclicValues()
        {
            // The chart is enabled here and disabled in SetAppletItemManagRef, so it only runs
            // between Start and Destroy.
            dtgTrend1.Enabled = true;
            dtgTrend1.EnableChartControl(true);
            // PVSV1 to PVSV5 use the overload without the short argument; PVSV6, timeValue and the
            // buffer items below pass (short)1.
            for (int i = 1; i <= 5; i++)
            {
                string strKey = "PVSV" + i;
                if (this.svItems.Register(DataTypeId.DATAID_INT, strKey, true, 38, DTGSVItemType.TZIDC_PROPERTY) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register");
                }
            }
            {
                string strKey = "PVSV" + 6;
                if (this.svItems.Register(DataTypeId.DATAID_INT, strKey, true, 38, (short)1, DTGSVItemType.TZIDC_PROPERTY) == null)
                {
                    DebugTrace.LogError("Example DTM TZIDC-HART->Diagnosis->History", "Failed to Register private  applet item connect");
                }
            }
            if (this.svItems.Register(DataTypeId.DATAID_INT, "timeValue", true, 38, (short)1, DTGSVItemType.TZIDC_PROPERTY) == null)
            {
                DebugTrace.LogError("Example DTM TZIDC-HART->Diagnosis->History", "Failed to Register private                             applet item connect");
            }
            this.intTimestampSinceLastTimeUP =  Convert.ToInt32(this.svItems.GetItemCurrentValue("timeValue", true), this.objAlwaysView.CurrentFrameCulture);
           
            this.svItemFillingLevel = this.svItems.Register(DataTypeId.DATAID_INT, "bufferFillingLevelTrend", true, 38, (short)1, DTGSVItemType.TZIDC_PROPERTY);
            if (svItemFillingLevel == null)
            {
                DebugTrace.LogError(strComponentName, "Failed to Register");
            }
            ////ReRegister bufferStateTrend
            svItemBuffState = this.svItems.Register(DataTypeId.DATAID_INT, "bufferStateTrend", true, 38, (short)1, DTGSVItemType.TZIDC_PROPERTY);
            if (svItemBuffState == null)
            {
                DebugTrace.LogError(strComponentName, "Failed to Register");
            }
            ////Register Reset Time Since Powered Up Parameter
            svItemTimestamp = this.svItems.Register(DataTypeId.DATAID_INT, "timeStampValueTrend", true, 38, (short)1, DTGSVItemType.TZIDC_PROPERTY);
            if (svItemTimestamp == null)
            {
                DebugTrace.LogError(strComponentName, "Failed to Register");
            }
        }

        /// <summary>
        /// UnRegisterCyclicValues method
        /// </summary>
        private void UnRegisterCyclicValues()
        {
            // Before SetAppletItemManagRef there is nothing to release, so this returns at once.
            if (svItems == null)
            {
                return;
            }
            if (svItemBuffState != null)
            {
                svItems.UnRegister(svItemBuffState);
            }
            if (svItemFillingLevel != null)
            {
                svItems.UnRegister(svItemFillingLevel);
            }
            if (svItemTimestamp != null)
            {
                svItems.UnRegister(svItemTimestamp);
            }
            if (svItemPVTrend != null)
            {
                svItems.UnRegister(svItemPVTrend);
            }
            if (svItemSVTrend != null)
            {
                svItems.UnRegister(svItemSVTrend);
            }
            // timeValue and the PVSV items are found by name, and a null result is skipped;
            // NotifyChanged may already have unregistered timeValue.
            DTGSVItem objSVItem = this.svItems.GetItemByName("timeValue");
            if (objSVItem != null)
            {
                this.svItems.UnRegister(objSVItem);
            }
            DTGSVItem swItem = null;
            for (int intKey = 1; intKey <= 6; intKey++)
            {
                string strKey = "PVSV" + intKey;
                swItem = svItems.GetItemByName(strKey);
                if (swItem != null)
                {
                    svItems.UnRegister(swItem);
                }
            }
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// btnStop_Click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // The buttons are switched before the try block, so they change even if a null
            // reference stops the rest.
            this.btnStart.Enabled = true;
            this.btnStop.Enabled = false;
            try
            {
                UnRegisterCyclicValues();
                this.objAlwaysView.RegisterUnRgisterCMD48(true);

                // Added to stop and reset the stop watch when user click on stop button
                // Resetting all the variable related to time stamp
                if (this.stpWatchDiagTrend != null)
                {
                    // Clearing the stopwatch and base time makes NotifyChanged ignore PVSV6 until
                    // a new Start delivers a fresh timeValue.
                    this.stpWatchDiagTrend.Reset();
                    this.stpWatchDiagTrend.Stop();
                    this.stpWatchDiagTrend = null;
                }
                this.intTimeValue207 = 0;
                if (eventRegisterDiagObjects != null)
                {
                    eventRegisterDiagObjects(this, new DiagTrendCycleTimeArgs(10));
                }
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError("DiagNodeProperties", "Exception Occured                                  :" + ex.Message);
                DebugTrace.LogError("DiagNodeProperties", "Stack Trace :" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Method for applying user access
        /// </summary>
        private void ApplyUserAccess()
        {
            if (objAlwaysView == null)
            {
                return;
            }
            // Both buttons are enabled only when FDT is unlocked and the user level is SUPERVISOR
            // or SERVICE; every other case disables both.
            if (this.blnFdtLocked == false)
            {
                if (objAlwaysView.UserLevel == SV4USER.SUPERVISOR || objAlwaysView.UserLevel == SV4USER.SERVICE)
                {
                    btnStart.Enabled = true;
                    btnStop.Enabled = true;
                    return;
                }
            }
            btnStart.Enabled = false;
            btnStop.Enabled = false;
        }

        /// <summary>
        /// RegisterControls method
        /// </summary>
        private void RegisterControls()
        {
            try
            {
                // The view is registered with the manager before the chart is given the manager
                // and the resource interface of the always view; the culture and user level events
                // are hooked afterwards.
                this.svItems.AppletItemManager.fncRegisterView(this);
                objResource = (IResource)objAlwaysView;
                ((IRegUnregister)dtgTrend1).Register(this.svItems.AppletItemManager, objResource);
                if (this.InvokeRequired == false)
                {
                    RegisterEvent();
                }
                else
                {
                    this.BeginInvoke(new MethodInvoker(RegisterEvent));
                }
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError("Operate->RegisterControls", ex.Message);
                DebugTrace.LogError("Operate->RegisterControls", ex.StackTrace);
            }
        }

        /// <summary>
        /// Event handler for registering event
        /// </summary>
        private void RegisterEvent()
        {
            try
            {
                // These subscriptions are removed in ReleaseResources; each added handler needs a
                // matching removal there.
                this.objAlwaysView.FrameCultureChanged += new EventHandler<FrameCultureArgs>(objAlwaysView_CultureChanged);
                this.objAlwaysView.UserLevelUpdate += new EventHandler<UserLevelArgs>(objAlwaysView_UserLevelUpdate);
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(strComponentName, "Exception in RegisterEvent");
                DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
                DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Event handler for culture changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objAlwaysView_CultureChanged(object sender, FrameCultureArgs e)
        {
            // A culture change reloads the localized Start and Stop texts through the stored
            // always view.
            UpdateDisplay(this.objAlwaysView);
        }

        /// <summary>
        /// Event Handler for user level changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objAlwaysView_UserLevelUpdate(object sender, UserLevelArgs e)
        {
            // A user level change applies button access again, using the current lock flag.
            ApplyUserAccess();
        }
        #endregion

        #region IResource Members
        /// <summary>
        /// IResource object
        /// </summary>
        internal IResource objResource;

        /// <summary>
        /// objView
        /// </summary>
        IView objIView = null;

        /// <summary>
        /// eventRegisterDiagObjects Implementation
        /// </summary>
        public event EventHandler<DiagTrendCycleTimeArgs> eventRegisterDiagObjects = null;

        /// <summary>
        /// reference to byte arry
        /// </summary>
        private byte[] bytArrVal = null;
        /// <summary>
        /// flag to check the buffer state
        /// </summary>
        private bool blnBufferStatteEmpty = false;
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Button btnStart;
        private Button btnStop;
        /// <summary>
        /// The trend chart is disabled until Start, registered in RegisterControls, and
        /// unregistered and disposed in ReleaseResources.
        /// </summary>
        private DTGTrend dtgTrend1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the buttons and chart are child
            // controls, so base.Dispose disposes them with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStart = new Button();
            this.btnStop = new Button();
            this.dtgTrend1 = new DTGTrend();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.Location = new Point(17, 14);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(75, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Location = new Point(103, 14);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(75, 23);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            // 
            // dtgTrend1
            // 
            this.dtgTrend1.AreaColor = Color.FromArgb(216, 228, 248);
            this.dtgTrend1.CaptionId = null;
            this.dtgTrend1.ChartBackColor = Color.FromArgb(216, 228, 248);
            this.dtgTrend1.ConfigFilename = "DRAVEVIO_TZIDC_HART_DiagTrendConfig.xml";
            this.dtgTrend1.DrawGrid = false;
            this.dtgTrend1.EnableAutoSave = false;
            this.dtgTrend1.EnableAutoScroll = true;
            this.dtgTrend1.EnableZoom = false;
            this.dtgTrend1.GridColor = Color.Black;
            this.dtgTrend1.HelpContextId = 0;
            this.dtgTrend1.Location = new Point(17, 65);
            this.dtgTrend1.LogFilename = "";
            this.dtgTrend1.Name = "dtgTrend1";
            this.dtgTrend1.ObjectNameTrend = null;
            this.dtgTrend1.SavePath = null;
            this.dtgTrend1.Size = new Size(645, 430);
            this.dtgTrend1.StatusType = default(enmStatusType);
            this.dtgTrend1.TabIndex = 2;
            this.dtgTrend1.TimeBase = "0";
            this.dtgTrend1.TimeScopeInSeconds = 3600D;
            this.dtgTrend1.ToolTipTextId = null;
            this.dtgTrend1.XAxisIntervals = 5;
            this.dtgTrend1.YAxisIntervals = 5;
            // 
            // DiagTrend
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dtgTrend1);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnStart);
            this.Name = "DiagTrend";
            this.Size = new Size(676, 512);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
