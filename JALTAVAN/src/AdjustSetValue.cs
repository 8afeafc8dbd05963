/*
 * Shows a valve positioner's valve and travel ranges, setpoint against position, deviation with
 * deadband, and alarm switch points, and starts or stops a manual setpoint on the device. The host
 * first calls SetAppletItemManagRef to build the item store and register every item, then
 * SetAlwaysView and RefreshStrings to supply culture, captions, user level and the commit handler.
 * NotifyChanged then routes each item change. Range and alarm items go to DrawPanels, value items
 * go to AdjustValue, and sequence-state items advance a chain that the start and stop buttons
 * begin: WriteProtect_off_W, then a Setpoint_Source write, then SetpointMode_W, then
 * DigitalSetpointValue_W when starting. The fields blnAllowSequence and blnStartManualSetPoint are
 * shared by the buttons and NotifyChanged and decide which steps run. Destroy releases the item
 * store and the host reference.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DRAVEVIO.DTM500.Library;

namespace JALTAVAN
{
    /// <summary>
    /// Panel for a valve positioner: working and travel range, setpoint against position, deviation
    /// with deadband, and alarm switch points. The host drives it through IView.
    /// </summary>
    public sealed class AdjustSetValue : System.Windows.Forms.UserControl, DRAVEVIO.DTM500.Library.IView, DRAVEVIO.DTM500.Library.IResource, DRAVEVIO.DTM500.Library.IContextHelp
    {
        #region Class Lelvel Varriable Declaration

        /// <summary>
        /// Both paint handlers assign Red and Transparent to these fields before building their
        /// brush, so these starting colours are replaced on the first paint.
        /// </summary>
        private System.Drawing.Color diagonalLineColor = System.Drawing.Color.Yellow;
        private System.Drawing.Color diagonalBackColor = System.Drawing.Color.DarkBlue;
        /// <summary>
        /// true means the sequence chain is starting a manual setpoint, and false means it is
        /// stopping one.
        /// </summary>
        private bool blnStartManualSetPoint = true;

        #region SEQUENCE ItemName
        /// <summary>
        /// These names are the keys registered with the item store in SetAppletItemManagRef and
        /// matched as case labels in NotifyChanged, which needs them to be constants.
        /// </summary>
        private const string SVD_PV = "PV";
        private const string SVD_SV = "SV";
        private const string SVD_VV = "VV";
        private const string SVD_VENTILEBENCH_MIN = "Ventilbereich_min";
        private const string SVD_VENTILEBENCH_MAX = "Ventilbereich_max";
        private const string SVD_TRAVELRANGE_MIN = "Travelrange_min";
        private const string SVD_TRAVELRANGE_MAX = "Travelrange_max";
        private const string SVD_ALARM_MAX = "Alarm_Max";
        private const string SVD_ALARM_MIN = "Alarm_Min";
        /// <summary>
        /// This is the setpoint in percent that AdjustValue draws as the W bar, and it is also the
        /// display value of txtSetPoint in the designer.
        /// </summary>
        private const string SVD_SV_SHADOW_PERCENT = "SV_shadow_Percent";
        /// <summary>
        /// The designer binds the operation-mode combo to this item through ObjectNameCombo, so the
        /// combo's SelectedIndex reflects the device mode.
        /// </summary>
        private const string SVD_GMODE_TRAGETMODE = "gMode_TargetMode";
        /// <summary>
        /// This is the deadband that AdjustValue draws as a hatched band centred on the deviation
        /// bar.
        /// </summary>
        private const string SVD_ACTIVE_DEADBAND = "Aktiv_Deadband_Value";
        #endregion

        /// <summary>
        /// This is the item store that every read and write goes through. SetAppletItemManagRef
        /// creates it, and CleanUp disposes and nulls it, so any member that uses it after Destroy
        /// throws.
        /// </summary>
        private DTGSVItems svItems;
        /// <summary>
        /// NotifyChanged stores the alarm values rounded, but AdjustValue later overwrites both
        /// with unrounded reads, so their last writer decides their precision.
        /// </summary>
        private double dblAlarmMax;
        private double dblAlarmMin;
        /// <summary>
        /// These are the four range values on the 0 to 10000 scale that DrawPanels uses. Both
        /// NotifyChanged and DrawPanels round all except intVentilMin, which keeps its fraction.
        /// </summary>
        private double intVentilMax;
        private double intVentilMin;
        private double intTravelMax;
        private double intTravelMin;
        /// <summary>
        /// The last position, setpoint, deviation and deadband that AdjustValue read are each taken
        /// fresh from the store on every call.
        /// </summary>
        private double dblReadBack;
        private double dblSetPoint;
        private double dblDevation;
        private double dblDeadBand;
        /// <summary>
        /// This is the manager the host passed to SetAppletItemManagRef. It is kept for DrawPanels,
        /// which calls it directly by item handle.
        /// </summary>
        private DRAVEVIO.DTM500.Library.IAppletItemManager appletItemManager;

        /// <summary>
        /// This supplies the culture for every number conversion, the resource strings, the user
        /// level and host-started sequences. It is null until SetAlwaysView and again after
        /// CleanUp.
        /// </summary>
        private IAlwaysView objAlwaysView;
        /// <summary>
        /// RefreshStrings stores this, and the start and mode-change clicks call CommitDataChanges
        /// on it, so those clicks need RefreshStrings to have run with a non-null handler.
        /// </summary>
        private DTGCtrlItemHandler objCtrlItemhandler;

        /// <summary>
        /// Built over svItems in SetAppletItemManagRef, it registers sequences by name in the click
        /// handlers and looks them up by their state identifier in NotifyChanged.
        /// </summary>
        private DTGSequenceManager objSequenceManger;
        /// <summary>
        /// While true, the next start runs the full write-protect and setpoint-mode chain. While
        /// false, only the value is resent.
        /// </summary>
        private bool blnAllowSequence = false;
        /// <summary>
        /// The three sequence fields are registered on first click and reused afterwards.
        /// NotifyChanged starts objSeqSetpointMode and forces objSeqDigSetPointValue through these
        /// fields, not through its local lookups.
        /// </summary>
        private DTGSequence objSeqWriteProtectOFF;
        private DTGSequence objSeqSetpointMode;
        private DTGSequence objSeqDigSetPointValue;
        /// <summary>
        /// Holds the last sequence result. Click handlers and NotifyChanged overwrite it, and it is
        /// used only for the check and the log line that follow each call.
        /// </summary>
        private DRAVEVIO.DTM500.Library.GeneralCodes retCode = DRAVEVIO.DTM500.Library.GeneralCodes.OK;

        /// <summary>
        /// Each flag is set when its sequence reports Run and consumed when it then reports
        /// Stopped.
        /// </summary>
        private bool blnWriteProtectOFFStarted = false;
        /// <summary>
        /// SetpointMode_W is tracked here for the start direction only. The stop direction uses
        /// blnSeqStarted.
        /// </summary>
        private bool blnSetpointModeStarted = false;
        private bool blnDigitalSetpointValueStarted = false;
        /// <summary>
        /// Marks a Run of SetpointMode_W seen while stopping, so its Stopped state can release the
        /// communication flag.
        /// </summary>
        private bool blnSeqStarted = false;
        /// <summary>
        /// Set by IsFDTLocked. While true, ApplyUserLevel disables all three action buttons
        /// regardless of user level.
        /// </summary>
        private bool blnFdtLocked = false;
        #endregion

        /// <summary>
        /// Lock or Unlock the Control when Launched from FDT
        /// </summary>
        /// <param name="lockControl">True if Control has to be locked,else false</param>
        internal void IsFDTLocked(bool lockControl)
        {
            blnFdtLocked = lockControl;
            // The button states are recomputed at once, so the lock or unlock shows without
            // waiting for another refresh.
            ApplyUserLevel();
        }

        /// <summary>
        /// Enables the action buttons by lock state, user level and operation-mode state. It does
        /// nothing while no IAlwaysView is set.
        /// </summary>
        internal void ApplyUserLevel()
        {
            if (objAlwaysView != null)
            {
                // A host lock overrides the user level and disables all three actions.
                if (blnFdtLocked)
                {
                    btnChangeOperMode.Enabled = false;
                    btnStartSetPoint.Enabled = false;
                    btnStpMnl.Enabled = false;
                }
                else
                {
                    // Only the service and expert levels get any action. Every other level falls
                    // to the branch that disables all three.
                    if (objAlwaysView.UserLevel == SV4USER.SV4USER_SERVICE || objAlwaysView.UserLevel == SV4USER.SV4USER_EXPERT)
                    {
                        // A disabled mode combo means a manual setpoint is running, because the
                        // start click disables it and the stop click re-enables it. In that state
                        // only stop is offered.
                        if (dtgLblCmbUnit1.Enabled)
                        {
                            // While no manual setpoint is running, mode change is always offered,
                            // and start depends on the selected mode.
                            btnChangeOperMode.Enabled = true;
                            // Only the first two entries of the mode list allow a manual setpoint.
                            if (dtgLblCmbUnit1.SelectedIndex == 0 || dtgLblCmbUnit1.SelectedIndex == 1)
                            {
                                btnStartSetPoint.Enabled = true;
                            }
                            else
                            {
                                btnStartSetPoint.Enabled = false;
                            }
                        }
                        else
                        {
                            // While a manual setpoint is running, stop is enabled and start keeps
                            // whatever state the start click left it in.
                            btnChangeOperMode.Enabled = false;
                            btnStpMnl.Enabled = true;
                        }
                    }
                    else
                    {
                        // Users below service level get no actions.
                        btnChangeOperMode.Enabled = false;
                        btnStartSetPoint.Enabled = false;
                        btnStpMnl.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Must be set before RefreshStrings or ApplyUserLevel, since both do nothing while it is
        /// null.
        /// </summary>
        internal void SetAlwaysView(IAlwaysView alwaysView)
        {
            objAlwaysView = alwaysView;
        }

        /// <summary>
        /// Loads the localized captions and keeps the handler that the mode-change button commits
        /// through. It returns early, keeping the old captions, if either argument is null.
        /// </summary>
        public void RefreshStrings(DTGCtrlItemHandler ctrlItemhandler)
        {
            if (objAlwaysView == null)
                return;
            if (ctrlItemhandler == null)
                return;
            // The handler is stored only after both null checks pass, so a call with a null
            // handler keeps any handler stored earlier.
            objCtrlItemhandler = ctrlItemhandler;
            // The designer sets each Text to the same key string used here, so the raw keys show
            // until this method has run once with a host view.
            this.gbxAdjSetVal.Text = objAlwaysView.LoadResString("DTM_DEV_ADJUST_SET_VALUES");
            this.lblMaxWkRng.Text = objAlwaysView.LoadResString("DTM_MAX WORK RANGE");
            this.lblWkRng.Text = objAlwaysView.LoadResString("DTM_WORKING RANGE");
            this.lblSPW.Text = objAlwaysView.LoadResString("DTM_SP_W");
            this.lblPVX.Text = objAlwaysView.LoadResString("DTM_PV [X]");
            this.lblSP.Text = objAlwaysView.LoadResString("DTM_SWITCH POINTS");
            this.lblDevWX.Text = objAlwaysView.LoadResString("DTM_DEV.[W-X]");
            this.btnStartSetPoint.Text = objAlwaysView.LoadResString("DTM_SEND_MNLSP");
            this.btnStpMnl.Text = objAlwaysView.LoadResString("DTM_STOP_MNLSP");
            this.btnChangeOperMode.Text = objAlwaysView.LoadResString("DTM_CHANGE_OP_MODE");
            // The button states are re-applied after the captions are loaded.
            ApplyUserLevel();
        }

        /// <summary>
        /// Both switch-point icons start in their normal state.
        /// </summary>
        private void UpdatePicBox()
        {
            // The indices follow the key order set in InitializeComponent: 1 (RightNormal.bmp) and
            // 3 (LeftNormal.bmp) are the normal images, and AdjustValue switches to 0 and 2.
            this.picMin.Image = this.imageList1.Images[1];
            this.picMax.Image = this.imageList1.Images[3];
        }

        /// <summary>
        /// This fills the travel-range panel with a red diagonal cross hatch on a transparent
        /// background, so the navy valve-range panel behind it shows through the hatch.
        /// </summary>
        private void pntTravelRange_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics formGraphics = e.Graphics;

            System.Drawing.Drawing2D.HatchStyle HatchStyle1 = System.Drawing.Drawing2D.HatchStyle.DiagonalCross;
            // These assignments overwrite the shared colour fields, which pnlDeadBand_Paint also
            // sets to the same values.
            diagonalLineColor = System.Drawing.Color.Red;
            diagonalBackColor = System.Drawing.Color.Transparent;
            System.Drawing.Drawing2D.HatchBrush myBrush = new System.Drawing.Drawing2D.HatchBrush(HatchStyle1, diagonalLineColor, diagonalBackColor);
            // The hatch covers the panel's full current size, so it follows the width DrawPanels
            // assigns.
            formGraphics.FillRectangle(myBrush, 0, 0, pnlTravelRange.Width, pnlTravelRange.Size.Height);
        }

        //CONSTRUCTOR
        /// <summary>
        /// Initializes a new instance of the 'JALTAVAN.AdjustSetValue' class
        /// </summary>
        public AdjustSetValue()
        {
            //This Call is required by the Windows Form Designer.
            InitializeComponent();
            // These override the designer values, for example ComboWidth 203, and must follow
            // InitializeComponent or it would reset them.
            this.dtgLblCmbUnit1.WidthLabel = 130;
            this.dtgLblCmbUnit1.ComboWidth = 330;
            this.dtgLblCmbUnit1.WidthUnit = 5;
            // The overall width is set last, after the label, combo and unit widths have been
            // assigned.
            this.dtgLblCmbUnit1.Width = 503;
            // In the constructor the control has no window handle yet, so InvokeRequired reports
            // false and the icons are set directly on the constructing thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(UpdatePicBox));
            }
            else
            {
                UpdatePicBox();
            }
        }

        /// <summary>
        /// This releases the item store and the host reference through CleanUp and always reports
        /// OK.
        /// </summary>
        ViewResult  IView.Destroy()
        {
            CleanUp();
            return ViewResult.OK;
        }
 
        /// <summary>
        /// Hide and Show do nothing here and report OK, so the visible state is left to the host.
        /// </summary>
        ViewResult  IView.Hide()
        {
            return ViewResult.OK;
        } //Hide

        /// <summary>
        /// Entry point for every registered item change. Sequence-state items drive the
        /// manual-setpoint chain, and value items redraw the bars.
        /// </summary>
        ViewResult  IView.NotifyChanged
            (
            int lAppletItemHandle, 
            bool bShadowValue, 
            int lStateInfo,
            int lUserlong
            )
        {
            try
            {
                // Handles resolve to the items registered in SetAppletItemManagRef and to
                // sequence-state items. Any other handle yields null.
                DTGSVItem svitem = svItems.GetItemByHandle(lAppletItemHandle);

                if (svitem == null)
                {
                    // An unknown handle is the only case reported as an error. Any exception below
                    // is swallowed and reported as OK.
                    return ViewResult.Error;
                }
                // This value is used only for the null check on the range items.
                object varValue = svItems.GetItemCurrentValue(svitem.ItemName);

                // Return if NotifyChanged is Called, When Connection Status != connected 
                if ((lStateInfo & 8) < 0)
                {
                    return ViewResult.OK;
                }

                // This single state variable is shared by the three sequence branches below. Each
                // branch fetches the state fresh from its own sequence.
                DRAVEVIO.DTM500.Library.Sequence state;

                //Hanlde sequence Notification
                if (svitem.ItemType == DTGSVItemType.NOT_SV)
                {

                    // 1>If For Sequence Write Protect Off
                    if (svitem.ItemName == "&&Sequence_State&&WriteProtect_off_W")
                    {
                        // While the flag is off, notifications from the write-protect and mode
                        // sequences are ignored. This keeps them from restarting the chain when
                        // only the value is being resent.
                        if (false == blnAllowSequence)
                        {
                            return ViewResult.OK;
                        }
                        // This local hides the field of the same name. Clearing it at the end of
                        // the branch leaves the field registered, so later clicks can start it
                        // again.
                        DTGSequence objSeqWriteProtectOFF;
                        // The lookup uses the full identifier, including the sequence-state
                        // prefix, that arrived in the notification.
                        objSeqWriteProtectOFF = objSequenceManger.GetSequenceByIdentifier(svitem.ItemName);
                        if (objSeqWriteProtectOFF != null)
                        {
                            // Get sequence current State
                            state = objSeqWriteProtectOFF.FetchSequenceState();

                            // Only Run and Stopped are handled. Any other state leaves the flags
                            // unchanged.
                            switch (state)
                            {
                                case DRAVEVIO.DTM500.Library.Sequence.SequenceRun:
                                    {
                                        blnWriteProtectOFFStarted = true;
                                        break;
                                    }
                                case DRAVEVIO.DTM500.Library.Sequence.SequenceStopped:// Seq Stooped
                                    {

                                        // This acts only on a Stopped state that follows a Run
                                        // state seen here. A Stopped state reported before the
                                        // sequence ever ran does not advance the chain.
                                        if (blnWriteProtectOFFStarted == true)
                                        {
                                            // This variable is set to true in start Always View method
                                            if (blnStartManualSetPoint == true)
                                            {
                                                // This is the point where the chain's direction is
                                                // decided: Setpoint_Source gets 1 when a manual
                                                // setpoint is being started and 0 when it is being
                                                // stopped. It is written only after write protection
                                                // has been switched off, and before SetpointMode_W
                                                // is started.
                                                TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.SVT_CHAR, "Setpoint_Source", false, DTGSVItemType.BUILTIN_SEQUENCE_IDENT, 1);
                                            }
                                            else
                                            {
                                                TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.SVT_CHAR, "Setpoint_Source", false, DTGSVItemType.BUILTIN_SEQUENCE_IDENT, 0);
                                            }
                                            // Starting SetpointMode_W links the chain, because
                                            // that sequence's own Run and Stopped notifications
                                            // arrive in the next branch of this method.
                                            retCode = objSeqSetpointMode.Start();
                                            if (retCode != DRAVEVIO.DTM500.Library.GeneralCodes.OK)
                                            {
                                                DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "The                                            status of sequence 'SetpointMode_W' is " + retCode.ToString());
                                            }
                                            // Clearing the flag means a second Stopped
                                            // notification without a new Run cannot start
                                            // SetpointMode_W twice.
                                            blnWriteProtectOFFStarted = false;
                                        }
                                        break;
                                    }
                            }// end switch
                        }
                        objSeqWriteProtectOFF = null;
                    }
                    else
// 2>If For Sequence Setpoint Mode
                        if (svitem.ItemName == "&&Sequence_State&&SetpointMode_W")
                        {
                            // Same gate as for WriteProtect_off_W.
                            if (false == blnAllowSequence)
                            {
                                return ViewResult.OK;
                            }
                            DTGSequence objSeqSetpointmode;
                            //find the sequence with the identifier
                            objSeqSetpointmode = objSequenceManger.GetSequenceByIdentifier(svitem.ItemName);
                            // If the identifier is not found, the notification is ignored and the
                            // chain does not advance.
                            if (objSeqSetpointmode != null)
                            {
                                // Get  Current State
                                state = objSeqSetpointmode.FetchSequenceState();
                                // The same SetpointMode_W notification ends differently depending
                                // on direction. When starting, it hands over to
                                // DigitalSetpointValue_W. When stopping, it ends communication.
                                if (blnStartManualSetPoint == true)
                                {
                                    switch (state)
                                    {
                                        case DRAVEVIO.DTM500.Library.Sequence.SequenceRun:
                                            {
                                                blnSetpointModeStarted = true;
                                                break;
                                            }
                                        case DRAVEVIO.DTM500.Library.Sequence.SequenceStopped:// Seq Stooped
                                            {

                                                if (blnSetpointModeStarted == true)
                                                {
                                                    // The wait cursor is shown for the 2000 ms pause
                                                    // that comes before the value sequence is forced.
                                                    this.Cursor = Cursors.WaitCursor;
                                                    System.Threading.Thread.Sleep(2000);
                                                    // The manual value is sent only after the device has
                                                    // confirmed the setpoint mode change. Forcing it
                                                    // earlier would send the value before the mode
                                                    // applies.
                                                    retCode = objSeqDigSetPointValue.Force();
                                                    if (retCode != DRAVEVIO.DTM500.Library.GeneralCodes.OK)
                                                    {
                                                        DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "The status of sequence 'DigitalSetpointValue_W' is " + retCode.ToString());
                                                    }
                                                    blnSetpointModeStarted = false;
                                                    // After the first successful manual start, later
                                                    // start clicks skip write protection and mode
                                                    // switching and only resend the value. This holds
                                                    // until the stop button sets the flag again.
                                                    blnAllowSequence = false;
                                                    // The cursor is restored only on this path. Other
                                                    // exits from the branch never change it.
                                                    this.Cursor = Cursors.Default;
                                                }
                                                break;
                                            }
                                    }// end switch
                                }
                                else
                                {
                                    switch (state)
                                    {
                                        case DRAVEVIO.DTM500.Library.Sequence.SequenceRun:
                                            {
                                                // A separate flag from blnSetpointModeStarted means
                                                // a Run seen in one direction is not consumed by a
                                                // Stopped state handled in the other direction.
                                                blnSeqStarted = true;
                                                break;
                                            }
                                        case DRAVEVIO.DTM500.Library.Sequence.SequenceStopped:// Seq Stooped
                                            {
                                                if (blnSeqStarted == true)
                                                {
                                                    blnSeqStarted = false;
                                                    // In the stop direction, SetpointMode_W is the last
                                                    // step, so the communication flag is released here.
                                                    svItems.PutItemValue("&&private&&CommunicationActive", false);
                                                }
                                                break;
                                            }
                                    }// end switch
                                }
                                // Like the other locals, clearing this leaves the registered field
                                // intact.
                                objSeqSetpointmode = null;
                            }
                        }
                        else
                        {
                            // 3>If For Sequence Digital Setpoint Value
                            if (svitem.ItemName == "&&Sequence_State&&DigitalSetpointValue_W")
                            {
                                // Unlike the two branches above, this one is not gated by
                                // blnAllowSequence, so it acts on notifications both in the full
                                // chain and after a value-only resend.
                                DTGSequence objSeqDigitalStpValue;
                                //find the sequence with the identifier
                                objSeqDigitalStpValue = objSequenceManger.GetSequenceByIdentifier(svitem.ItemName);
                                if (objSeqDigitalStpValue != null)
                                {
                                    state = objSeqDigitalStpValue.FetchSequenceState();
                                    switch (state)
                                    {
                                        case DRAVEVIO.DTM500.Library.Sequence.SequenceRun:
                                            {
                                                blnDigitalSetpointValueStarted = true;
                                                break;
                                            }
                                        case DRAVEVIO.DTM500.Library.Sequence.SequenceStopped:// Seq Stooped
                                            {
                                                if (blnDigitalSetpointValueStarted == true)
                                                {
                                                    blnDigitalSetpointValueStarted = false;
                                                    // DigitalSetpointValue_W is the last step when
                                                    // starting, so the communication flag is released
                                                    // when it stops after running.
                                                    svItems.PutItemValue("&&private&&CommunicationActive", false);
                                                }
                                                break;
                                            }
                                    }// end switch
                                }
                            }
                        }
                }

                // Sequence-state identifiers match none of these labels, so after a sequence
                // branch the method falls through to return OK.
                switch (svitem.ItemName)
                {
                    case SVD_ALARM_MAX:
                    case SVD_ALARM_MIN:
                    case SVD_VENTILEBENCH_MAX:
                    case SVD_VENTILEBENCH_MIN:
                    case SVD_TRAVELRANGE_MAX:
                    case SVD_TRAVELRANGE_MIN:
                        {
                            // The range bar is redrawn only when all six range and alarm values
                            // are known. Until then the previous layout stays.
                            if (varValue == null || svItems.GetItemCurrentValue(SVD_ALARM_MAX) == null ||
                                    svItems.GetItemCurrentValue(SVD_ALARM_MIN) == null ||
                                    svItems.GetItemCurrentValue(SVD_VENTILEBENCH_MAX) == null ||
                                    svItems.GetItemCurrentValue(SVD_VENTILEBENCH_MIN) == null ||
                                    svItems.GetItemCurrentValue(SVD_TRAVELRANGE_MAX) == null ||
                                    svItems.GetItemCurrentValue(SVD_TRAVELRANGE_MIN) == null)
                            {
                                return ViewResult.OK;
                            }
                            // Values are parsed with the host frame culture. Math.Round rounds
                            // halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
                            dblAlarmMax = Math.Round(Convert.ToDouble(svItems.GetItemCurrentValue(SVD_ALARM_MAX), objAlwaysView.CurrentFrameCulture));
                            dblAlarmMin = Math.Round(Convert.ToDouble(svItems.GetItemCurrentValue(SVD_ALARM_MIN), objAlwaysView.CurrentFrameCulture));
                            intVentilMax = Math.Round(Convert.ToDouble(svItems.GetItemCurrentValue(SVD_VENTILEBENCH_MAX), objAlwaysView.CurrentFrameCulture));
                            // The valve minimum is stored without rounding, unlike the other five.
                            intVentilMin = Convert.ToDouble(svItems.GetItemCurrentValue(SVD_VENTILEBENCH_MIN), objAlwaysView.CurrentFrameCulture);
                            intTravelMax = Math.Round(Convert.ToDouble(svItems.GetItemCurrentValue(SVD_TRAVELRANGE_MAX), objAlwaysView.CurrentFrameCulture));
                            intTravelMin = Math.Round(Convert.ToDouble(svItems.GetItemCurrentValue(SVD_TRAVELRANGE_MIN), objAlwaysView.CurrentFrameCulture));
                            // Notifications can arrive off the UI thread, so layout changes are
                            // marshalled onto it.
                            if (this.InvokeRequired)
                            {
                                // BeginInvoke only queues DrawPanels, so NotifyChanged returns OK
                                // before the layout has actually changed.
                                this.BeginInvoke(new MethodInvoker(DrawPanels));
                            }
                            else
                            {
                                DrawPanels();
                            }
                            break;
                        }
                    // All four items share AdjustValue, which redraws every bar whichever value
                    // changed, so a change to one item also refreshes the others from the store.
                    case SVD_SV_SHADOW_PERCENT:
                    case SVD_ACTIVE_DEADBAND:
                    case SVD_PV:
                    case SVD_VV:
                        {
                            // For Item PV Set for item value;
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke(new MethodInvoker(AdjustValue));
                            }
                            else
                            {
                                AdjustValue();
                            }
                            break;
                        }
                }// End switch
                // This is reached for sequence items, for range items once all six are present,
                // and for items matching no case.
                return ViewResult.OK;
            }
            catch (Exception)
            {
                return ViewResult.OK;
            }
        } // NotifyChanged

        /// <summary>
        /// Redraws the position bar (X), the setpoint bar (W), the deviation bar, the deadband, and
        /// the min and max alarm icons from the current item values. It must run on the UI thread.
        /// </summary>
        private void AdjustValue()
        {
            //Declare local variable
            double dblMiddlePX = 0;
            // This holds a signed pixel width, negative for values below zero, and it is reused
            // for each of the three bars in turn.
            double dblWXWidth = 0;
            //Assign values;
            dblAlarmMin = Convert.ToDouble(svItems.GetItemCurrentValue(SVD_ALARM_MIN), objAlwaysView.CurrentFrameCulture);
            // Both alarm limits are read unrounded here, although DrawPanels rounds them to whole
            // percent when it places the icons.
            dblAlarmMax = Convert.ToDouble(svItems.GetItemCurrentValue(SVD_ALARM_MAX), objAlwaysView.CurrentFrameCulture);
            dblReadBack = Convert.ToDouble(svItems.GetItemCurrentValue(SVD_PV, true), objAlwaysView.CurrentFrameCulture);
            // The bar origin is the travel-range start in pnlBasis coordinates. pnlWx sits at the
            // same offset in its group as pnlBasis does, so the bars line up with the range bar
            // above.
            dblMiddlePX = Convert.ToDouble(pnlValueRange.Left + pnlTravelRange.Left, objAlwaysView.CurrentFrameCulture);
            // Percent is mapped onto the travel-range width. For example, with a width of 332 and
            // a PV of 50, the bar is 166 px wide.
            dblWXWidth = Convert.ToDouble(pnlTravelRange.Width * dblReadBack / 100, objAlwaysView.CurrentFrameCulture);

            //Set the width and left position
            if (dblWXWidth < 0)
            {
                // A negative value grows the bar to the left of the origin. For example, a PV of
                // -5 gives -16.6, so Left moves 16.6 px back and Width becomes 16.6.
                // Convert.ToInt32 rounds both to 17.
                this.pnlShapeX.Left = Convert.ToInt32((dblMiddlePX + dblWXWidth), objAlwaysView.CurrentFrameCulture);
                // The negated width keeps Width positive, since a control width cannot be
                // negative.
                this.pnlShapeX.Width = Convert.ToInt32((-1 * dblWXWidth), objAlwaysView.CurrentFrameCulture);
            }
            else
            {
                // A value of zero or more starts the bar at the origin and grows it to the right.
                this.pnlShapeX.Left = Convert.ToInt32((dblMiddlePX), objAlwaysView.CurrentFrameCulture);
                this.pnlShapeX.Width = Convert.ToInt32((dblWXWidth), objAlwaysView.CurrentFrameCulture);
            }

            //Set to Minumim Value
            if (dblWXWidth == 0)
            {
                // A zero value still draws a 1 px mark, so the bar never disappears.
                pnlShapeX.Width = 1;
            }

            // The min icon switches to images[0] while the position is below Alarm_Min. Otherwise
            // it shows images[1].
            if (dblAlarmMin > dblReadBack)
            {
                // The image is reassigned only when it differs, while the normal branch below
                // assigns unconditionally on every call.
                if (this.picMin.Image != this.imageList1.Images[0])
                {
                    this.picMin.Image = this.imageList1.Images[0];
                }
            }
            else
            {
                // At a position equal to Alarm_Min the icon stays normal, because the test is
                // strict.
                this.picMin.Image = this.imageList1.Images[1];
            }
            // The max icon switches to images[2] while the position is above Alarm_Max. Otherwise
            // it shows images[3].
            if (dblAlarmMax < dblReadBack)
            {
                if (this.picMax.Image != this.imageList1.Images[2])
                {
                    this.picMax.Image = this.imageList1.Images[2];
                }
            }
            else
            {
                // At a position equal to Alarm_Max the icon stays normal, because the test is
                // strict.
                this.picMax.Image = this.imageList1.Images[3];
            }
            // For Item SV_shadow_Percent
            dblSetPoint = Convert.ToDouble(svItems.GetItemCurrentValue(SVD_SV_SHADOW_PERCENT, false), objAlwaysView.CurrentFrameCulture);
            // The setpoint bar uses the same origin and scale as the position bar, so W and X line
            // up. For example, a width of 332 and an SV of 25 give 83 px.
            dblMiddlePX = Convert.ToDouble(pnlValueRange.Left + pnlTravelRange.Left, objAlwaysView.CurrentFrameCulture);
            dblWXWidth = Convert.ToDouble(pnlTravelRange.Width * dblSetPoint / 100, objAlwaysView.CurrentFrameCulture);

            //Set the width and left position
            if (dblWXWidth < 0)
            {
                // Negative setpoints grow to the left of the origin, exactly as for the position
                // bar.
                this.pnlShapeW.Left = Convert.ToInt32((dblMiddlePX + dblWXWidth), objAlwaysView.CurrentFrameCulture);
                this.pnlShapeW.Width = Convert.ToInt32((-1 * dblWXWidth), objAlwaysView.CurrentFrameCulture);
            }
            else
            {
                this.pnlShapeW.Left = Convert.ToInt32((dblMiddlePX), objAlwaysView.CurrentFrameCulture);
                this.pnlShapeW.Width = Convert.ToInt32((dblWXWidth), objAlwaysView.CurrentFrameCulture);
            }

            //Set to Minumim Value
            if (dblWXWidth == 0)
            {
                // As with the position bar, a zero setpoint is shown as a 1 px mark.
                this.pnlShapeW.Width = 1;
            }

            // For Item VV
            dblDevation = Convert.ToDouble(svItems.GetItemCurrentValue(SVD_VV, true), objAlwaysView.CurrentFrameCulture);
            // pnlBasis.Width is used as the scale, but the deviation bar lives in panel1. The
            // designer sizes both at 472 px, so the centre is 236.
            dblMiddlePX = Convert.ToDouble(this.pnlBasis.Width / 2, objAlwaysView.CurrentFrameCulture);
            // The full bar spans -10 % to +10 %, matching the labels. For example, a VV of 2.5
            // gives 472 * 2.5 / 20 = 59 px to the right of the centre.
            dblWXWidth = Convert.ToDouble(this.pnlBasis.Width * dblDevation / 20, objAlwaysView.CurrentFrameCulture);
            //Get Devaition and write in the SVD for PostProcess VV_print
            string vvPrint = string.Format(objAlwaysView.CurrentFrameCulture, "{0:0.00}", dblDevation);
            // VV_Print holds the deviation with two decimals in the frame culture. For example,
            // 1.234 becomes "1.23", or "1,23" in a comma culture.
            svItems.PutItemValue("VV_Print", vvPrint);

            //Set the width and left position
            if (dblWXWidth < 0)
            {
                // A deviation below -10 % is clamped to the left edge, so the bar is at most the
                // half width.
                if (dblWXWidth < (-1 * dblMiddlePX))
                {
                    // The bar is pinned to the left edge of panel1 and spans the full half width,
                    // 236 px at the designer size.
                    this.pnlWxBack.Left = 0;
                    this.pnlWxBack.Width = Convert.ToInt32((dblMiddlePX), objAlwaysView.CurrentFrameCulture);
                }
                else
                {
                    // For example, a VV of -2.5 gives -59, so Left is 236 - 59 = 177 and Width is
                    // 59.
                    this.pnlWxBack.Left = Convert.ToInt32((dblMiddlePX + dblWXWidth), objAlwaysView.CurrentFrameCulture);
                    this.pnlWxBack.Width = Convert.ToInt32((-1 * dblWXWidth), objAlwaysView.CurrentFrameCulture);
                }
            }
            else
            {
                // A positive deviation starts at the centre and grows to the right.
                this.pnlWxBack.Left = Convert.ToInt32((dblMiddlePX), objAlwaysView.CurrentFrameCulture);
                this.pnlWxBack.Width = Convert.ToInt32((dblWXWidth), objAlwaysView.CurrentFrameCulture);
            }

            //Set to Minumim Value
            if (dblWXWidth == 0)
            {
                // A zero deviation leaves a 1 px mark at the centre, so the bar never disappears.
                this.pnlWxBack.Width = 1;
            }

            //For Item Aktiv_Deadband_Value
            dblDeadBand = Convert.ToDouble(svItems.GetItemCurrentValue(SVD_ACTIVE_DEADBAND, true), objAlwaysView.CurrentFrameCulture);
            // The deadband is drawn on the same ±10 % scale and covers ± deadband around the
            // centre. For example, 0.5 gives 0.5 * 472 / 10 = 23.6, which rounds to 24 px.
            this.pnlDeadBand.Width = Convert.ToInt32(((dblDeadBand) * this.pnlBasis.Width / 10), objAlwaysView.CurrentFrameCulture);
            // The deadband is centred with integer division. For example, (472 - 24) / 2 = 224.
            this.pnlDeadBand.Left = Convert.ToInt32((this.pnlBasis.Width - this.pnlDeadBand.Width) / 2, objAlwaysView.CurrentFrameCulture);
        }

        /// <summary>
        /// Binds the item store, creates the sequence manager and registers every item this panel
        /// reads or writes. Each failure is logged and registration continues, so one pass reports
        /// all failures. Any failure makes the result Error.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                // The manager is kept for DrawPanels, which reads by item handle through it.
                this.appletItemManager = clsAppletItemManager;
                // A new store is built on each call and bound to the view handle that the host
                // passes.
                svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                bool blnSuccess = true;

                // Both flags are reset so the first manual start after attach runs the full chain:
                // write protect off, setpoint mode, then value.
                blnAllowSequence = true;
                // Setting the direction to start here means the first chain notifications after
                // attach write Setpoint_Source as 1.
                blnStartManualSetPoint = true;

                // Register Private 
                this.dtgLabelTextUnit5.OutputCurrent = false;
                // SequenceManger
                objSequenceManger = new DTGSequenceManager(svItems);

                // CommunicationActive is the private flag that the click handlers raise and that
                // the chain's last step or a failed start lowers.
                if (svItems.Register(DataTypeId.SVT_LONG, "&&private&&CommunicationActive", false, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Failed to Register Private                      Applet item &&private&&CommunicationActive");
                    blnSuccess = false;
                }
                // The alarms are registered as float and the range items as char. NotifyChanged
                // converts all of them to double through the host culture, whatever their type.
                if (svItems.Register(DataTypeId.SVT_FLOAT, SVD_ALARM_MAX, true, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Failed to Register SVD                          Object Alarm_Max");
                    blnSuccess = false;
                }
                if (svItems.Register(DataTypeId.SVT_FLOAT, SVD_ALARM_MIN, true, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Failed to Register SVD                          Object Alarm_Min");
                    blnSuccess = false;
                }
                if (svItems.Register(DataTypeId.SVT_CHAR, SVD_VENTILEBENCH_MAX, true, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Failed to Register SVD                          Object Ventilbereich_max");
                    blnSuccess = false;
                }
                if (svItems.Register(DataTypeId.SVT_CHAR, SVD_VENTILEBENCH_MIN, true, 200, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Failed to Register SVD                          Object Ventilbereich_min");
                    blnSuccess = false;
                }
                if (svItems.Register(DataTypeId.SVT_CHAR, SVD_TRAVELRANGE_MAX, true, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Failed to Register SVD                          Object Travelrange_max");
                    blnSuccess = false;
                }
                if (svItems.Register(DataTypeId.SVT_CHAR, SVD_TRAVELRANGE_MIN, true, 200, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Failed to Register SVD                          Object Travelrange_min");
                    blnSuccess = false;
                }
                // PV, VV and SV pass an extra argument of 10, the range minimums and the deadband
                // pass 200, and the mode passes 3000. The other items use the overload without it.
                if (svItems.Register(DataTypeId.SVT_FLOAT, SVD_PV, true, 10, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Failed to Register SVD                          Object PV");
                    blnSuccess = false;
                }
                if (svItems.Register(DataTypeId.SVT_FLOAT, SVD_VV, true, 10, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Failed to Register SVD                          Object VV");
                    blnSuccess = false;
                }
                if (svItems.Register(DataTypeId.SVT_FLOAT, SVD_ACTIVE_DEADBAND, true, 200, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Failed to Register SVD                          Object Aktiv_Deadband_Value");
                    blnSuccess = false;
                }
                if (svItems.Register(DataTypeId.SVT_CHAR, SVD_GMODE_TRAGETMODE, true, 3000, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Failed to Register SVD                          Object gMode_TargetMode");
                    blnSuccess = false;
                }
                // SV_shadow_Percent is registered with false, as is VV_Print, and AdjustValue
                // reads it with false as well.
                if (svItems.Register(DataTypeId.SVT_FLOAT, SVD_SV_SHADOW_PERCENT, false, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Failed to Register SVD                          Object SV_shadow_Percent");
                    blnSuccess = false;
                }
                if (svItems.Register(DataTypeId.SVT_FLOAT, SVD_SV, true, 10, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Failed to Register SVD                          Object SV");
                    blnSuccess = false;
                }
                // VV_Print is the string item that AdjustValue fills with the formatted deviation
                // on every redraw.
                if (svItems.Register(DataTypeId.SVT_STRING, "VV_Print", false, DTGSVItemType.BUILTIN_SEQUENCE_IDENT) == null)
                {
                    // Regitration of SVD Failed...
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register VV_Print");
                    blnSuccess = false;
                }

                // A single failed registration makes the whole result Error, even though the other
                // items stay registered.
                if (blnSuccess)
                    return ViewResult.OK;
                else
                    return ViewResult.Error;
            }
            catch (NullReferenceException ex)
            {
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Exception Occured in Sensor                     configuration :" + ex.Message);
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "Stack Trace :" + ex.StackTrace);
                return ViewResult.Error;
            }
        } // SetAppletItemManagRef

        ViewResult  IView.Show()
        {
            return ViewResult.OK;
        } //Show

        /// <summary>
        /// The deadband gets the same red cross hatch, sized to the width AdjustValue last
        /// assigned.
        /// </summary>
        private void pnlDeadBand_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics formGraphics = e.Graphics;

            System.Drawing.Drawing2D.HatchStyle HatchStyle1 = System.Drawing.Drawing2D.HatchStyle.DiagonalCross;
            diagonalLineColor = System.Drawing.Color.Red;
            diagonalBackColor = System.Drawing.Color.Transparent;
            System.Drawing.Drawing2D.HatchBrush myBrush = new System.Drawing.Drawing2D.HatchBrush(HatchStyle1, diagonalLineColor, diagonalBackColor);
            // The fill covers the panel's full size, so it follows every width change that
            // AdjustValue makes.
            formGraphics.FillRectangle(myBrush, 0, 0, pnlDeadBand.Size.Width, pnlDeadBand.Size.Height);
        }

        /// <summary>
        /// After this runs, svItems is null. Later notifications fail inside the try block and
        /// return OK.
        /// </summary>
        private void CleanUp()
        {
            // The null check lets CleanUp run more than once without failing.
            if (svItems != null)
            {
                svItems.Dispose();
                svItems = null;
            }
            // Clearing the host view makes ApplyUserLevel and RefreshStrings do nothing
            // afterwards.
            objAlwaysView = null;
        }

        /// <summary>
        /// Starts the manual setpoint. Either the full chain runs or, once started, only the value
        /// is resent. CommunicationActive stays true until the chain's last step or a failed start
        /// clears it.
        /// </summary>
        private void btnStartSetPoint_Click(object sender, System.EventArgs e)
        {
            // Pending edits are committed first, so the manual value entered in the
            // Digital_SetPoint field reaches the item store before any sequence is started.
            objCtrlItemhandler.CommitDataChanges();
            // The flag is raised before any sequence starts. Each failure path below lowers it
            // again.
            svItems.PutItemValue("&&private&&CommunicationActive", true);
            if (objSeqDigSetPointValue == null)
            {
                // DigitalSetpointValue_W is registered on both paths, because the chain in
                // NotifyChanged forces this field at its end.
                objSeqDigSetPointValue = objSequenceManger.RegisterSequence("DigitalSetpointValue_W", 0000);
            }
            // This fixes the direction before any notification arrives, so the WriteProtect_off_W
            // branch writes Setpoint_Source as 1.
            blnStartManualSetPoint = true;
            // To Enable,  disable sequence notification
            if (blnAllowSequence == true)
            {
                // The sequences are registered on first use and then reused. Only the
                // WriteProtect_off_W start happens here; the rest of the chain is driven from
                // NotifyChanged.
                if (objSeqWriteProtectOFF == null)
                {
                    objSeqWriteProtectOFF = objSequenceManger.RegisterSequence("WriteProtect_off_W", 000);
                }
                if (objSeqSetpointMode == null)
                {
                    objSeqSetpointMode = objSequenceManger.RegisterSequence("SetpointMode_W", 000);
                }
                // Only this start is issued here. If it fails, no notification advances the chain
                // and blnAllowSequence stays true for the next click.
                retCode = objSeqWriteProtectOFF.Start();
                if (retCode != DRAVEVIO.DTM500.Library.GeneralCodes.OK)
                {
                    svItems.PutItemValue("&&private&&CommunicationActive", false);
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "The status of sequence                                 'WriteProtect_off_W' is " + retCode.ToString());
                }
                else
                {
                    // Both outcomes are logged with the returned status, so the log records every
                    // start attempt.
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "The status of sequence                                 'WriteProtect_off_W' is " + retCode.ToString());
                }
            }
            else
            {
                // This is the path after a completed manual start: only the value is sent. It goes
                // through the host instead of through the chain.
                retCode = objAlwaysView.StartSequence("DigitalSetpointValue_W");
                if (retCode != DRAVEVIO.DTM500.Library.GeneralCodes.OK)
                {
                    svItems.PutItemValue("&&private&&CommunicationActive", false);
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "The status of sequence                                 'DigitalSetpointValue_W' is " + retCode.ToString());
                }
                else
                {
                    DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "The status of sequence                                 'DigitalSetpointValue_W' is " + retCode.ToString());
                }
            }
            // Enable Controls
            this.btnStartSetPoint.Enabled = true;
            this.btnChangeOperMode.Enabled = false;
            this.btnStpMnl.Enabled = true;
            dtgLblCmbUnit1.Enabled = false;
        }

        /// <summary>
        /// Stops the manual setpoint by running the same chain with Setpoint_Source set to 0.
        /// </summary>
        private void btnStpMnl_Click(object sender, System.EventArgs e)
        {
            // The flag is raised before the chain starts. In the stop direction, SetpointMode_W's
            // final Stopped notification lowers it.
            svItems.PutItemValue("&&private&&CommunicationActive", true);
            // Re-arming the flag lets the write-protect and mode notifications drive the chain
            // again, this time in the stop direction.
            blnAllowSequence = true;
            // A false direction makes the WriteProtect_off_W branch write Setpoint_Source as 0,
            // and it makes SetpointMode_W's Stopped state end the chain.
            blnStartManualSetPoint = false;
            // The sequences are registered on first use, as in the start click, and then reused.
            if (objSeqWriteProtectOFF == null)
            {
                objSeqWriteProtectOFF = objSequenceManger.RegisterSequence("WriteProtect_off_W", 000);
            }
            if (objSeqSetpointMode == null)
            {
                objSeqSetpointMode = objSequenceManger.RegisterSequence("SetpointMode_W", 000);
            }
            // As in the start click, only this first step is started here, and NotifyChanged
            // drives the rest.
            retCode = objSeqWriteProtectOFF.Start();
            if (retCode != DRAVEVIO.DTM500.Library.GeneralCodes.OK)
            {
                svItems.PutItemValue("&&private&&CommunicationActive", false);
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "The status of sequence                         'WriteProtect_off_W' is " + retCode.ToString());
            }
            else
            {
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "The status of sequence                         'WriteProtect_off_W' is " + retCode.ToString());
            }
            // Enable Controls
            this.btnStpMnl.Enabled = false;
            this.btnStartSetPoint.Enabled = true;
            this.btnChangeOperMode.Enabled = true;
            dtgLblCmbUnit1.Enabled = true;
        }
        /// <summary>
        /// Any mode change disables stop. Start is allowed only for the first two modes.
        /// </summary>
        private void dtgLblCmbUnit1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only indices 0 and 1 allow a manual start. In both branches stop is disabled,
            // because changing the mode ends the stop option.
            if (dtgLblCmbUnit1.SelectedIndex == 0 || dtgLblCmbUnit1.SelectedIndex == 1)
            {
                btnStartSetPoint.Enabled = true;
                btnStpMnl.Enabled = false;
            }
            else
            {
                btnStartSetPoint.Enabled = false;
                btnStpMnl.Enabled = false;
            }

        }

        /// <summary>
        /// Pending edits are committed before and after the download sequence. This needs
        /// RefreshStrings to have stored the handler.
        /// </summary>
        private void btnChangeOperMode_Click(object sender, System.EventArgs e)
        {
            // The first commit pushes pending edits, including the selected mode, into the store
            // before the host runs the download.
            objCtrlItemhandler.CommitDataChanges();
            // The download is started by the host view, not through objSequenceManger, so
            // NotifyChanged does not track its state.
            retCode = objAlwaysView.StartSequence("DownloadPositionerForm");
            if (retCode != DRAVEVIO.DTM500.Library.GeneralCodes.OK)
            {
                // On failure the communication flag is cleared, as in the other handlers.
                svItems.PutItemValue("&&private&&CommunicationActive", false);
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "The status of sequence                         'DownloadPositionerForm' is " + retCode.ToString());
            }
            else
            {
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("ABBDTMTZIDC HART AdjustSetValues", "The status of sequence                         'DownloadPositionerForm' is " + retCode.ToString());
            }
            // The second commit runs whatever the start result was.
            objCtrlItemhandler.CommitDataChanges();
        }

        /// <summary>
        /// Lays out the valve range, the travel range, their edge labels and the switch-point icons
        /// from the device values. It must run on the UI thread.
        /// </summary>
        private void DrawPanels()
        {
            // This holds a running x offset in groupBox2 coordinates. It is first set for the
            // valve range and then for the travel range.
            int intRangeLeftPX = 0;
            //Adjust the Alarm_Max & Alarm_Min and set it within the Ventil Bench

            appletItemManager.fncGetUInt(svItems.GetItemByName(SVD_VENTILEBENCH_MAX).ItemHandle, ref dblAlarmMax, true);
            // The switch points are rounded to whole percent before positioning.
            int dblFieldAlarmMax = Convert.ToInt32(svItems.GetItemCurrentValue(SVD_ALARM_MAX, true), objAlwaysView.CurrentFrameCulture);
            // Convert.ToInt32 rounds halves to even, so switch points of 10.5 and 11.5 both become
            // whole percent, 10 and 12.
            int dblFieldAlarmMin = Convert.ToInt32(svItems.GetItemCurrentValue(SVD_ALARM_MIN, true), objAlwaysView.CurrentFrameCulture);
            // Range values are read on a scale where 10000 spans the full width of the panel's
            // parent.
            intVentilMax = Math.Round(Convert.ToDouble(svItems.GetItemCurrentValue(SVD_VENTILEBENCH_MAX, true), objAlwaysView.CurrentFrameCulture));
            // The valve minimum is again kept unrounded and positions the left edge of
            // pnlValueRange with its fraction.
            intVentilMin = Convert.ToDouble(svItems.GetItemCurrentValue(SVD_VENTILEBENCH_MIN, true), objAlwaysView.CurrentFrameCulture);
            intTravelMax = Math.Round(Convert.ToDouble(svItems.GetItemCurrentValue(SVD_TRAVELRANGE_MAX, true), objAlwaysView.CurrentFrameCulture));
            intTravelMin = Math.Round(Convert.ToDouble(svItems.GetItemCurrentValue(SVD_TRAVELRANGE_MIN, true), objAlwaysView.CurrentFrameCulture));

            // First Set the Valve Range .
            this.pnlValueRange.Left = Convert.ToInt32((intVentilMin * this.pnlValueRange.Parent.Width / 10000), objAlwaysView.CurrentFrameCulture);
            // The width runs from the rounded left edge to the max point. For example, with a
            // parent of 472, min 1000 and max 9000: Left = 47 and Width = 424.8 - 47, which rounds
            // to 378.
            this.pnlValueRange.Width = Convert.ToInt32((intVentilMax * this.pnlValueRange.Parent.Width / 10000 - this.pnlValueRange.Left), objAlwaysView.CurrentFrameCulture);

            // With the designer layout this is 72 + 8 + 34 = 114, the left edge of the valve range
            // in groupBox2.
            intRangeLeftPX = grpValueRange.Left + pnlBasis.Left + pnlValueRange.Left;
            // Each label is centred on its edge. For example, lblVentilMin is 21 px wide, so it is
            // placed at 114 - 10 = 104.
            this.lblVentilMin.Left = intRangeLeftPX - lblVentilMin.Width / 2;
            // The max label is centred on the right edge at the left offset plus the valve-range
            // width.
            this.lblVentilMax.Left = intRangeLeftPX + pnlValueRange.Width - lblVentilMax.Width / 2;

            //left pos of pnlTravelRange
            this.pnlTravelRange.Left = Convert.ToInt32((intTravelMin * this.pnlTravelRange.Parent.Width / 10000), objAlwaysView.CurrentFrameCulture);
            // The travel range is placed inside pnlValueRange, so its min and max are relative to
            // the valve range, not to the whole bar.
            this.pnlTravelRange.Width = Convert.ToInt32((intTravelMax * this.pnlTravelRange.Parent.Width / 10000 - this.pnlTravelRange.Left), objAlwaysView.CurrentFrameCulture);

            // This is the screen x of the travel-range start in groupBox2 coordinates. It adds
            // each parent's offset so the labels can be centred on the bar edges.
            intRangeLeftPX = grpValueRange.Left + pnlBasis.Left + pnlTravelRange.Parent.Left + pnlTravelRange.Left;
            // With the designer values this offset is 72 + 8 + 34 + 35 = 149, so the 21 px
            // lblHubMin is placed at 139.
            this.lblHubMin.Left = intRangeLeftPX - lblHubMin.Width / 2;
            // With a width of 332 and the 33 px lblHubMax, the label is placed at 149 + 332 - 16 =
            // 465.
            this.lblHubMax.Left = intRangeLeftPX + pnlTravelRange.Width - lblHubMax.Width / 2;

            // The min switch-point icon sits just left of its point, and the max icon starts at
            // its point. The math is integer: width 300 and alarm 10 give 30 px.
            picMin.Left = intRangeLeftPX + (pnlTravelRange.Width * dblFieldAlarmMin / 100) - picMin.Width;
            // picMin and picMax sit in groupBox3, which has the same Left of 8 as groupBox2, so
            // this offset lines up. For example, a width of 332 and a max of 90 give 149 + 298 =
            // 447.
            picMax.Left = intRangeLeftPX + (pnlTravelRange.Width * dblFieldAlarmMax / 100);
        }

        #region IResource interface

        /// <summary>
        /// Resource calls are passed to the parent, which must implement IResource.
        /// </summary>
        System.Drawing.Icon IResource.GetIconFromResource(string ResourceId)
        {
            // If the parent is missing or does not implement IResource, the cast yields null and
            // this call throws NullReferenceException.
            return (this.Parent as IResource).GetIconFromResource(ResourceId);
        }

        System.Drawing.Image IResource.GetImageFromResource(string ResourceId)
        {
            return (this.Parent as IResource).GetImageFromResource(ResourceId);
        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            return (this.Parent as IResource).GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// These IResource members exist only to satisfy the interface. Each of them returns
        /// without doing anything.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        /// <summary>
        /// Values assigned to this property are discarded, because the setter is empty.
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
            }
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
      
        }

        void IResource.UpdateParameterDataState(string ObjectName, DRAVEVIO.DTM500.Library.DataState ParameterState)
        {
        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        #endregion

        #region IContextHelp interface
        int IContextHelp.ContextHelpID
        {
            // The help index is a fixed constant, so it is the same for every instance of this
            // panel.
            get { return Constants.ADJUST_SETVALUE_HELPINDEX; }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposing the components container also disposes imageList1, because it was constructed
        /// with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The nesting built here sets the coordinate frames used by DrawPanels and AdjustValue:
        /// pnlTravelRange inside pnlValueRange inside pnlBasis, the deadband and deviation bars
        /// inside panel1, and the W and X bars inside pnlWx.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdjustSetValue));
            this.gbxAdjSetVal = new System.Windows.Forms.GroupBox();
            this.btnStartSetPoint = new System.Windows.Forms.Button();
            this.dtgLblCmbUnit1 = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.btnChangeOperMode = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblVentilMax = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.lblVentilMin = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.grpValueRange = new System.Windows.Forms.GroupBox();
            this.pnlBasis = new System.Windows.Forms.Panel();
            this.pnlValueRange = new System.Windows.Forms.Panel();
            this.pnlTravelRange = new System.Windows.Forms.Panel();
            this.lblHubMin = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.lblHubMax = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.lblWkRng = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.lblMaxWkRng = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.btnStpMnl = new System.Windows.Forms.Button();
            this.dtgLabelTextUnit6 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLabelTextUnit5 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLabelTextUnit4 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLabelTextUnit3 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLabelTextUnit2 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.txtSetPoint = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dtgLabel3 = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.dtgLabel2 = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.dtgLabel1 = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.gtpWxBack = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlWxBack = new System.Windows.Forms.Panel();
            this.pnlDeadBand = new System.Windows.Forms.Panel();
            this.lblDevWX = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.picMin = new System.Windows.Forms.PictureBox();
            this.picMax = new System.Windows.Forms.PictureBox();
            this.grpWX = new System.Windows.Forms.GroupBox();
            this.pnlWx = new System.Windows.Forms.Panel();
            this.pnlShapeX = new System.Windows.Forms.Panel();
            this.pnlShapeW = new System.Windows.Forms.Panel();
            this.lblSP = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.lblPVX = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.lblSPW = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.dtgLabel15 = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gbxAdjSetVal.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpValueRange.SuspendLayout();
            this.pnlBasis.SuspendLayout();
            this.pnlValueRange.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gtpWxBack.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMax)).BeginInit();
            this.grpWX.SuspendLayout();
            this.pnlWx.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxAdjSetVal
            // 
            this.gbxAdjSetVal.BackColor = System.Drawing.Color.Transparent;
            this.gbxAdjSetVal.Controls.Add(this.btnStartSetPoint);
            this.gbxAdjSetVal.Controls.Add(this.dtgLblCmbUnit1);
            this.gbxAdjSetVal.Controls.Add(this.btnChangeOperMode);
            this.gbxAdjSetVal.Controls.Add(this.groupBox2);
            this.gbxAdjSetVal.Controls.Add(this.btnStpMnl);
            this.gbxAdjSetVal.Controls.Add(this.dtgLabelTextUnit6);
            this.gbxAdjSetVal.Controls.Add(this.dtgLabelTextUnit5);
            this.gbxAdjSetVal.Controls.Add(this.dtgLabelTextUnit4);
            this.gbxAdjSetVal.Controls.Add(this.dtgLabelTextUnit3);
            this.gbxAdjSetVal.Controls.Add(this.dtgLabelTextUnit2);
            this.gbxAdjSetVal.Controls.Add(this.txtSetPoint);
            this.gbxAdjSetVal.Controls.Add(this.groupBox4);
            this.gbxAdjSetVal.Controls.Add(this.groupBox3);
            this.gbxAdjSetVal.Location = new System.Drawing.Point(17, 19);
            this.gbxAdjSetVal.Name = "gbxAdjSetVal";
            this.gbxAdjSetVal.Size = new System.Drawing.Size(593, 503);
            this.gbxAdjSetVal.TabIndex = 0;
            this.gbxAdjSetVal.TabStop = false;
            this.gbxAdjSetVal.Text = "DTM_DEV_ADJUST_SET_VALUES";
            // 
            // btnStartSetPoint
            // 
            this.btnStartSetPoint.AutoEllipsis = true;
            this.btnStartSetPoint.Location = new System.Drawing.Point(212, 471);
            this.btnStartSetPoint.Name = "btnStartSetPoint";
            this.btnStartSetPoint.Size = new System.Drawing.Size(135, 23);
            this.btnStartSetPoint.TabIndex = 20;
            this.btnStartSetPoint.Text = "DTM_SEND_MNLSP";
            this.btnStartSetPoint.UseVisualStyleBackColor = true;
            this.btnStartSetPoint.Click += new System.EventHandler(this.btnStartSetPoint_Click);
            // 
            // dtgLblCmbUnit1
            // 
            this.dtgLblCmbUnit1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLblCmbUnit1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLblCmbUnit1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.dtgLblCmbUnit1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.dtgLblCmbUnit1.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLblCmbUnit1.CaptionLabel = "DTM_OPERATION MODE";
            this.dtgLblCmbUnit1.CaptionUnit = null;
            this.dtgLblCmbUnit1.ComboWidth = 203;
            this.dtgLblCmbUnit1.CycleTimeCombo = 0;
            this.dtgLblCmbUnit1.DataSource = null;
            this.dtgLblCmbUnit1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.dtgLblCmbUnit1.DropDownHeight = 106;
            this.dtgLblCmbUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtgLblCmbUnit1.DropDownWidth = 40;
            this.dtgLblCmbUnit1.Editable = true;
            this.dtgLblCmbUnit1.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.dtgLblCmbUnit1.FormatInfo = null;
            this.dtgLblCmbUnit1.FormattingEnabled = true;
            this.dtgLblCmbUnit1.IntegralHeight = true;
            this.dtgLblCmbUnit1.ItemHeight = 13;
            this.dtgLblCmbUnit1.LabelTextId = "DTM_OPERATION MODE";
            this.dtgLblCmbUnit1.LeftCombo = 160;
            this.dtgLblCmbUnit1.LeftLabel = 0;
            this.dtgLblCmbUnit1.LeftUnit = 369;
            this.dtgLblCmbUnit1.Location = new System.Drawing.Point(8, 442);
            this.dtgLblCmbUnit1.MaxDropDownItems = 8;
            this.dtgLblCmbUnit1.MaxLength = 0;
            this.dtgLblCmbUnit1.Name = "dtgLblCmbUnit1";
            this.dtgLblCmbUnit1.ObjectNameCombo = SVD_GMODE_TRAGETMODE;
            this.dtgLblCmbUnit1.ObjectNameUnit = "";
            this.dtgLblCmbUnit1.RegisterStatusCombo = false;
            this.dtgLblCmbUnit1.RegisterStatusUnit = false;
            this.dtgLblCmbUnit1.SelectedIndex = -1;
            this.dtgLblCmbUnit1.SelectedItem = null;
            this.dtgLblCmbUnit1.SelectedValue = null;
            this.dtgLblCmbUnit1.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.Writable;
            this.dtgLblCmbUnit1.ShowIcon = true;
            this.dtgLblCmbUnit1.Size = new System.Drawing.Size(376, 21);
            this.dtgLblCmbUnit1.Sorted = false;
            this.dtgLblCmbUnit1.SuppressResize = true;
            this.dtgLblCmbUnit1.TabIndex = 18;
            this.dtgLblCmbUnit1.ToolTipIcon = null;
            this.dtgLblCmbUnit1.ToolTipText = "";
            this.dtgLblCmbUnit1.UnitTextId = "";
            this.dtgLblCmbUnit1.VisibleLabel = true;
            this.dtgLblCmbUnit1.VisibleUnit = true;
            this.dtgLblCmbUnit1.WidthLabel = 130;
            this.dtgLblCmbUnit1.WidthUnit = 5;
            this.dtgLblCmbUnit1.SelectedIndexChanged += new System.EventHandler(this.dtgLblCmbUnit1_SelectedIndexChanged);
            // 
            // btnChangeOperMode
            // 
            this.btnChangeOperMode.AutoEllipsis = true;
            this.btnChangeOperMode.Location = new System.Drawing.Point(10, 471);
            this.btnChangeOperMode.Name = "btnChangeOperMode";
            this.btnChangeOperMode.Size = new System.Drawing.Size(135, 23);
            this.btnChangeOperMode.TabIndex = 19;
            this.btnChangeOperMode.Text = "DTM_CHANGE_OP_MODE";
            this.btnChangeOperMode.UseVisualStyleBackColor = true;
            this.btnChangeOperMode.Click += new System.EventHandler(this.btnChangeOperMode_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblVentilMax);
            this.groupBox2.Controls.Add(this.lblVentilMin);
            this.groupBox2.Controls.Add(this.grpValueRange);
            this.groupBox2.Controls.Add(this.lblHubMin);
            this.groupBox2.Controls.Add(this.lblHubMax);
            this.groupBox2.Controls.Add(this.lblWkRng);
            this.groupBox2.Controls.Add(this.lblMaxWkRng);
            this.groupBox2.Location = new System.Drawing.Point(8, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(573, 133);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // lblVentilMax
            // 
            this.lblVentilMax.AutoSize = true;
            this.lblVentilMax.Caption = "100%";
            this.lblVentilMax.LabelTextID = "";
            this.lblVentilMax.Location = new System.Drawing.Point(526, 32);
            this.lblVentilMax.Name = "lblVentilMax";
            this.lblVentilMax.ObjectNameLabel = "";
            this.lblVentilMax.SetPrecision = 0;
            this.lblVentilMax.Size = new System.Drawing.Size(33, 13);
            this.lblVentilMax.TabIndex = 38;
            this.lblVentilMax.Text = "100%";
            this.lblVentilMax.ToolTipTextID = "";
            // 
            // lblVentilMin
            // 
            this.lblVentilMin.AutoSize = true;
            this.lblVentilMin.Caption = "0%";
            this.lblVentilMin.LabelTextID = "";
            this.lblVentilMin.Location = new System.Drawing.Point(74, 32);
            this.lblVentilMin.Name = "lblVentilMin";
            this.lblVentilMin.ObjectNameLabel = "";
            this.lblVentilMin.SetPrecision = 0;
            this.lblVentilMin.Size = new System.Drawing.Size(21, 13);
            this.lblVentilMin.TabIndex = 36;
            this.lblVentilMin.Text = "0%";
            this.lblVentilMin.ToolTipTextID = "";
            // 
            // grpValueRange
            // 
            this.grpValueRange.Controls.Add(this.pnlBasis);
            this.grpValueRange.Location = new System.Drawing.Point(72, 44);
            this.grpValueRange.Name = "grpValueRange";
            this.grpValueRange.Size = new System.Drawing.Size(491, 47);
            this.grpValueRange.TabIndex = 2;
            this.grpValueRange.TabStop = false;
            // 
            // pnlBasis
            // 
            this.pnlBasis.BackColor = System.Drawing.Color.Transparent;
            this.pnlBasis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBasis.Controls.Add(this.pnlValueRange);
            this.pnlBasis.Location = new System.Drawing.Point(8, 15);
            this.pnlBasis.Name = "pnlBasis";
            this.pnlBasis.Size = new System.Drawing.Size(472, 24);
            this.pnlBasis.TabIndex = 3;
            // 
            // pnlValueRange
            // 
            this.pnlValueRange.BackColor = System.Drawing.Color.Navy;
            this.pnlValueRange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlValueRange.Controls.Add(this.pnlTravelRange);
            this.pnlValueRange.Location = new System.Drawing.Point(34, 0);
            this.pnlValueRange.Name = "pnlValueRange";
            this.pnlValueRange.Size = new System.Drawing.Size(402, 24);
            this.pnlValueRange.TabIndex = 2;
            // 
            // pnlTravelRange
            // 
            this.pnlTravelRange.BackColor = System.Drawing.Color.Transparent;
            this.pnlTravelRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTravelRange.Location = new System.Drawing.Point(35, 0);
            this.pnlTravelRange.Name = "pnlTravelRange";
            this.pnlTravelRange.Size = new System.Drawing.Size(332, 24);
            this.pnlTravelRange.TabIndex = 2;
            this.pnlTravelRange.Paint += new System.Windows.Forms.PaintEventHandler(this.pntTravelRange_Paint);
            // 
            // lblHubMin
            // 
            this.lblHubMin.AutoSize = true;
            this.lblHubMin.Caption = "0%";
            this.lblHubMin.LabelTextID = "";
            this.lblHubMin.Location = new System.Drawing.Point(74, 94);
            this.lblHubMin.Name = "lblHubMin";
            this.lblHubMin.ObjectNameLabel = "";
            this.lblHubMin.SetPrecision = 0;
            this.lblHubMin.Size = new System.Drawing.Size(21, 13);
            this.lblHubMin.TabIndex = 37;
            this.lblHubMin.Text = "0%";
            this.lblHubMin.ToolTipTextID = "";
            // 
            // lblHubMax
            // 
            this.lblHubMax.AutoSize = true;
            this.lblHubMax.Caption = "100%";
            this.lblHubMax.LabelTextID = "";
            this.lblHubMax.Location = new System.Drawing.Point(526, 94);
            this.lblHubMax.Name = "lblHubMax";
            this.lblHubMax.ObjectNameLabel = "";
            this.lblHubMax.SetPrecision = 0;
            this.lblHubMax.Size = new System.Drawing.Size(33, 13);
            this.lblHubMax.TabIndex = 8;
            this.lblHubMax.Text = "100%";
            this.lblHubMax.ToolTipTextID = "";
            // 
            // lblWkRng
            // 
            this.lblWkRng.AutoSize = true;
            this.lblWkRng.Caption = "DTM_WORKING RANGE";
            this.lblWkRng.LabelTextID = "";
            this.lblWkRng.Location = new System.Drawing.Point(6, 114);
            this.lblWkRng.Name = "lblWkRng";
            this.lblWkRng.ObjectNameLabel = "";
            this.lblWkRng.SetPrecision = 0;
            this.lblWkRng.Size = new System.Drawing.Size(131, 13);
            this.lblWkRng.TabIndex = 35;
            this.lblWkRng.Text = "DTM_WORKING RANGE";
            this.lblWkRng.ToolTipTextID = "";
            // 
            // lblMaxWkRng
            // 
            this.lblMaxWkRng.AutoSize = true;
            this.lblMaxWkRng.Caption = "DTM_MAX WORK RANGE";
            this.lblMaxWkRng.LabelTextID = "";
            this.lblMaxWkRng.Location = new System.Drawing.Point(6, 15);
            this.lblMaxWkRng.Name = "lblMaxWkRng";
            this.lblMaxWkRng.ObjectNameLabel = "";
            this.lblMaxWkRng.SetPrecision = 0;
            this.lblMaxWkRng.Size = new System.Drawing.Size(138, 13);
            this.lblMaxWkRng.TabIndex = 34;
            this.lblMaxWkRng.Text = "DTM_MAX WORK RANGE";
            this.lblMaxWkRng.ToolTipTextID = "";
            // 
            // btnStpMnl
            // 
            this.btnStpMnl.AutoEllipsis = true;
            this.btnStpMnl.Location = new System.Drawing.Point(414, 471);
            this.btnStpMnl.Name = "btnStpMnl";
            this.btnStpMnl.Size = new System.Drawing.Size(135, 23);
            this.btnStpMnl.TabIndex = 21;
            this.btnStpMnl.Text = "DTM_STOP_MNLSP";
            this.btnStpMnl.UseVisualStyleBackColor = true;
            this.btnStpMnl.Click += new System.EventHandler(this.btnStpMnl_Click);
            // 
            // dtgLabelTextUnit6
            // 
            this.dtgLabelTextUnit6.AcceptsReturn = false;
            this.dtgLabelTextUnit6.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit6.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit6.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit6.AutoSize = true;
            this.dtgLabelTextUnit6.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit6.CaptionLabel = "Manual Setpoint[%]:";
            this.dtgLabelTextUnit6.CaptionUnit = "%";
            this.dtgLabelTextUnit6.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit6.CycleTimeText = 0;
            this.dtgLabelTextUnit6.CycleTimeUnit = 0;
            this.dtgLabelTextUnit6.HideSelection = true;
            this.dtgLabelTextUnit6.LabelTextId = "DTM_MANUAL SETPOINT_PERCNT";
            this.dtgLabelTextUnit6.LeftLabel = 0;
            this.dtgLabelTextUnit6.LeftText = 160;
            this.dtgLabelTextUnit6.LeftUnit = 226;
            this.dtgLabelTextUnit6.Lines = new string[] { "0" };
            this.dtgLabelTextUnit6.Location = new System.Drawing.Point(278, 414);
            this.dtgLabelTextUnit6.MaxLength = 32767;
            this.dtgLabelTextUnit6.MaxLimt = "";
            this.dtgLabelTextUnit6.MinLimt = "";
            this.dtgLabelTextUnit6.Multiline = false;
            this.dtgLabelTextUnit6.Name = "dtgLabelTextUnit6";
            this.dtgLabelTextUnit6.ObjectNameDispVal = "Digital_Setpoint_DisplayinPercent";
            this.dtgLabelTextUnit6.ObjectNameText = "Digital_SetPoint";
            this.dtgLabelTextUnit6.ObjectNameUnit = "";
            this.dtgLabelTextUnit6.PasswordChar = '\0';
            this.dtgLabelTextUnit6.ReadOnly = false;
            this.dtgLabelTextUnit6.RegisterStatusText = false;
            this.dtgLabelTextUnit6.RegisterStatusUnit = false;
            this.dtgLabelTextUnit6.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit6.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Writable;
            this.dtgLabelTextUnit6.SetPrecision = 1;
            this.dtgLabelTextUnit6.ShowIcon = false;
            this.dtgLabelTextUnit6.Size = new System.Drawing.Size(258, 20);
            this.dtgLabelTextUnit6.SuppressResize = true;
            this.dtgLabelTextUnit6.TabIndex = 17;
            this.dtgLabelTextUnit6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLabelTextUnit6.TextWidth = 60;
            this.dtgLabelTextUnit6.ToolTipIcon = null;
            this.dtgLabelTextUnit6.ToolTipText = "DTM_TOOLTIP_OPERATION MODE HAVE TO BE \"AUTOMATIC FIXED\" OR \"AUTOMATIC ADAPTIVE\"";
            this.dtgLabelTextUnit6.UnitTextId = "ENM_HARTUNITS_PERCNT";
            this.dtgLabelTextUnit6.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit6.VisibleLabel = true;
            this.dtgLabelTextUnit6.VisibleUnit = true;
            this.dtgLabelTextUnit6.WidthLabel = 130;
            this.dtgLabelTextUnit6.WidthUnit = 30;
            this.dtgLabelTextUnit6.WordWrap = true;
            // 
            // dtgLabelTextUnit5
            // 
            this.dtgLabelTextUnit5.AcceptsReturn = false;
            this.dtgLabelTextUnit5.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit5.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit5.AutoSize = true;
            this.dtgLabelTextUnit5.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit5.CaptionLabel = "Setpoint[W][mA]:";
            this.dtgLabelTextUnit5.CaptionUnit = "mA";
            this.dtgLabelTextUnit5.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit5.CycleTimeText = 4;
            this.dtgLabelTextUnit5.CycleTimeUnit = 0;
            this.dtgLabelTextUnit5.HideSelection = true;
            this.dtgLabelTextUnit5.LabelTextId = "DTM_SETPOINT_W_MA";
            this.dtgLabelTextUnit5.LeftLabel = 0;
            this.dtgLabelTextUnit5.LeftText = 160;
            this.dtgLabelTextUnit5.LeftUnit = 226;
            this.dtgLabelTextUnit5.Lines = new string[] { "0.00" };
            this.dtgLabelTextUnit5.Location = new System.Drawing.Point(278, 389);
            this.dtgLabelTextUnit5.MaxLength = 32767;
            this.dtgLabelTextUnit5.MaxLimt = "";
            this.dtgLabelTextUnit5.MinLimt = "";
            this.dtgLabelTextUnit5.Multiline = false;
            this.dtgLabelTextUnit5.Name = "dtgLabelTextUnit5";
            this.dtgLabelTextUnit5.ObjectNameDispVal = "SV_shadow_mA";
            this.dtgLabelTextUnit5.ObjectNameText = SVD_SV;
            this.dtgLabelTextUnit5.ObjectNameUnit = "";
            this.dtgLabelTextUnit5.PasswordChar = '\0';
            this.dtgLabelTextUnit5.ReadOnly = true;
            this.dtgLabelTextUnit5.RegisterStatusText = false;
            this.dtgLabelTextUnit5.RegisterStatusUnit = false;
            this.dtgLabelTextUnit5.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit5.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.ReadOnly;
            this.dtgLabelTextUnit5.SetPrecision = 1;
            this.dtgLabelTextUnit5.ShowIcon = true;
            this.dtgLabelTextUnit5.Size = new System.Drawing.Size(258, 20);
            this.dtgLabelTextUnit5.SuppressResize = true;
            this.dtgLabelTextUnit5.TabIndex = 15;
            this.dtgLabelTextUnit5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLabelTextUnit5.TextWidth = 60;
            this.dtgLabelTextUnit5.ToolTipIcon = null;
            this.dtgLabelTextUnit5.ToolTipText = "";
            this.dtgLabelTextUnit5.UnitTextId = "ENM_HARTUNITS_MA";
            this.dtgLabelTextUnit5.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit5.VisibleLabel = true;
            this.dtgLabelTextUnit5.VisibleUnit = true;
            this.dtgLabelTextUnit5.WidthLabel = 130;
            this.dtgLabelTextUnit5.WidthUnit = 30;
            this.dtgLabelTextUnit5.WordWrap = true;
            // 
            // dtgLabelTextUnit4
            // 
            this.dtgLabelTextUnit4.AcceptsReturn = false;
            this.dtgLabelTextUnit4.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit4.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit4.AutoSize = true;
            this.dtgLabelTextUnit4.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit4.CaptionLabel = "DTM_DEVICE_TEMPERATURE";
            this.dtgLabelTextUnit4.CaptionUnit = "°C";
            this.dtgLabelTextUnit4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit4.CycleTimeText = 4;
            this.dtgLabelTextUnit4.CycleTimeUnit = 4;
            this.dtgLabelTextUnit4.HideSelection = true;
            this.dtgLabelTextUnit4.LabelTextId = "DTM_DEVICE_TEMPERATURE";
            this.dtgLabelTextUnit4.LeftLabel = 0;
            this.dtgLabelTextUnit4.LeftText = 160;
            this.dtgLabelTextUnit4.LeftUnit = 226;
            this.dtgLabelTextUnit4.Lines = new string[] { "0.00" };
            this.dtgLabelTextUnit4.Location = new System.Drawing.Point(8, 416);
            this.dtgLabelTextUnit4.MaxLength = 32767;
            this.dtgLabelTextUnit4.MaxLimt = "";
            this.dtgLabelTextUnit4.MinLimt = "";
            this.dtgLabelTextUnit4.Multiline = false;
            this.dtgLabelTextUnit4.Name = "dtgLabelTextUnit4";
            this.dtgLabelTextUnit4.ObjectNameDispVal = "";
            this.dtgLabelTextUnit4.ObjectNameText = "TV";
            this.dtgLabelTextUnit4.ObjectNameUnit = "TV_UNITS";
            this.dtgLabelTextUnit4.PasswordChar = '\0';
            this.dtgLabelTextUnit4.ReadOnly = true;
            this.dtgLabelTextUnit4.RegisterStatusText = false;
            this.dtgLabelTextUnit4.RegisterStatusUnit = false;
            this.dtgLabelTextUnit4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit4.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.ReadOnly;
            this.dtgLabelTextUnit4.SetPrecision = 0;
            this.dtgLabelTextUnit4.ShowIcon = true;
            this.dtgLabelTextUnit4.Size = new System.Drawing.Size(258, 20);
            this.dtgLabelTextUnit4.SuppressResize = true;
            this.dtgLabelTextUnit4.TabIndex = 16;
            this.dtgLabelTextUnit4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLabelTextUnit4.TextWidth = 60;
            this.dtgLabelTextUnit4.ToolTipIcon = null;
            this.dtgLabelTextUnit4.ToolTipText = "";
            this.dtgLabelTextUnit4.UnitTextId = "";
            this.dtgLabelTextUnit4.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit4.VisibleLabel = true;
            this.dtgLabelTextUnit4.VisibleUnit = true;
            this.dtgLabelTextUnit4.WidthLabel = 130;
            this.dtgLabelTextUnit4.WidthUnit = 30;
            this.dtgLabelTextUnit4.WordWrap = true;
            // 
            // dtgLabelTextUnit3
            // 
            this.dtgLabelTextUnit3.AcceptsReturn = false;
            this.dtgLabelTextUnit3.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit3.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit3.AutoSize = true;
            this.dtgLabelTextUnit3.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit3.CaptionLabel = "Deviation[W-X][%]:";
            this.dtgLabelTextUnit3.CaptionUnit = "%";
            this.dtgLabelTextUnit3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit3.CycleTimeText = 2;
            this.dtgLabelTextUnit3.CycleTimeUnit = 0;
            this.dtgLabelTextUnit3.HideSelection = true;
            this.dtgLabelTextUnit3.LabelTextId = "DTM_DEVIATION_W_X_PERCNT";
            this.dtgLabelTextUnit3.LeftLabel = 0;
            this.dtgLabelTextUnit3.LeftText = 160;
            this.dtgLabelTextUnit3.LeftUnit = 226;
            this.dtgLabelTextUnit3.Lines = new string[] { "0.00" };
            this.dtgLabelTextUnit3.Location = new System.Drawing.Point(8, 390);
            this.dtgLabelTextUnit3.MaxLength = 32767;
            this.dtgLabelTextUnit3.MaxLimt = "";
            this.dtgLabelTextUnit3.MinLimt = "";
            this.dtgLabelTextUnit3.Multiline = false;
            this.dtgLabelTextUnit3.Name = "dtgLabelTextUnit3";
            this.dtgLabelTextUnit3.ObjectNameDispVal = "";
            this.dtgLabelTextUnit3.ObjectNameText = SVD_VV;
            this.dtgLabelTextUnit3.ObjectNameUnit = "";
            this.dtgLabelTextUnit3.PasswordChar = '\0';
            this.dtgLabelTextUnit3.ReadOnly = true;
            this.dtgLabelTextUnit3.RegisterStatusText = false;
            this.dtgLabelTextUnit3.RegisterStatusUnit = false;
            this.dtgLabelTextUnit3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit3.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.ReadOnly;
            this.dtgLabelTextUnit3.SetPrecision = 1;
            this.dtgLabelTextUnit3.ShowIcon = true;
            this.dtgLabelTextUnit3.Size = new System.Drawing.Size(257, 20);
            this.dtgLabelTextUnit3.SuppressResize = true;
            this.dtgLabelTextUnit3.TabIndex = 14;
            this.dtgLabelTextUnit3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLabelTextUnit3.TextWidth = 60;
            this.dtgLabelTextUnit3.ToolTipIcon = null;
            this.dtgLabelTextUnit3.ToolTipText = "";
            this.dtgLabelTextUnit3.UnitTextId = "ENM_HARTUNITS_PERCNT";
            this.dtgLabelTextUnit3.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit3.VisibleLabel = true;
            this.dtgLabelTextUnit3.VisibleUnit = true;
            this.dtgLabelTextUnit3.WidthLabel = 130;
            this.dtgLabelTextUnit3.WidthUnit = 30;
            this.dtgLabelTextUnit3.WordWrap = true;
            // 
            // dtgLabelTextUnit2
            // 
            this.dtgLabelTextUnit2.AcceptsReturn = false;
            this.dtgLabelTextUnit2.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit2.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit2.AutoSize = true;
            this.dtgLabelTextUnit2.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit2.CaptionLabel = "Position[X][%]:";
            this.dtgLabelTextUnit2.CaptionUnit = "%";
            this.dtgLabelTextUnit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit2.CycleTimeText = 2;
            this.dtgLabelTextUnit2.CycleTimeUnit = 0;
            this.dtgLabelTextUnit2.HideSelection = true;
            this.dtgLabelTextUnit2.LabelTextId = "DTM_POSITION[X][PERCNT]";
            this.dtgLabelTextUnit2.LeftLabel = 0;
            this.dtgLabelTextUnit2.LeftText = 160;
            this.dtgLabelTextUnit2.LeftUnit = 226;
            this.dtgLabelTextUnit2.Lines = new string[] { "0.00" };
            this.dtgLabelTextUnit2.Location = new System.Drawing.Point(8, 364);
            this.dtgLabelTextUnit2.MaxLength = 32767;
            this.dtgLabelTextUnit2.MaxLimt = "";
            this.dtgLabelTextUnit2.MinLimt = "";
            this.dtgLabelTextUnit2.Multiline = false;
            this.dtgLabelTextUnit2.Name = "dtgLabelTextUnit2";
            this.dtgLabelTextUnit2.ObjectNameDispVal = "";
            this.dtgLabelTextUnit2.ObjectNameText = SVD_PV;
            this.dtgLabelTextUnit2.ObjectNameUnit = "";
            this.dtgLabelTextUnit2.PasswordChar = '\0';
            this.dtgLabelTextUnit2.ReadOnly = true;
            this.dtgLabelTextUnit2.RegisterStatusText = false;
            this.dtgLabelTextUnit2.RegisterStatusUnit = false;
            this.dtgLabelTextUnit2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit2.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.ReadOnly;
            this.dtgLabelTextUnit2.SetPrecision = 1;
            this.dtgLabelTextUnit2.ShowIcon = true;
            this.dtgLabelTextUnit2.Size = new System.Drawing.Size(257, 20);
            this.dtgLabelTextUnit2.SuppressResize = true;
            this.dtgLabelTextUnit2.TabIndex = 12;
            this.dtgLabelTextUnit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtgLabelTextUnit2.TextWidth = 60;
            this.dtgLabelTextUnit2.ToolTipIcon = null;
            this.dtgLabelTextUnit2.ToolTipText = "";
            this.dtgLabelTextUnit2.UnitTextId = "ENM_HARTUNITS_PERCNT";
            this.dtgLabelTextUnit2.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit2.VisibleLabel = true;
            this.dtgLabelTextUnit2.VisibleUnit = true;
            this.dtgLabelTextUnit2.WidthLabel = 130;
            this.dtgLabelTextUnit2.WidthUnit = 30;
            this.dtgLabelTextUnit2.WordWrap = true;
            // 
            // txtSetPoint
            // 
            this.txtSetPoint.AcceptsReturn = false;
            this.txtSetPoint.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSetPoint.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSetPoint.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtSetPoint.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtSetPoint.AutoSize = true;
            this.txtSetPoint.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtSetPoint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSetPoint.CaptionLabel = "Setpoint[W][%]:";
            this.txtSetPoint.CaptionUnit = "%";
            this.txtSetPoint.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSetPoint.CycleTimeText = 4;
            this.txtSetPoint.CycleTimeUnit = 0;
            this.txtSetPoint.HideSelection = true;
            this.txtSetPoint.LabelTextId = "DTM_SETPOINT[W][PERCNT]:";
            this.txtSetPoint.LeftLabel = 0;
            this.txtSetPoint.LeftText = 160;
            this.txtSetPoint.LeftUnit = 226;
            this.txtSetPoint.Lines = new string[0];
            this.txtSetPoint.Location = new System.Drawing.Point(277, 364);
            this.txtSetPoint.MaxLength = 32767;
            this.txtSetPoint.MaxLimt = "";
            this.txtSetPoint.MinLimt = "";
            this.txtSetPoint.Multiline = false;
            this.txtSetPoint.Name = "txtSetPoint";
            this.txtSetPoint.ObjectNameDispVal = SVD_SV_SHADOW_PERCENT;
            this.txtSetPoint.ObjectNameText = SVD_SV;
            this.txtSetPoint.ObjectNameUnit = "";
            this.txtSetPoint.PasswordChar = '\0';
            this.txtSetPoint.ReadOnly = true;
            this.txtSetPoint.RegisterStatusText = false;
            this.txtSetPoint.RegisterStatusUnit = false;
            this.txtSetPoint.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSetPoint.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.ReadOnly;
            this.txtSetPoint.SetPrecision = 1;
            this.txtSetPoint.ShowIcon = true;
            this.txtSetPoint.Size = new System.Drawing.Size(257, 20);
            this.txtSetPoint.SuppressResize = true;
            this.txtSetPoint.TabIndex = 13;
            this.txtSetPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSetPoint.TextWidth = 60;
            this.txtSetPoint.ToolTipIcon = null;
            this.txtSetPoint.ToolTipText = "";
            this.txtSetPoint.UnitTextId = "ENM_HARTUNITS_PERCNT";
            this.txtSetPoint.UseSystemPasswordChar = false;
            this.txtSetPoint.VisibleLabel = true;
            this.txtSetPoint.VisibleUnit = true;
            this.txtSetPoint.WidthLabel = 130;
            this.txtSetPoint.WidthUnit = 30;
            this.txtSetPoint.WordWrap = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dtgLabel3);
            this.groupBox4.Controls.Add(this.dtgLabel2);
            this.groupBox4.Controls.Add(this.dtgLabel1);
            this.groupBox4.Controls.Add(this.gtpWxBack);
            this.groupBox4.Controls.Add(this.lblDevWX);
            this.groupBox4.Location = new System.Drawing.Point(8, 270);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(573, 84);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            // 
            // dtgLabel3
            // 
            this.dtgLabel3.AutoSize = true;
            this.dtgLabel3.Caption = "0%";
            this.dtgLabel3.LabelTextID = "";
            this.dtgLabel3.Location = new System.Drawing.Point(309, 15);
            this.dtgLabel3.Name = "dtgLabel3";
            this.dtgLabel3.ObjectNameLabel = "";
            this.dtgLabel3.SetPrecision = 0;
            this.dtgLabel3.Size = new System.Drawing.Size(21, 13);
            this.dtgLabel3.TabIndex = 39;
            this.dtgLabel3.Text = "0%";
            this.dtgLabel3.ToolTipTextID = "";
            // 
            // dtgLabel2
            // 
            this.dtgLabel2.AutoSize = true;
            this.dtgLabel2.Caption = "+10%";
            this.dtgLabel2.LabelTextID = "";
            this.dtgLabel2.Location = new System.Drawing.Point(535, 14);
            this.dtgLabel2.Name = "dtgLabel2";
            this.dtgLabel2.ObjectNameLabel = "";
            this.dtgLabel2.SetPrecision = 0;
            this.dtgLabel2.Size = new System.Drawing.Size(33, 13);
            this.dtgLabel2.TabIndex = 40;
            this.dtgLabel2.Text = "+10%";
            this.dtgLabel2.ToolTipTextID = "";
            // 
            // dtgLabel1
            // 
            this.dtgLabel1.AutoSize = true;
            this.dtgLabel1.Caption = "-10%";
            this.dtgLabel1.LabelTextID = "";
            this.dtgLabel1.Location = new System.Drawing.Point(69, 14);
            this.dtgLabel1.Name = "dtgLabel1";
            this.dtgLabel1.ObjectNameLabel = "";
            this.dtgLabel1.SetPrecision = 0;
            this.dtgLabel1.Size = new System.Drawing.Size(30, 13);
            this.dtgLabel1.TabIndex = 39;
            this.dtgLabel1.Text = "-10%";
            this.dtgLabel1.ToolTipTextID = "";
            // 
            // gtpWxBack
            // 
            this.gtpWxBack.Controls.Add(this.panel1);
            this.gtpWxBack.Location = new System.Drawing.Point(72, 29);
            this.gtpWxBack.Name = "gtpWxBack";
            this.gtpWxBack.Size = new System.Drawing.Size(491, 47);
            this.gtpWxBack.TabIndex = 10;
            this.gtpWxBack.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlWxBack);
            this.panel1.Controls.Add(this.pnlDeadBand);
            this.panel1.Location = new System.Drawing.Point(8, 15);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(472, 24);
            this.panel1.TabIndex = 11;
            // 
            // pnlWxBack
            // 
            this.pnlWxBack.BackColor = System.Drawing.Color.Navy;
            this.pnlWxBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWxBack.Location = new System.Drawing.Point(241, -1);
            this.pnlWxBack.Name = "pnlWxBack";
            this.pnlWxBack.Size = new System.Drawing.Size(124, 24);
            this.pnlWxBack.TabIndex = 0;
            // 
            // pnlDeadBand
            // 
            this.pnlDeadBand.BackColor = System.Drawing.Color.Transparent;
            this.pnlDeadBand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlDeadBand.Location = new System.Drawing.Point(59, -1);
            this.pnlDeadBand.Name = "pnlDeadBand";
            this.pnlDeadBand.Size = new System.Drawing.Size(103, 24);
            this.pnlDeadBand.TabIndex = 1;
            this.pnlDeadBand.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDeadBand_Paint);
            // 
            // lblDevWX
            // 
            this.lblDevWX.AutoSize = true;
            this.lblDevWX.Caption = "DTM_DEV.[W-X]";
            this.lblDevWX.LabelTextID = "";
            this.lblDevWX.Location = new System.Drawing.Point(6, 49);
            this.lblDevWX.Name = "lblDevWX";
            this.lblDevWX.ObjectNameLabel = "";
            this.lblDevWX.SetPrecision = 1;
            this.lblDevWX.Size = new System.Drawing.Size(89, 13);
            this.lblDevWX.TabIndex = 0;
            this.lblDevWX.Text = "DTM_DEV.[W-X]";
            this.lblDevWX.ToolTipTextID = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.picMin);
            this.groupBox3.Controls.Add(this.picMax);
            this.groupBox3.Controls.Add(this.grpWX);
            this.groupBox3.Controls.Add(this.lblSP);
            this.groupBox3.Controls.Add(this.lblPVX);
            this.groupBox3.Controls.Add(this.lblSPW);
            this.groupBox3.Location = new System.Drawing.Point(8, 147);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(573, 120);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            // 
            // picMin
            // 
            this.picMin.Location = new System.Drawing.Point(106, 95);
            this.picMin.Name = "picMin";
            this.picMin.Size = new System.Drawing.Size(24, 22);
            this.picMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picMin.TabIndex = 11;
            this.picMin.TabStop = false;
            // 
            // picMax
            // 
            this.picMax.Location = new System.Drawing.Point(506, 95);
            this.picMax.Name = "picMax";
            this.picMax.Size = new System.Drawing.Size(24, 22);
            this.picMax.TabIndex = 10;
            this.picMax.TabStop = false;
            // 
            // grpWX
            // 
            this.grpWX.Controls.Add(this.pnlWx);
            this.grpWX.Location = new System.Drawing.Point(72, 11);
            this.grpWX.Name = "grpWX";
            this.grpWX.Size = new System.Drawing.Size(491, 80);
            this.grpWX.TabIndex = 5;
            this.grpWX.TabStop = false;
            // 
            // pnlWx
            // 
            this.pnlWx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWx.Controls.Add(this.pnlShapeX);
            this.pnlWx.Controls.Add(this.pnlShapeW);
            this.pnlWx.Location = new System.Drawing.Point(8, 19);
            this.pnlWx.Name = "pnlWx";
            this.pnlWx.Size = new System.Drawing.Size(472, 49);
            this.pnlWx.TabIndex = 0;
            // 
            // pnlShapeX
            // 
            this.pnlShapeX.BackColor = System.Drawing.Color.Maroon;
            this.pnlShapeX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlShapeX.Location = new System.Drawing.Point(0, 24);
            this.pnlShapeX.Name = "pnlShapeX";
            this.pnlShapeX.Size = new System.Drawing.Size(472, 24);
            this.pnlShapeX.TabIndex = 7;
            // 
            // pnlShapeW
            // 
            this.pnlShapeW.BackColor = System.Drawing.Color.Cyan;
            this.pnlShapeW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlShapeW.Location = new System.Drawing.Point(0, 0);
            this.pnlShapeW.Name = "pnlShapeW";
            this.pnlShapeW.Size = new System.Drawing.Size(472, 24);
            this.pnlShapeW.TabIndex = 6;
            // 
            // lblSP
            // 
            this.lblSP.AutoSize = true;
            this.lblSP.Caption = "DTM_SWITCH POINTS";
            this.lblSP.LabelTextID = "";
            this.lblSP.Location = new System.Drawing.Point(6, 96);
            this.lblSP.Name = "lblSP";
            this.lblSP.ObjectNameLabel = "";
            this.lblSP.SetPrecision = 1;
            this.lblSP.Size = new System.Drawing.Size(123, 13);
            this.lblSP.TabIndex = 8;
            this.lblSP.Text = "DTM_SWITCH POINTS";
            this.lblSP.ToolTipTextID = "";
            // 
            // lblPVX
            // 
            this.lblPVX.AutoSize = true;
            this.lblPVX.Caption = "DTM_PV [X]";
            this.lblPVX.LabelTextID = "";
            this.lblPVX.Location = new System.Drawing.Point(6, 62);
            this.lblPVX.Name = "lblPVX";
            this.lblPVX.ObjectNameLabel = "";
            this.lblPVX.SetPrecision = 1;
            this.lblPVX.Size = new System.Drawing.Size(67, 13);
            this.lblPVX.TabIndex = 4;
            this.lblPVX.Text = "DTM_PV [X]";
            this.lblPVX.ToolTipTextID = "";
            // 
            // lblSPW
            // 
            this.lblSPW.AutoSize = true;
            this.lblSPW.Caption = "DTM_SP_W";
            this.lblSPW.LabelTextID = "";
            this.lblSPW.Location = new System.Drawing.Point(6, 35);
            this.lblSPW.Name = "lblSPW";
            this.lblSPW.ObjectNameLabel = "";
            this.lblSPW.SetPrecision = 1;
            this.lblSPW.Size = new System.Drawing.Size(68, 13);
            this.lblSPW.TabIndex = 0;
            this.lblSPW.Text = "DTM_SP_W";
            this.lblSPW.ToolTipTextID = "";
            // 
            // dtgLabel15
            // 
            this.dtgLabel15.AutoSize = true;
            this.dtgLabel15.Caption = "100%";
            this.dtgLabel15.LabelTextID = "";
            this.dtgLabel15.Location = new System.Drawing.Point(504, 85);
            this.dtgLabel15.Name = "dtgLabel15";
            this.dtgLabel15.ObjectNameLabel = "";
            this.dtgLabel15.SetPrecision = 0;
            this.dtgLabel15.Size = new System.Drawing.Size(33, 13);
            this.dtgLabel15.TabIndex = 8;
            this.dtgLabel15.Text = "100%";
            this.dtgLabel15.ToolTipTextID = "";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "RightHigh.bmp");
            this.imageList1.Images.SetKeyName(1, "RightNormal.bmp");
            this.imageList1.Images.SetKeyName(2, "LeftLow.bmp");
            this.imageList1.Images.SetKeyName(3, "LeftNormal.bmp");
            // 
            // AdjustSetValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.gbxAdjSetVal);
            this.Name = "AdjustSetValue";
            this.Size = new System.Drawing.Size(625, 525);
            this.gbxAdjSetVal.ResumeLayout(false);
            this.gbxAdjSetVal.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpValueRange.ResumeLayout(false);
            this.pnlBasis.ResumeLayout(false);
            this.pnlValueRange.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gtpWxBack.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMax)).EndInit();
            this.grpWX.ResumeLayout(false);
            this.pnlWx.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This container owns imageList1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbxAdjSetVal;
        private System.Windows.Forms.GroupBox groupBox3;
        private DRAVEVIO.DTM500.Library.DTGLabel lblPVX;
        private DRAVEVIO.DTM500.Library.DTGLabel lblSPW;
        private DRAVEVIO.DTM500.Library.DTGLabel lblSP;
        private System.Windows.Forms.GroupBox groupBox4;
        private DRAVEVIO.DTM500.Library.DTGLabel lblDevWX;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtSetPoint;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLabelTextUnit3;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLabelTextUnit2;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLabelTextUnit4;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLabelTextUnit6;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLabelTextUnit5;
        /// <summary>
        /// The mode combo's Enabled state also marks a running manual setpoint. The start click
        /// clears it, the stop click sets it, and ApplyUserLevel reads it.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit dtgLblCmbUnit1;
        private System.Windows.Forms.Button btnStartSetPoint;
        private System.Windows.Forms.Button btnStpMnl;
        private DRAVEVIO.DTM500.Library.DTGLabel lblHubMin;
        private DRAVEVIO.DTM500.Library.DTGLabel lblVentilMin;
        private DRAVEVIO.DTM500.Library.DTGLabel lblWkRng;
        private DRAVEVIO.DTM500.Library.DTGLabel lblMaxWkRng;
        private System.Windows.Forms.GroupBox groupBox2;
        private DRAVEVIO.DTM500.Library.DTGLabel dtgLabel15;
        private DRAVEVIO.DTM500.Library.DTGLabel lblVentilMax;
        private DRAVEVIO.DTM500.Library.DTGLabel dtgLabel2;
        private DRAVEVIO.DTM500.Library.DTGLabel dtgLabel1;
        private DRAVEVIO.DTM500.Library.DTGLabel dtgLabel3;
        private System.Windows.Forms.GroupBox grpValueRange;
        /// <summary>
        /// Its width of 472 is the scale for the deviation and deadband bars, although those bars
        /// live in panel1.
        /// </summary>
        private System.Windows.Forms.Panel pnlBasis;
        private DRAVEVIO.DTM500.Library.DTGLabel lblHubMax;
        private System.Windows.Forms.GroupBox grpWX;
        private System.Windows.Forms.Panel pnlWx;
        private System.Windows.Forms.Panel pnlShapeW;
        private System.Windows.Forms.GroupBox gtpWxBack;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlDeadBand;
        /// <summary>
        /// This is the deviation bar. AdjustValue sets its Left and Width around the centre of
        /// panel1.
        /// </summary>
        private System.Windows.Forms.Panel pnlWxBack;
        /// <summary>
        /// This is the position bar (X) in the lower half of pnlWx, and the W bar fills the upper
        /// half.
        /// </summary>
        private System.Windows.Forms.Panel pnlShapeX;
        /// <summary>
        /// AdjustValue switches between images 2 and 3 on this icon, and DrawPanels places it at
        /// the Alarm_Max point.
        /// </summary>
        private System.Windows.Forms.PictureBox picMax;
        /// <summary>
        /// picMin is AutoSize, so its width comes from the image, and DrawPanels subtracts that
        /// width to place it left of its point.
        /// </summary>
        private System.Windows.Forms.PictureBox picMin;
        private System.Windows.Forms.Panel pnlValueRange;
        /// <summary>
        /// DrawPanels positions this panel relative to pnlValueRange, and AdjustValue uses its Left
        /// and Width as the origin and scale of the W and X bars.
        /// </summary>
        private System.Windows.Forms.Panel pnlTravelRange;
        /// <summary>
        /// The image order is 0 high, 1 normal, 2 low, 3 normal, by key, and UpdatePicBox and
        /// AdjustValue index it by these positions.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnChangeOperMode;
        #endregion

    }
}
