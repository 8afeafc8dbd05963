/*
 * Shows the event history uploaded from a device as rows in a printable list view, and lets the
 * user sort, print and save those rows as CSV. The host calls Init, which registers this view,
 * starts the form, hooks the culture and user-level events and applies the access rules.
 * SetAppletItemManagRef builds the item collection and the sequence manager that every later step
 * reads. Load Data registers 100 code/time buffer items and starts the upload sequence.
 * NotifyChanged forwards item values to that sequence, and its PENDING then DONE states run an
 * adjust step and then UpdateDiagEventHistory, which turns each buffered code into a row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;
using System.IO;
using Jigfdt.Fdt100;

namespace JALTAVAN
{   
   public sealed partial class DiagnosisEventHistory : UserControl, IView, IDtmActiveXControl
    {
        /// <summary>
        /// Image list indexes used for row icons. The values 0, 1 and 2 follow the order of the
        /// three images keyed in the designer's image list: failure, off specification and
        /// maintenance. UpdateDiagEventHistory uses the separate value 100, outside this range, to
        /// mean a row with no icon.
        /// </summary>
        private enum Enum_Event_ImageListIconIndex : int
        {
            Fail = 0,
            OutOfSpecs,
            Maintenance
        }

        /// <summary>
        /// Sorter that InitializeEventHistory assigns to the list view. It stays null until then,
        /// so a header click or an internal sort before that point throws inside the column click
        /// handler, which logs the exception.
        /// </summary>
        private ListViewColumnSorter lstviewsorter;
        /// <summary>
        /// Used as the log source tag in the messages about sequence start, adjust and
        /// registration.
        /// </summary>
        private string strComponentName = "Diagnosis Event History";
        private string DATE_FMT_YEAR_MS = "dd/MM/yy HH:mm:ssffff";

        /// <summary>
        /// Host callback obtained by casting the Init argument. Init uses it to fetch the
        /// always-view, register this view and fetch the applet item manager.
        /// </summary>
        private IFDTManagerCallback objFDTManagerRef = null;
        /// <summary>
        /// Holds this control typed as IView so that it can be passed by ref to the two host
        /// registration calls in Init.
        /// </summary>
        private IView objIView = null;
        private IAppletItemManager objAppManager = null;
        /// <summary>
        /// Item collection created in SetAppletItemManagRef. NotifyChanged, btnLoadData_Click,
        /// UpdateDiagEventHistory, btnSave_Click and RegisterControls all go through it, and
        /// Destroy disposes it and sets it to null.
        /// </summary>
        private DTGSVItems dtgItems = null;

        /// <summary>
        /// Frame services used for resource strings and images, the current culture, the user level
        /// and starting sequences. Init and InitializeEventHistory set it, Destroy clears it, and
        /// ApplyUserAccess does nothing while it is null.
        /// </summary>
        private IAlwaysView objAlwaysView;
        /// <summary>
        /// Created over dtgItems at the end of SetAppletItemManagRef. NotifyChanged forwards values
        /// to sequences only while this is non-null, and btnLoadData_Click registers the upload
        /// sequence through it.
        /// </summary>
        private DTGSequenceManager objSequenceManager;
        /// <summary>
        /// Set just before Adjust is called and cleared afterwards. While it is set, a DONE state
        /// does not start a second adjust, because the state handler requires it to be false.
        /// </summary>
        private bool blnDoAdjustEventHistUpload = false;
        /// <summary>
        /// Set when the upload sequence reports PENDING. A later DONE runs the adjust and the list
        /// rebuild only if this flag was set first, and the flag is cleared once that DONE has been
        /// handled.
        /// </summary>
        private bool blnReadActiveEventHistUpload = false;
        /// <summary>
        /// Sequence that NotifyChanged last looked up for an application-value item. The state
        /// handler calls Adjust and DOAction on this field rather than on the event sender, so
        /// those calls reach whichever sequence the most recent notification selected.
        /// </summary>
        private DTGSequence seqCurrent = null;

        /// <summary>
        /// Row text fields shared between UpdateDiagEventHistory and the condition helper methods.
        /// The loop clears all four for each buffer slot, the switch and the helpers fill them, and
        /// the row is then built from their values.
        /// </summary>
        private string strEvent;
        private string strCondition;
        private string strPossibleCause;
        private string strSuggestedAction;

        /// <summary>
        /// Time part added after the culture's short date pattern for the timestamp column. It
        /// shows 24-hour time and then milliseconds after a space, for example 14:05:09 123.
        /// </summary>
        private string strtimeFormat = "HH:mm:ss fff";

        /// <summary>
        /// Reused for each row to hold the event time worked back from the device counts, before it
        /// is formatted into the first column.
        /// </summary>
        private DateTime dateTimeEventHist = new DateTime();

        /// <summary>
        /// FDT lock state taken from the private Locked item in NotifyChanged. While it is true,
        /// ApplyUserAccess disables Print and Save whatever the user level is.
        /// </summary>
        private bool blnFdtLocked = false;

        /// <summary>
        /// Builds only the designer controls, where Print, Save and Delete start disabled. Data and
        /// frame services arrive later through Init and the IView calls.
        /// </summary>
        public DiagnosisEventHistory()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// It helps to update the Diagnosis candition display when the
        /// change in language is happened.
        /// </summary>
        /// <param name="objAlwaysView"></param>
        internal void UpdateDisplay(IAlwaysView objAlwaysView)
        {
            // The caption is read through the stored field before that field is replaced by the
            // argument below, so a view must already be stored. InitializeEventHistory assigns the
            // field before its first call here.
            lblCaption.Text = this.objAlwaysView.LoadResString("DTM_EVENTHISTORY");

            this.objAlwaysView = objAlwaysView;
            btnPrint.Image = (Image)objAlwaysView.LoadResImage("DTM_IMG_PRINT");
            btnSave.Image = (Image)objAlwaysView.LoadResImage("DTM_IMG_SAVE");

            // Header texts are set by column index, so this order must match the listarray slots
            // filled in UpdateDiagEventHistory and the CSV header in btnSave_Click: timestamp,
            // event, condition, cause, action.
            prntlstviewDiagEventHistory.Columns[0].Text = objAlwaysView.LoadResString("DTM_DIAG_TIMESTAMP");
            prntlstviewDiagEventHistory.Columns[1].Text = objAlwaysView.LoadResString("RES_DIAGNOSIS_EVENT");
            prntlstviewDiagEventHistory.Columns[2].Text = objAlwaysView.LoadResString("DTM_DIAG_COND");
            prntlstviewDiagEventHistory.Columns[3].Text = objAlwaysView.LoadResString("DTM_DIAG_POSS_CAUSE");
            prntlstviewDiagEventHistory.Columns[4].Text = objAlwaysView.LoadResString("DTM_DIAG_SUGG_ACT");
        }
        internal void InitializeEventHistory(IAlwaysView objAlwaysView)
        {
            try
            {
                // The field has to be set before UpdateDisplay runs, because UpdateDisplay reads
                // it for the caption. A null view makes these calls throw; the exception is logged
                // and the sorter stays unset.
                this.objAlwaysView = objAlwaysView;
                this.UpdateDisplay(this.objAlwaysView);
                // The sorter is installed here once, and from then on every Sort call in the
                // column click handler orders rows through it.
                this.lstviewsorter = new ListViewColumnSorter();
                this.prntlstviewDiagEventHistory.ListViewItemSorter = this.lstviewsorter;
            }
            catch (NullReferenceException nrex)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Exception Occured in                                  InitializeEventHistory :" + nrex.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Stack Trace :" + nrex.StackTrace);
            }
        }
        /// <summary>
        /// Releases what Init and SetAppletItemManagRef set up: the two frame event handlers, the
        /// view registration and the item collection. Removing a handler with a newly created
        /// delegate works because delegates compare equal by target and method. The method returns
        /// View_OK in every case.
        /// </summary>
        ViewResult IView.Destroy()
        {
            if (this.objAlwaysView != null)
            {
                this.objAlwaysView.FrameCultureChanged -= new EventHandler<FrameCultureArgs>(this.objAlwaysView_CultureChanged);
                this.objAlwaysView.UserLevelUpdate -= new EventHandler<UserLevelArgs>(this.objAlwaysView_UserLevelUpdate);
            }
            if (this.dtgItems != null)
            {
                // The manager is reached through dtgItems, so this call has to come before the
                // collection is disposed and set to null.
                this.dtgItems.AppletItemManager.fncUnRegisterView(this);
                this.dtgItems.Dispose();
                this.dtgItems = null;
            }

            objAlwaysView = null;
            return ViewResult.View_OK;
        }
        /// <summary>
        /// Hiding and showing need no work in this view; both calls just report View_OK.
        /// </summary>
        ViewResult IView.Hide()
        {
            return ViewResult.View_OK;
        }
        /// <summary>
        /// The host calls this with the item handle when a registered item changes. The handle is
        /// resolved to an item, and a missing collection or an unknown handle gives View_Fail. The
        /// private Locked item updates the lock flag and reapplies access on the UI thread.
        /// Application-value items are then passed to the sequence registered under the same name.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            try
            {
                if (dtgItems == null)
                    return ViewResult.View_Fail;

                DTGSVItem svItem = dtgItems.GetItemByHandle(lAppletItemHandle);
                if (svItem == null)
                    return ViewResult.View_Fail;

                object objValue = dtgItems.GetItemCurrentValue(svItem.ItemName);
                switch (svItem.ItemName)
                {
                    case "&&private_Fdt&&Locked":
                        // Parsed with the frame culture. The flag is written before
                        // FDTLockCondition is called or queued, so ApplyUserAccess sees the new
                        // value. The InvokeRequired check moves the button change onto the UI
                        // thread.
                        this.blnFdtLocked = Convert.ToBoolean(objValue, this.objAlwaysView.CurrentFrameCulture);
                        if (InvokeRequired)
                            BeginInvoke(new MethodInvoker(this.FDTLockCondition));
                        else
                            this.FDTLockCondition();
                        break;
                }

                // seqCurrent is overwritten on every application-value notification. It becomes
                // null when no sequence has that name, and the state handler depends on it
                // afterwards.
                if (svItem.ItemType == DTGSVItemType.DTG_SVI_APPVALUE && this.objSequenceManager != null)
                {
                    seqCurrent = this.objSequenceManager.GetSequenceByIdentifier(svItem.ItemName);
                    if (seqCurrent != null)
                    {
                        if (this.InvokeRequired)
                        {
                            // BeginInvoke followed at once by EndInvoke blocks this thread until
                            // the UI thread has raised the event. NotifyChanged therefore returns
                            // only after the sequence has handled the value.
                            MethodInvoker methodInvoker = () => seqCurrent.RaiseEvent(svItem.ItemName, objValue, lStateInfo, bShadowValue);
                            IAsyncResult result = this.BeginInvoke(methodInvoker);
                            this.EndInvoke(result);
                        }
                        else
                            seqCurrent.RaiseEvent(svItem.ItemName, objValue, lStateInfo, bShadowValue);
                    }
                }
                return ViewResult.View_OK;
            }
            catch (Exception)
            {
                // An exception anywhere above is swallowed and the host still receives View_OK.
                return ViewResult.View_OK;
            }
        }
        /// <summary>
        /// To handle the when the FDT is locked.
        /// and operations will be handled based on user level and FDT lock condition.
        /// </summary>
        private void FDTLockCondition()
        {
            // A change of lock only affects the two buttons, so this reruns the access rules with
            // the updated blnFdtLocked.
            this.ApplyUserAccess();
        }
        /// <summary>
        /// Creates the item collection for this view handle and registers the software revision
        /// item and the FDT items. It then registers the view and creates the sequence manager over
        /// the collection. A failed registration is only logged and the method still returns
        /// View_OK. Only a NullReferenceException leads to View_Fail.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                // Creating the DTGSVItems items collection
                this.dtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                if (this.dtgItems == null)
                {
                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Failed to retrieve any items                            using DTGSVItems ");
                    return ViewResult.View_Fail;
                }
                // A null result means the item was not registered. Setup carries on regardless, so
                // the FDT items and the view are still registered.
                if (dtgItems.Register(DataTypeId.DTM_ULONG, "SOFTW_REV", true, DTGSVItemType.DTG_SVI_DEVVALUE) == null)
                {
                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Failed to                                     Register SOFTW_REV");
                }
                if (dtgItems.RegisterFDTItems() == false)
                {
                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Failed to Register the FDT items");
                }

                clsAppletItemManager.fncRegisterView(this);
                // Created last, after all registrations. NotifyChanged skips sequence dispatch
                // until this exists, and btnLoadData_Click needs it to register the upload
                // sequence.
                this.objSequenceManager = new DTGSequenceManager(dtgItems);

                return ViewResult.View_OK;
            }
            catch (NullReferenceException nrex)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Exception Occured in IView.                             SetAppletItemManagRef :" + nrex.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Stack Trace :" + nrex.StackTrace);
                return ViewResult.View_Fail;
            }
        }
        ViewResult IView.Show()
        {
            return ViewResult.View_OK;
        }
        /// <summary>
        /// Registers the device items that the upload fills, then starts the upload sequence. For i
        /// from 0 to 99 it registers eventCodeBuffer_i and eventTimeBuffer_i, 200 items in all,
        /// then timeValue, timeOfFirstShot and bufferState. These names must match the ones
        /// UpdateDiagEventHistory reads. A failed registration is only logged, and a null
        /// collection, manager or frame view ends the method silently.
        /// </summary>
        private void btnLoadData_Click(object sender, EventArgs e)
        {
            try
            {
                string bufferCode, bufferTime;
                for (int i = 0; i < 100; i++)
                {
                    bufferCode = "eventCodeBuffer_" + i;
                    bufferTime = "eventTimeBuffer_" + i;
                    if (this.dtgItems.Register(DataTypeId.DTM_ULONG, bufferCode,
                       true, 39, DTGSVItemType.DTG_SVI_DEVVALUE) == null)
                    {
                        DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Failed to Register private applet item connect");
                    }
                    if (this.dtgItems.Register(DataTypeId.DTM_ULONG, bufferTime,
                     true, 39, DTGSVItemType.DTG_SVI_DEVVALUE) == null)
                    {
                        DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Failed to Register private applet item connect");
                    }
                }
                if (this.dtgItems.Register(DataTypeId.DTM_ULONG, "timeValue",
                     true, 39, DTGSVItemType.DTG_SVI_DEVVALUE) == null)
                {
                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Failed to Register private                             applet item connect");
                }
                if (this.dtgItems.Register(DataTypeId.DTM_ULONG, "timeOfFirstShot",
                    true, 39, DTGSVItemType.DTG_SVI_DEVVALUE) == null)
                {
                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Failed to Register private                             applet item connect");
                }
                if (this.dtgItems.Register(DataTypeId.DTM_ULONG, "bufferState",
                    true, 39, DTGSVItemType.DTG_SVI_DEVVALUE) == null)
                {
                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Failed to Register private                             applet item connect");
                }
                // The sequence is registered and its handler attached before StartSequence is
                // called, so the first state change after the start already reaches
                // seqEventHistory_SequenceStateChanged. Each further click registers and
                // subscribes again.
                DTGSequence seqEventHistory = this.objSequenceManager.RegisterSequence("UploadEventHistory", 0);
                seqEventHistory.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(this.seqEventHistory_SequenceStateChanged);
                // The start result is only logged. The list is filled later from the state
                // handler, not here.
                GeneralCodes objResult = objAlwaysView.StartSequence("UploadEventHistory");
                if (objResult != GeneralCodes.OK)
                {
                    DebugTrace.LogError(this.strComponentName, " Error in Starting Sequence");
                }
                else
                {
                    DebugTrace.LogError(this.strComponentName, "Started Sequence UploadEventHistory succesfully");
                }
            }
            catch (NullReferenceException) { }
        }
        /// <summary>
        /// Drives the upload in two steps. A PENDING state marks that reading is active, and the
        /// next DONE calls Adjust on seqCurrent; if Adjust returns OK, the list is rebuilt on the
        /// UI thread. Every state other than DONE is answered with SEQ_CONTINUE to seqCurrent, both
        /// in the normal path and after an exception.
        /// </summary>
        private void seqEventHistory_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                GeneralCodes objResult;
                Sequence seqState = e.SeqState;
                switch (seqState)
                {
                    case Sequence.SEQ_PENDING:
                        {
                            this.blnReadActiveEventHistUpload = true;
                            break;
                        }
                    case Sequence.SEQ_DONE:
                        {
                            // Example: PENDING then DONE runs the adjust once. A DONE without an
                            // earlier PENDING does nothing, and so does a second DONE after the
                            // flags have been cleared.
                            if (this.blnReadActiveEventHistUpload && !this.blnDoAdjustEventHistUpload)
                            {
                                this.blnDoAdjustEventHistUpload = true;
                                this.blnReadActiveEventHistUpload = false;
                                // Adjust is called on the sequence last found in NotifyChanged,
                                // not on the sender of this event. A null seqCurrent throws here
                                // and the exception lands in the catch below.
                                objResult = this.seqCurrent.Adjust();
                                if (objResult != GeneralCodes.OK)
                                {
                                    DebugTrace.LogError(strComponentName, "Failed to start Adjust for                                           Upload. reason :" + objResult.ToString());
                                }
                                else
                                {
                                    DebugTrace.LogError(strComponentName, "Started Adjust for Upload                                              Sequence");
                                    // The list is rebuilt only when Adjust returned OK. When this
                                    // handler runs off the UI thread, the rebuild is posted with
                                    // BeginInvoke and happens after the flags below are cleared.
                                    if (!InvokeRequired)
                                    {
                                        this.UpdateDiagEventHistory();
                                    }
                                    else
                                    {
                                        BeginInvoke(new MethodInvoker(this.UpdateDiagEventHistory));
                                    }


                                }                           
                                // Both flags are cleared whatever Adjust returned, so the next
                                // PENDING and DONE pair can trigger a new adjust.
                                this.blnDoAdjustEventHistUpload = false;
                                this.blnReadActiveEventHistUpload = false;
                            }
                            break;

                        }
                }


                // Every state except DONE, PENDING included, is acknowledged with SEQ_CONTINUE so
                // that the sequence moves on.
                if (e.SeqState != Sequence.SEQ_DONE && this.seqCurrent != null)
                {
                    seqCurrent.DOAction(Sequence.SEQ_CONTINUE);
                }
            }
            catch (Exception)
            {
                // The same acknowledgement is repeated after an exception, so the continue step
                // still happens if Adjust or logging throws.
                if (e.SeqState != Sequence.SEQ_DONE && this.seqCurrent != null)
                {
                    seqCurrent.DOAction(Sequence.SEQ_CONTINUE);
                }
            }
        }
        /// <summary>
        /// Rebuilds the list from the 100 buffer slots. For each slot it reads that slot's code and
        /// time items and the shared timeValue. It maps the code to event, condition, cause, action
        /// and icon, works out a date relative to now, and inserts the row at the top. A
        /// NullReferenceException stops the loop and is logged, leaving the rows already added in
        /// place.
        /// </summary>
        private void UpdateDiagEventHistory()
        {
            // Clearing first means each upload replaces the previous rows instead of adding to
            // them.
            this.prntlstviewDiagEventHistory.Items.Clear();
     
            int bufferSize = 100;
            // Now is taken once before the loop, so every row's offset is measured from the same
            // instant and the rows' times stay consistent with each other.
            DateTime dtfordidplay = System.DateTime.Now;   
            string[] listarray = new string[5];
            // 100 is the no-icon marker. It is reset for each slot, and any code whose case sets
            // no icon keeps it, so the row is created without an image index.
            int icon = 100;
       
            try
            {
                for (int i = 0; i < 100; i++)
                {
                    // The four text fields are shared with the helper methods, so they are cleared
                    // for each slot. A positive code that matches no case produces a row with only
                    // the timestamp filled in.
                    this.strEvent = string.Empty;
                    this.strCondition = string.Empty;
                    this.strPossibleCause = string.Empty;
                    this.strSuggestedAction = string.Empty;

                    string strCode = "eventCodeBuffer_" + i.ToString(objAlwaysView.CurrentFrameCulture);
                    string strTime = "eventTimeBuffer_" + i.ToString(objAlwaysView.CurrentFrameCulture);

                    // timeValue is read again for each slot but is the same item every time; it
                    // serves as the reference time that every event time is compared with.
                    Object bufferState = dtgItems.GetItemCurrentValue("bufferState", true);
                    Object timeVal = dtgItems.GetItemCurrentValue("timeValue", true);
                    Object eventCode = dtgItems.GetItemCurrentValue(strCode, true);
                    Object eventTime = dtgItems.GetItemCurrentValue(strTime, true);
                   
                    // Convert.ToInt32 turns a null value into 0, so a slot whose code item has no
                    // value counts as empty. Codes of zero or below add no row.
                    var evntcode = Convert.ToInt32(eventCode, this.objAlwaysView.CurrentFrameCulture);
                    
                    icon = 100;
                    if (evntcode > 0)
                    {
                        // Most codes come in pairs: an odd code gives the appear text and the next
                        // even code gives the disappear text with the same helper, for example 17
                        // and 18 for the position sensor. Some pairs share one helper, for example
                        // 27/35 and 28/36. Codes 72 to 85 set condition, cause and action
                        // directly, with no event text.
                        switch (evntcode)
                        {
                            case 17:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.PositionSensorBroken();
                                    icon = (int)Enum_Event_ImageListIconIndex.Fail;
                                    break;
                                }
                            case 9:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.PositionTimeOut();
                                    icon = (int)Enum_Event_ImageListIconIndex.Fail;
                                    break;
                                }
                            case 19:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.PositionSwicth1Active();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 21:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.PositionSwicth2Active();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 5:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.PositionOutofWorkingRange();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 3:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.SetpointOutofWorkingRange();
                                    icon = (int)Enum_Event_ImageListIconIndex.OutOfSpecs;
                                    break;
                                }
                            case 15:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.LowPowerLonger20Ms();
                                    icon = (int)Enum_Event_ImageListIconIndex.OutOfSpecs;
                                    break;
                                }
                            case 11:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.ValveCycleCountLimitExceeded();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 13:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.TravelCountLimitExceeded();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 1:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.Leakage();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 7:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.NotFollowingCurrent();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 27:
                            case 35:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.UpDnkpHighWarning();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 23:
                            case 31:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.UpDnkpHighAlarm();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 59:
                            case 67:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.UpDnOffsetHighWarning();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 55:
                            case 63:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.UpDnOffsetHighAlarm();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 43:
                            case 51:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.UpDnTVHighWarning();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 39:
                            case 47:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.UpDnTVHighAlarm();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 29:
                            case 37:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.UpDnkpLowWarning();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 25:
                            case 33:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.UpDnkpLowAlarm();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 61:
                            case 69:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.UpDnOffsetLowWarning();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 57:
                            case 65:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.UpDnOffsetLowAlarm();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            // Code 71 sets the appear text and the adaptive mode condition but no
                            // icon, so its row has no image.
                            case 71:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_APPEAR");
                                    this.SetPointOpMode();
                                    break;
                                }
                            // Codes 72 to 78 record mode and status changes. They leave the event
                            // text empty, set an empty action and keep the no-icon marker.
                            case 72:
                                {
                                    this.strCondition = objAlwaysView.LoadResString("CONDITION_SETPOINT_CONTROLLED_VIA_DIG_INPUT");
                                    this.strPossibleCause = objAlwaysView.LoadResString("CAUSE_DIG_INPUT_ACTIVATED");
                                    this.strSuggestedAction = "";
                                    break;
                                }
                            case 73:
                                {
                                    this.strCondition = objAlwaysView.LoadResString("CONDITION_OPERATION_MODE_MANUAL");
                                    this.strPossibleCause = objAlwaysView.LoadResString("CAUSE_OPERATION_MODE_CHANGED");
                                    this.strSuggestedAction = "";
                                    break;
                                }
                            case 74:
                                {
                                    this.strCondition = objAlwaysView.LoadResString("CONDITION_AUTOADJUST_ACTIVE");
                                    this.strPossibleCause = objAlwaysView.LoadResString("CAUSE_AUTOADJUST_STARTED");
                                    this.strSuggestedAction = "";
                                    break;
                                }
                            case 75:
                                {
                                    this.strCondition = objAlwaysView.LoadResString("CONDITION_OPERATION_MODE_MANUAL_SENSOR");
                                    this.strPossibleCause = objAlwaysView.LoadResString("CAUSE_OPERATION_MODE_CHANGED");
                                    this.strSuggestedAction = "";
                                    break;
                                }

                            case 78:
                                {
                                    this.strCondition = objAlwaysView.LoadResString("CONDITION_RESET");
                                    this.strPossibleCause = objAlwaysView.LoadResString("CAUSE_RESET_BY_OPERATOR");
                                    this.strSuggestedAction = "";
                                    break;
                                }
                            case 79:
                                {
                                    // Power down and low supply current both point to the DCS card
                                    // and use the off-specification icon.
                                    this.strCondition = objAlwaysView.LoadResString("CONDITION_POWER_DOWN");
                                    this.strPossibleCause = objAlwaysView.LoadResString("CAUSE_FAULTY_DCS_CARD");
                                    this.strSuggestedAction = objAlwaysView.LoadResString("SUGG_ACTION_REPLACE_DCS_CARD");
                                    icon = (int)Enum_Event_ImageListIconIndex.OutOfSpecs;
                                    break;
                                }
                            case 80:
                                {
                                    this.strCondition = objAlwaysView.LoadResString("CONDITION_SUPPLY_CURRENT_LOW");
                                    this.strPossibleCause = objAlwaysView.LoadResString("CAUSE_FAULTY_DCS_CARD");
                                    this.strSuggestedAction = objAlwaysView.LoadResString("SUGG_ACTION_REPLACE_DCS_CARD");
                                    icon = (int)Enum_Event_ImageListIconIndex.OutOfSpecs;
                                    break;
                                }
                            case 77:
                                {
                                    this.strCondition = objAlwaysView.LoadResString("CONDITION_POSITIONER_STARTED_OPERATION");
                                    this.strPossibleCause = objAlwaysView.LoadResString("CAUSE_TIME_COUNTING_FROM_NOW");
                                    this.strSuggestedAction = "";
                                    break;
                                }
                            case 82:
                                {
                                    // Codes 81 to 85 are failures. Each sets full cause and action
                                    // text and the failure icon.
                                    this.strCondition = objAlwaysView.LoadResString("CONDITION_POSITION_MEASUREMENT_FAILURE");
                                    this.strPossibleCause = objAlwaysView.LoadResString("CAUSE_FAULTY_POSITION_SENSOR");
                                    this.strSuggestedAction = objAlwaysView.LoadResString("SUGG_ACTION_REPLACE_POSITION_SENSOR");
                                    icon = (int)Enum_Event_ImageListIconIndex.Fail;
                                    break;
                                }
                            case 83:
                                {
                                    this.strCondition = objAlwaysView.LoadResString("CONDITION_SETPOINT_OVERDRIVE");
                                    this.strPossibleCause = objAlwaysView.LoadResString("CAUSE_VOLTAGE_SOURCE_CONNECTED");
                                    this.strSuggestedAction = objAlwaysView.LoadResString("SUGG_ACTION_CHECK_WIRERING");
                                    icon = (int)Enum_Event_ImageListIconIndex.Fail;
                                    break;
                                }
                            case 81:
                                {
                                    this.strCondition = objAlwaysView.LoadResString("CONDITION_POSITION_OUTOF_VALVE_RANGE");
                                    this.strPossibleCause = objAlwaysView.LoadResString("CAUSE_BENDED_MOUTING_BRACKET");
                                    this.strSuggestedAction = objAlwaysView.LoadResString("SUGG_ACTION_CHECK_MOUNTING_SITUATION");
                                    icon = (int)Enum_Event_ImageListIconIndex.Fail;
                                    break;
                                }
                            case 84:
                                {
                                    this.strCondition = objAlwaysView.LoadResString("CONDITION_ELECTRONICS_NV_CHIP_DEFECT");
                                    this.strPossibleCause = objAlwaysView.LoadResString("CAUSE_FAULTY_ELECTRONIC");
                                    this.strSuggestedAction = objAlwaysView.LoadResString("SUGG_ACTION_REPLACE_ELECTRONIC");
                                    icon = (int)Enum_Event_ImageListIconIndex.Fail;
                                    break;
                                }
                            case 85:
                                {
                                    this.strCondition = objAlwaysView.LoadResString("CONDITION_RAM_DATA_DEFECT");
                                    this.strPossibleCause = objAlwaysView.LoadResString("CAUSE_FAULTY_ELECTRONIC");
                                    this.strSuggestedAction = objAlwaysView.LoadResString("SUGG_ACTION_REPLACE_ELECTRONIC");
                                    icon = (int)Enum_Event_ImageListIconIndex.Fail;
                                    break;
                                }
                            case 18:
                                {
                                    // From here on the even disappear codes reuse the helpers of
                                    // their odd partners. Some pairs use different icons for each
                                    // state, for example 19 uses the maintenance icon and 20 the
                                    // off-specification icon.
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.PositionSensorBroken();
                                    icon = (int)Enum_Event_ImageListIconIndex.Fail;
                                    break;
                                }
                            case 10:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.PositionTimeOut();
                                    icon = (int)Enum_Event_ImageListIconIndex.Fail;
                                    break;
                                }

                            case 20:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.PositionSwicth1Active();
                                    icon = (int)Enum_Event_ImageListIconIndex.OutOfSpecs;
                                    break;
                                }
                            case 22:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.PositionSwicth2Active();
                                    icon = (int)Enum_Event_ImageListIconIndex.OutOfSpecs;
                                    break;
                                }
                            case 6:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.PositionOutofWorkingRange();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 4:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.SetpointOutofWorkingRange();
                                    icon = (int)Enum_Event_ImageListIconIndex.OutOfSpecs;
                                    break;
                                }

                            case 16:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.LowPowerLonger20Ms();
                                    icon = (int)Enum_Event_ImageListIconIndex.OutOfSpecs;
                                    break;
                                }
                            case 12:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.ValveCycleCountLimitExceeded();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }

                            case 14:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.TravelCountLimitExceeded();
                                    icon = (int)Enum_Event_ImageListIconIndex.OutOfSpecs;
                                    break;
                                }
                            case 2:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.Leakage();
                                    icon = (int)Enum_Event_ImageListIconIndex.OutOfSpecs;
                                    break;
                                }
                            case 8:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.NotFollowingCurrent();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 28:
                            case 36:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.UpDnkpHighWarning();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 24:
                            case 32:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.UpDnkpHighAlarm();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 60:
                            case 68:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.UpDnOffsetHighWarning();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 56:
                            case 64:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.UpDnOffsetHighAlarm();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 44:
                            case 52:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.UpDnTVHighWarning();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 40:
                            case 48:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.UpDnTVHighAlarm();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 30:
                            case 38:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.UpDnkpLowWarning();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 26:
                            case 34:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.UpDnkpLowAlarm();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 62:
                            case 70:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.UpDnOffsetLowWarning();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 58:
                            case 66:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_DISAPPEAR");
                                    this.UpDnOffsetLowAlarm();
                                    icon = (int)Enum_Event_ImageListIconIndex.Maintenance;
                                    break;
                                }
                            case 0:
                                {
                                    this.strEvent = objAlwaysView.LoadResString("DIAG_EVENTHISTORY_EVENT");
                                    break;
                                }
                        }



                        // The slot's time count and the shared timeValue are both scaled by 100
                        // and treated as milliseconds. The difference between them is the time
                        // that has passed since the event.
                        long firsttimeStamp = Convert.ToInt64(eventTime, this.objAlwaysView.CurrentFrameCulture);


                        // The product is a long, so the full range of device counts fits
                        // without overflow.
                        long firsttimeStampinMs = firsttimeStamp * 100;


                        long timeValueinMs = Convert.ToInt64(timeVal, this.objAlwaysView.CurrentFrameCulture);

                        long timeValinMs = timeValueinMs * 100;


                        // Example: timeValue 5000 and an event time of 4200 give 5000 * 100 - 4200
                        // * 100 = 80000 ms.
                        long result = timeValinMs - firsttimeStampinMs;


                        System.Globalization.CultureInfo cultureInfo = objAlwaysView.CurrentFrameCulture;
                        System.Globalization.DateTimeFormatInfo dtInfo = cultureInfo.DateTimeFormat;


                        // Combines the culture's short date pattern with the fixed time format.
                        // For en-US this gives M/d/yyyy HH:mm:ss fff.
                        string str = dtInfo.ShortDatePattern + " " + this.strtimeFormat;
                        string strnow = dtfordidplay.ToString(str, objAlwaysView.CurrentFrameCulture);

                        // Subtracting the elapsed milliseconds from the captured now gives the
                        // event time. Example: 80000 ms gives a timestamp 80 seconds before the
                        // moment the rebuild started. A negative difference gives a time after
                        // that moment.
                        dateTimeEventHist = dtfordidplay.AddMilliseconds(-result);

                        // The slot order here matches the column headers set in UpdateDisplay and
                        // the CSV header written in btnSave_Click.
                        listarray[0] = dateTimeEventHist.ToString(str, objAlwaysView.CurrentFrameCulture);
                        listarray[1] = this.strEvent;
                        listarray[2] = this.strCondition;
                        listarray[3] = this.strPossibleCause;
                        listarray[4] = this.strSuggestedAction;
                        
                        ListViewItem Item;
                        // Comparing the string form with "100" picks the constructor without an
                        // image. Any other value is used as an index into the image list.
                        if (icon.ToString().Equals("100"))
                        {
                            Item = new ListViewItem(listarray);
                        }
                        else
                        {
                            Item = new ListViewItem(listarray,icon);
                        }
                        // When the list already holds 100 rows, it is first sorted on column 4
                        // through the header click handler, which reverses the direction if column
                        // 4 is already the sort column. Rows are then removed at indexes from 49
                        // upward, as long as the count is at least the index.
                        if (this.prntlstviewDiagEventHistory.Items.Count >= bufferSize)
                        {
                            ColumnClickEventArgs var = new ColumnClickEventArgs(4);
                            this.prntlstviewDiagEventHistory_ColumnClick(new object(), var);

                            for (int j = 49; j <= 99; j++)
                            {
                                if (this.prntlstviewDiagEventHistory.Items.Count >= j)
                                {
                                    this.prntlstviewDiagEventHistory.Items.RemoveAt(j);
                                }

                            }
                        }
                        if (Item != null)
                        {
                            // Inserting at index 0 puts each later slot above the earlier ones, so
                            // without a sort slot 99's row ends up first.
                            prntlstviewDiagEventHistory.Items.Insert(0, Item);
                        }
                        prntlstviewDiagEventHistory.Refresh();
                        // This runs after every inserted row, so Print and Save are updated as
                        // soon as the first row exists.
                        this.ListViewupdated();
                    }


                }
            }
            catch (NullReferenceException nrex)
            {
                DebugTrace.LogError("DiagNodeProperties", "Exception Occured                                  :" + nrex.Message);
                DebugTrace.LogError("DiagNodeProperties", "Stack Trace :" + nrex.StackTrace);
            }
        }
        /// <summary>
        /// Fills the three shared text fields for a position measurement failure. Codes 17 and 18
        /// use this helper; code 82 sets the same three keys directly.
        /// </summary>
        private void PositionSensorBroken()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_POSITION_MEASUREMENT_FAILURE");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_FAULTY_POSITION_SENSOR");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_REPLACE_POSITION_SENSOR");
        }
        /// <summary>
        /// Used for codes 27/35 and 28/36. It loads the same three keys as UpDnOffsetHighWarning.
        /// </summary>
        private void UpDnkpHighWarning()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_VALVE_SPEED_LOW");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_HIGH_FRICTION");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_VALVE_NEEDS_REPAIR");
        }
        /// <summary>
        /// Used for codes 23/31 and 24/32. It loads the same three keys as UpDnOffsetHighAlarm.
        /// </summary>
        private void UpDnkpHighAlarm()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_FRICTIONLIMIT_EXCEEDED");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_VERY_HIGH_FRICTION");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_VALVE_NEEDS_REPAIR");
        }
        /// <summary>
        /// Used for codes 59/67 and 60/68.
        /// </summary>
        private void UpDnOffsetHighWarning()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_VALVE_SPEED_LOW");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_HIGH_FRICTION");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_VALVE_NEEDS_REPAIR");
        }
        /// <summary>
        /// Used for codes 55/63 and 56/64.
        /// </summary>
        private void UpDnOffsetHighAlarm()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_FRICTIONLIMIT_EXCEEDED");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_VERY_HIGH_FRICTION");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_VALVE_NEEDS_REPAIR");
        }
        /// <summary>
        /// Used for codes 43/51 and 44/52. It differs from the other high warnings only in naming
        /// stiction as the cause.
        /// </summary>
        private void UpDnTVHighWarning()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_VALVE_SPEED_LOW");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_HIGH_STICTION");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_VALVE_NEEDS_REPAIR");
        }
        /// <summary>
        /// Used for codes 39/47 and 40/48.
        /// </summary>
        private void UpDnTVHighAlarm()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_STICTIONLIMIT_EXCEEDED");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_VERY_HIGH_STICTION");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_VALVE_NEEDS_REPAIR");
        }
        /// <summary>
        /// Used for codes 9 and 10, both of which use the failure icon.
        /// </summary>
        private void PositionTimeOut()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_VALVE_BLOCKED");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_TOO_HIGH_FRICTION");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_VALVE_NEEDS_REPAIR");
        }
        /// <summary>
        /// Used for codes 29/37 and 30/38. It loads the same three keys as UpDnOffsetLowWarning.
        /// </summary>
        private void UpDnkpLowWarning()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_VALVE_SPEED_HIGH");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_LOW_FRICTION");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_VALVE_NEEDS_REPAIR");
        }

        /// <summary>
        /// Used for codes 25/33 and 26/34.
        /// </summary>
        private void UpDnkpLowAlarm()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_FRICTION_LOW_LIMIT_EXCEEDED");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_LEAKAGE_ON_VALVE_PACKAGE");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_VALVE_NEEDS_REPAIR");
        }
        /// <summary>
        /// Used for codes 61/69 and 62/70.
        /// </summary>
        private void UpDnOffsetLowWarning()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_VALVE_SPEED_HIGH");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_LOW_FRICTION");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_VALVE_NEEDS_REPAIR");
        }
        /// <summary>
        /// Used for codes 57/65 and 58/66. Its condition is the high speed text, not the low
        /// friction limit that UpDnkpLowAlarm uses.
        /// </summary>
        private void UpDnOffsetLowAlarm()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_VALVE_SPEED_HIGH");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_LEAKAGE_ON_VALVE_PACKAGE");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_VALVE_NEEDS_REPAIR");
        }
        /// <summary>
        /// Used for codes 5 and 6.
        /// </summary>
        private void PositionOutofWorkingRange()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_POSITION_OUTOF_WORKING_RANGE");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_BENDED_MOUTING_BRACKET");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_CHECK_MOUNTING_SITUATION");
        }
        /// <summary>
        /// Used for codes 3 and 4.
        /// </summary>
        private void SetpointOutofWorkingRange()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_SETPOINT_OUTOF_RANGE");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_FAULTY_DCS_CARD");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_REPLACE_DCS_CARD");
        }
        /// <summary>
        /// Used for codes 15 and 16.
        /// </summary>
        private void LowPowerLonger20Ms()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_SETPOINT_LOWPWR_20MS");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_FAULTY_DCS_CARD");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_REPLACE_DCS_CARD");
        }
        /// <summary>
        /// Used for codes 11 and 12.
        /// </summary>
        private void ValveCycleCountLimitExceeded()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_STROKE_COUNTER_LIMIT_EXCEEDED");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_MANY_CONTROL_CYCLES");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_VALVE_MAINTENANCE");
        }
        /// <summary>
        /// Used for codes 13 and 14.
        /// </summary>
        private void TravelCountLimitExceeded()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_TRAVEL_COUNTER_LIMIT_EXCEEDED");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_MANY_CONTROL_CYCLES_OSCILLATING_VALVE");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_VALVE_MAINTENANCE");
        }
        /// <summary>
        /// Used for codes 1 and 2.
        /// </summary>
        private void Leakage()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_LEAKAGE_DURING_OPERATION");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_LEAKAGE_IN_ACTUATOR_PIPES_POSITIONER");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_CHECK_ACTUATOR_PIPES_CONNECTION");
        }
        /// <summary>
        /// Used for codes 7 and 8.
        /// </summary>
        private void NotFollowingCurrent()
        {
            strCondition = this.objAlwaysView.LoadResString("ENM_STATUSFLAGS_CONTROLLER_INACTIVE");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_OPERATION_MODE_MANUAL_MANUAL_SENSOR_ACTIVE");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_SWITCH_OPERATING_MODE_ADAPTIVE_FIX");
        }
        /// <summary>
        /// Used for codes 19 and 20.
        /// </summary>
        private void PositionSwicth1Active()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_SWITCHPOINT_1_EXCEEDED");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_VALVE_PASSED_SWITCH_POINT_1_POSITION");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_DEPENDS_ON_APPLICATION");
        }

        /// <summary>
        /// Used for codes 21 and 22.
        /// </summary>
        private void PositionSwicth2Active()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_SWITCHPOINT_2_EXCEEDED");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_VALVE_PASSED_SWITCH_POINT_1_POSITION");
            strSuggestedAction = this.objAlwaysView.LoadResString("SUGG_ACTION_DEPENDS_ON_APPLICATION");
        }
        /// <summary>
        /// Used only for code 71. The action is left empty.
        /// </summary>
        private void SetPointOpMode()
        {
            strCondition = this.objAlwaysView.LoadResString("CONDITION_OPERATION_MODE_ADAPTIVE");
            strPossibleCause = this.objAlwaysView.LoadResString("CAUSE_OPERATION_MODE_CHANGED");
            strSuggestedAction = "";

        }

        /// <summary>
        /// When the list has rows, Print and Save follow the user level and FDT lock; an empty list disables both.
        /// </summary>
        private void ListViewupdated()
        {
            if (this.prntlstviewDiagEventHistory.Items.Count > 0)
            {
                this.ApplyUserAccess();
            }
            else
            {
                btnPrint.Enabled = false;
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// To sort the List view based on the header is triggered.
        /// <param name="sender">Gives the object</param>
        /// <param name="e">Gives the event </param>
        /// </summary>
        private void prntlstviewDiagEventHistory_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // Determine if clicked column is already the column that is
                // being sorted.
                if (e.Column == this.lstviewsorter.SortColumn)
                {
                    // Reverse the current sort direction for this column.
                    if (this.lstviewsorter.Order == SortOrder.Ascending)
                    {
                        this.lstviewsorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        this.lstviewsorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    // Set the column number that is to be sorted, default to ascending.
                    this.lstviewsorter.SortColumn = e.Column;
                    // Example: clicking column 2 twice sorts it ascending and then descending;
                    // clicking column 3 after that starts again in ascending order.
                    this.lstviewsorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
                // Perform the sort with these new sort options.
                this.prntlstviewDiagEventHistory.Sort();
            }
            catch (NullReferenceException nrex)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Exception Occured in                            prntlstviewDiagnosisRec_ColumnClick :" + nrex.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Stack Trace :" + nrex.StackTrace);
            }
        }

        /// <summary>
        /// Writes the rows as CSV. The header holds the five localized column titles, each followed
        /// by a comma. Each row is then one line with its five sub-item texts joined by commas, in
        /// display order. Text is written unchanged. Cancelling the dialog writes nothing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The save dialog comes from the item collection's dialog services. The filter and
                // default extension point the file at .csv.
                ICComDlg dlg = dtgItems.Dialog.ComDlg;
                dlg.AddExtension = true;
                dlg.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
                dlg.DefaultExt = ".csv";
                dlg.Title = objAlwaysView.LoadResString("DTM_SAVE_AS");
                DialogResult result = (DialogResult)dlg.ShowSaveFileDialog();

                if (result == DialogResult.Cancel)
                    return;

                string path = dlg.FileName;
                // StreamWriter with only a path overwrites an existing file. Close at the end
                // flushes the written text to the file.
                StreamWriter sw = new StreamWriter(path);

                string line = objAlwaysView.LoadResString("DTM_DIAG_TIMESTAMP") + "," +
                      objAlwaysView.LoadResString("RES_DIAGNOSIS_EVENT") + "," +
                      objAlwaysView.LoadResString("DTM_DIAG_COND") + "," +
                      objAlwaysView.LoadResString("DTM_DIAG_POSS_CAUSE") + "," +
                      objAlwaysView.LoadResString("DTM_DIAG_SUGG_ACT") + ",";
                sw.WriteLine(line);

                for (int i = 0; i < this.prntlstviewDiagEventHistory.Items.Count; i++)
                {
                    line = string.Empty;
                    StringBuilder outlist = new StringBuilder(line);
                    ListViewItem li = this.prntlstviewDiagEventHistory.Items[i];

                    for (int j = 0; j < 5; j++)
                    {
                        // A comma is added only once the builder already holds text. An empty
                        // first field therefore produces no leading empty column, and the next
                        // field is written without a comma.
                        if (outlist.Length == 0)
                        {
                            outlist.Append(li.SubItems[j].Text);
                        }
                        else
                        {
                            outlist.Append("," + li.SubItems[j].Text);
                        }
                    }
                    line = outlist.ToString();
                    sw.WriteLine(line);
                }
                sw.Close();
            }
            catch (NullReferenceException nrex)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Exception Occured in                                  btnSave_Click :" + nrex.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Stack Trace :" + nrex.StackTrace);
            }
            catch (IndexOutOfRangeException ioutEx)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Exception Occured in                                  btnSave_Click :" + ioutEx.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->History", "Stack Trace :" + ioutEx.StackTrace);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // All printing work is done by the PrintableListView control.
            this.prntlstviewDiagEventHistory.Print();
        }
        
       #region IDTMActiveXControl Implementation

        /// <summary>
        /// Entry point from the host. It hides the control, gets the host callback and always-view,
        /// registers this view and starts the form. It then sets up the list, registers handlers
        /// and applies access. It returns false when dtm is null, the view registration fails or
        /// the form does not start, and the later steps are skipped in those cases.
        /// </summary>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            if (dtm == null)
                return false;

            Visible = false;

            this.objFDTManagerRef = dtm as IFDTManagerCallback;

            bool retValue = false;
            IDTMStartAlwaysCallback dtmStartAlway = this.objFDTManagerRef.FetchStartAlwaysView();
            // The always-view obtained here is what InitializeEventHistory, RegisterEvent and
            // ApplyUserAccess use below.
            this.objAlwaysView = (IAlwaysView)dtmStartAlway;
            
            objIView = this;
            // objIView is passed by ref, and the same field is passed on to fncStartFormbyRef once
            // this registration has succeeded.
            retValue = this.objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
            if (retValue == false)
            {
                DebugTrace.LogError(this.strComponentName, "Returning since not                      registered.");
                return false;
            }
            objAppManager = this.objFDTManagerRef.FetchAppletItemmanager();
            GeneralCodes objResult = objAppManager.fncStartFormbyRef(ref objIView,
               "JALTAVAN.             Diagnosis");
            if (objResult != GeneralCodes.OK)
            {
                return false;
            }
            // Needs objAlwaysView, which is set just above. It also installs the sorter before any
            // rows can arrive.
            this.InitializeEventHistory(this.objAlwaysView);

            // RegisterControls and ApplyUserAccess must run on the UI thread. When Init is called
            // from another thread they are queued with BeginInvoke, so Init can return true before
            // they have run.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(this.RegisterControls));
            else
                this.RegisterControls();

            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(this.ApplyUserAccess));
            else
                this.ApplyUserAccess();

            return true;
        }

        bool IDtmActiveXControl.PrepareToRelease()
        {
            // Nothing is released here; the cleanup happens in IView.Destroy.
            return true;
        }

        /// <summary>
        /// To register the view and other controls with FDT.
        /// </summary>
        private void RegisterControls()
        {
            // Registers the view again through the item collection's manager, then subscribes the
            // frame events on the UI thread. If dtgItems is still null, the exception is logged
            // and the events are not subscribed.
            try
            {
            this.dtgItems.AppletItemManager.fncRegisterView(this);
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(this.RegisterEvent));
            else
                this.RegisterEvent();
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError("Operate->RegisterControls", ex.Message);
                DebugTrace.LogError("Operate->RegisterControls", ex.StackTrace);
            }
        }
        private void RegisterEvent()
        {
            try
            {
                
                // Destroy removes these two subscriptions. They keep the captions and the buttons
                // in step with changes of language and user level.
                this.objAlwaysView.FrameCultureChanged += new EventHandler<FrameCultureArgs>(this.objAlwaysView_CultureChanged);
                this.objAlwaysView.UserLevelUpdate += new EventHandler<UserLevelArgs>(this.objAlwaysView_UserLevelUpdate);
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(this.strComponentName, "Exception in RegisterEvent");
                DebugTrace.LogError(this.strComponentName, "Exception:" + ex.Message);
                DebugTrace.LogError(this.strComponentName, "Stack Trace :" + ex.StackTrace);
            }
        }
        /// <summary>
        /// To update dialog when change in Culture is occured.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objAlwaysView_CultureChanged(object sender, FrameCultureArgs e)
        {
            // Rereads the caption, button images and header texts for the new culture. Rows
            // already in the list keep their text until the list is rebuilt.
            this.UpdateDisplay(this.objAlwaysView);
        }
        /// <summary>
        /// To change the UI when any change in User level is happened.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objAlwaysView_UserLevelUpdate(object sender, UserLevelArgs e)
        {
            // A change of user level reruns the access rules; the lock flag stays as it is.
            this.ApplyUserAccess();
        }
        /// <summary>
        /// To control the operations based on the User level
        /// and Fdt Lock status.
        /// </summary>
        private void ApplyUserAccess()
        {
            // Without a frame view the buttons are left in whatever state they have.
            if (this.objAlwaysView == null)
            {
                return;
            }
            if (this.blnFdtLocked == false) //case: FDT LOCK is false
            {
                // Only the AMS and calibration levels may print and save; every other level
                // disables both. Example: unlocked at calibration level enables both buttons,
                // while locked disables both at any level. The check that the list has rows is
                // made separately in ListViewupdated.
                if (this.objAlwaysView.UserLevel == SV4USER.DTM_USER_LEVEL_AMS || this.objAlwaysView.UserLevel == SV4USER.DTM_USER_LEVEL_CALIBRATION)
                {
                    this.btnPrint.Enabled = true;
                    this.btnSave.Enabled = true;
                }
                else
                {
                    this.btnPrint.Enabled = false;
                    this.btnSave.Enabled = false;
                }
            }
            else //case: Fdt Lock is True
            {
                this.btnPrint.Enabled = false;
                this.btnSave.Enabled = false;

            }
        }

       #endregion
    }
}
