/*
 * Hosts an easy-setup page for a field device as a COM-visible WinForms control. On it the user
 * picks an actuator type and an auto-adjust mode, then starts, stops or saves an automatic stroke
 * run. The host first calls Init, which gets the always-view and the applet item manager.
 * SetAppletItemManagRef then builds svItems and the sequence manager and registers the items that
 * NotifyChanged reacts to. When the Ablauf_Index item reaches 200, NotifyChanged marks the run
 * finished and, if earlier progress was seen, starts a RAM-to-EEPROM write sequence; the end of
 * that sequence starts Upload. Cross-thread UI updates go through shared fields and are marshalled
 * with BeginInvoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;
using System.Runtime.InteropServices;

namespace JALTAVAN
{
    /// <summary>
    /// The GUID and ProgId fix the control's COM identity; RegisterFunction builds its registry
    /// path from type.GUID, so changing the Guid moves every key it writes.
    /// </summary>
    [ComVisible(true), Guid("2C1FA683-664F-4D9E-976E-C77046148DFB"), ProgId("JALTAVAN.EasySetup")]
    public sealed class EasySetup : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        #region Fields

        /// <summary>
        /// Sequence name started by the Start button, and by SaveChanges when modified data is
        /// committed while connected.
        /// </summary>
        private const string SEQUENCE_STARTAUTOSTROKE = "StartAutoStroke";
        /// <summary>
        /// Created in SetAppletItemManagRef and set back to null by Cleanup, so the button handlers
        /// and NotifyChanged depend on that call having run first.
        /// </summary>
        private DTGSVItems svItems;
        /// <summary>
        /// Set in Init from the dtm argument and cleared in Cleanup; audit trail events are
        /// forwarded through it.
        /// </summary>
        private IFDTManagerCallback objFDTManagerRef;
        private IAlwaysView objAlwaysView;
        private IDlg objDlg;
        private IDlgHelp objHelp;
        /// <summary>
        /// Saved in Init and passed to svItems.CloseActivex whenever the page closes itself.
        /// </summary>
        private string strInvokeID;
        /// <summary>
        /// Makes Cleanup's main body run only once; later calls return at once.
        /// </summary>
        private bool blnDisposed;
        private IAppletItemManager objAppManager;
        /// <summary>
        /// Set by IResource.IsLaunchedFromEasySetUp; Init reads it to choose the caption.
        /// </summary>
        private bool blnLaunchedfromEasySetup;
        /// <summary>
        /// Set by any Ablauf_Index value of 2 or more other than 200, cleared by the Start button,
        /// and consumed when Ablauf_Index reaches 200 to decide whether the EEPROM write runs.
        /// </summary>
        private bool blnSaveData;
        private IView objIView;
        /// <summary>
        /// Progress values below 200 update the bar and buttons only while this is true; Start sets
        /// it and StopAutostrokeClick clears it.
        /// </summary>
        private bool blnEnableStop;
        /// <summary>
        /// Baseline combo indexes captured in EasySetup_Load; the SelectedIndexChanged handlers
        /// compare against them.
        /// </summary>
        private int intActuatorType;
        private int intAdjustMode;
        /// <summary>
        /// Mirrors the &amp;&amp;private_Fdt&amp;&amp;Locked item and feeds FDTLockCondition.
        /// </summary>
        private bool blnFdtLocked;
        /// <summary>
        /// Inputs for SetButtons, written before it is called directly or through BeginInvoke: true
        /// means finished, and intPgbrValue becomes the progress bar value.
        /// </summary>
        private bool blnStart;
        private int intPgbrValue;
        private DTGSequenceManager sequenceManager;
        private DTGSequence seqConfigAutoStroke;
        /// <summary>
        /// Raised when the write sequence enters rampdown and consumed at the next idle, so Upload
        /// starts only once after each rampdown.
        /// </summary>
        private bool blnWriteActive;
        private string strComponentName = "Easy SetUp";
        /// <summary>
        /// Both stay true while each combo still shows its baseline index; Start is enabled only
        /// when both are true.
        /// </summary>
        private bool blnActuatorType = true;
        private bool blnAdjustMode = true;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbxEasysetup;
        private DTGLblCmbUnit lcuAutoAdjustMode;
        private DTGLblCmbUnit lcuActuatorType;
        private System.Windows.Forms.Panel panel1;
        private DTGButtonControl dtgButtonControl1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnStopAutoStroke;
        private System.Windows.Forms.Button btnStartAutoStroke;
        private System.Windows.Forms.GroupBox gbxStatus;
        private System.Windows.Forms.ProgressBar pgbarStatus;
        private System.Windows.Forms.GroupBox gbxActions;
        private System.Windows.Forms.Button btnSaveSettings;
        private DTGLabelTextUnit lcuAutoAdjustStatus;
        /// <summary>
        /// Hidden item handler that binds the page's controls to applet items; it is registered in
        /// SetAppletItemManagRef and unregistered in Cleanup.
        /// </summary>
        internal DTGCtrlItemHandler dtgCtrlItemHandler1;
        private Telerik.WinControls.UI.RadTreeView radTreeView1;

        #endregion

        #region Constructor

        /// <summary>
        /// The tree panel is collapsed here, so the tree FillTree builds in Init stays hidden
        /// unless Panel1 is shown again.
        /// </summary>
        public EasySetup()
        {
            InitializeComponent();
            this.splitContainer1.Panel1Collapsed = true;
            this.objHelp = new DlgHelp();
            HelpRequested += onHelpRequested;            
        }

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Writes the ActiveX registry entries under HKCR\CLSID\{guid}: Control, an implemented
        /// category, MiscStatus, the assembly's type library GUID and a "major.minor" version in
        /// invariant culture, so version 2.3 gives "2.3". A SecurityException is swallowed, which
        /// leaves the entries only partly written.
        /// </summary>
        [ComRegisterFunction]
        [ComVisibleAttribute(false)]
        private static void RegisterFunction(Type type)
        {
            try
            {
                Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID\\" + type.GUID.ToString("B"), true);
                regkey.CreateSubKey("Control");
                regkey.CreateSubKey("Implemented Categories\\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
                regkey.CreateSubKey("MiscStatus").SetValue("", "131457");
                regkey.CreateSubKey("TypeLib").SetValue("", Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
                System.Globalization.CultureInfo invariant1 = System.Globalization.CultureInfo.InvariantCulture;
                Version version = type.Assembly.GetName().Version;
                regkey.CreateSubKey("Version").SetValue("", version.Major.ToString(invariant1) + '.' + version.Minor.ToString(invariant1));
                regkey.Close();
            }
            catch (System.Security.SecurityException)
            {
            }
        }

        /// <summary>
        /// Removes the whole CLSID key tree; a SecurityException, or the ArgumentException raised
        /// when the key does not exist, ends the call quietly.
        /// </summary>
        [ComVisible(false), ComUnregisterFunction]
        private static void Unregisterfunction(Type type)
        {
            try
            {
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + type.GUID.ToString("B"));
            }
            catch (System.Security.SecurityException)
            {
                return;
            }
            catch (System.ArgumentException)
            {
                return;
            }
        }

        /// <summary>
        /// Shows help using the help file name from svItems and the always-view country code
        /// converted to an int, so it needs both svItems and objAlwaysView to be set.
        /// </summary>
        private void onHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            string hlpFileName = this.svItems.FetchHelpFileName();
            string rootPath = objDlg.GetInstallationRoot;
            rootPath += hlpFileName;
            objHelp.ShowHelp(this, Convert.ToInt32(this.objAlwaysView.GetCountryCode), hlpFileName);
        }

        /// <summary>
        /// Builds one bold root node titled with the resolved caption of the "EasySetUp" menu, with
        /// one child per menu section in order, each resolved through LoadResString. A null or
        /// empty section list adds nothing to the tree.
        /// </summary>
        private void FillTree()
        {
            DTGMenu depMenu = objAlwaysView.GetMenu("EasySetUp");
            string[] Depsection = depMenu.Sections;
            if (Depsection == null || Depsection.Length == 0)
            {
                return;
            }
            string Depcaption = this.objAlwaysView.LoadResString(depMenu.Caption);
            Telerik.WinControls.UI.RadTreeNode dependants = new Telerik.WinControls.UI.RadTreeNode(Depcaption);
            Font font = new Font(this.Font, FontStyle.Bold);
            dependants.Font = font;
            for (int i = 0; i < Depsection.Length; i++)
            {
                dependants.Nodes.Add(this.objAlwaysView.LoadResString(Depsection[i]));
            }
            this.radTreeView1.Nodes.Add(dependants);
            this.radTreeView1.ExpandAll();
        }

        private void SaveChanges()
        {
            // Invalid data is discarded only when the user answers Yes, otherwise it stays.
            // Modified data is committed and sent through the auto-stroke sequence when online and
            // committed locally when offline. Any other state does nothing.
            DRAVEVIO.DTM500.Library.DataState DataState = dtgCtrlItemHandler1.ControlDataModifiedStatus();
            switch (DataState)
            {
                case DRAVEVIO.DTM500.Library.DataState.Invalid:
                    if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_DISCARD_CHANGES"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_INVALID_DATA"), "", 0) == DialogResult.Yes)
                        dtgCtrlItemHandler1.DiscardDataChanges();
                    break;
                case DRAVEVIO.DTM500.Library.DataState.Modified:
                    if (this.objAlwaysView.IsConnected)
                    {
                        // Changes are committed before the sequence starts; if the start fails the
                        // error is only logged and the committed data stays.
                        DRAVEVIO.DTM500.Library.GeneralCodes NResult = GeneralCodes.Ok;
                        dtgCtrlItemHandler1.CommitDataChanges();
                        NResult = objAlwaysView.StartSequence(SEQUENCE_STARTAUTOSTROKE);
                        if (NResult != GeneralCodes.Ok)
                            DebugTrace.LogError(this.strComponentName, "Error in Starting Sequence");
                    }
                    else
                        dtgCtrlItemHandler1.CommitDataChanges();                    
                    break;
            }
        }

        /// <summary>
        /// Unregisters the item handler and drops the host references once, guarded by blnDisposed.
        /// The finally block unregisters the view and disposes svItems even when a
        /// NullReferenceException was logged; on a second call svItems is already null, so finally
        /// does nothing. Other exception types still propagate after finally runs.
        /// </summary>
        private void Cleanup()
        {
            try
            {
                if (this.blnDisposed)
                {
                    return;
                }
                if (this.dtgCtrlItemHandler1 != null)
                {
                    this.dtgCtrlItemHandler1.UnRegister();
                }
                objFDTManagerRef = null;
                objAlwaysView = null;
                dtgCtrlItemHandler1 = null;
                this.blnDisposed = true;
            }
            catch (System.NullReferenceException nullex)
            {
                DebugTrace.LogError(strComponentName, "Exception:" + nullex.Message + nullex.StackTrace);
            }
            finally
            {
                if (null != this.svItems)
                {
                    this.svItems.AppletItemManager.fncUnRegisterView(this);
                    this.svItems.Dispose();
                    this.svItems = null;
                }
            }
        }

        /// <summary>
        /// Locking disables Save, Start and Stop together; unlocking enables all three, including
        /// Stop, whatever state the run is in.
        /// </summary>
        private void FDTLockCondition()
        {
            if (this.blnFdtLocked)
            {
                btnSaveSettings.Enabled = false;
                btnStartAutoStroke.Enabled = false;
                btnStopAutoStroke.Enabled = false;
            }
            else
            {
                btnSaveSettings.Enabled = true;
                btnStartAutoStroke.Enabled = true;
                btnStopAutoStroke.Enabled = true;
            }
        }

        /// <summary>
        /// Applies the values NotifyChanged prepared. Finished (blnStart true) enables Save and
        /// Start and disables Stop; running does the opposite. For example, Ablauf_Index 50 with
        /// blnEnableStop set gives bar 50, Stop enabled, Save and Start disabled.
        /// </summary>
        private void SetButtons()
        {
            pgbarStatus.Value = intPgbrValue;
            if (blnStart)
            {
                btnSaveSettings.Enabled = true;
                btnStopAutoStroke.Enabled = false;
                btnStartAutoStroke.Enabled = true;
            }
            else
            {
                btnSaveSettings.Enabled = false;
                btnStopAutoStroke.Enabled = true;
                btnStartAutoStroke.Enabled = false;
            }
        }

        #endregion

        #region IResource Members

        /// <summary>
        /// Returns the resource id itself when no always-view is attached yet, so callers get the
        /// key text instead of null.
        /// </summary>
        string IResource.GetTextFromResource(string ResourceId)
        {
            if (this.objAlwaysView == null)
            {
                return ResourceId;
            }
            else
                return (objAlwaysView.LoadResString(ResourceId));
        }
        /// <summary>
        /// The host can set this, but the value is ignored.
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
            }
        }

        /// <summary>
        /// Forwards directly to the host reference set in Init; a call before Init or after Cleanup
        /// has no target.
        /// </summary>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            this.objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        { }

        /// <summary>
        /// Both resource lookups return null until Init has attached the always-view.
        /// </summary>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            if (this.objAlwaysView == null)
                return null;
            return (Icon)(objAlwaysView.LoadResIcon(ResourceId));
        }
        Image IResource.GetImageFromResource(string ResourceId)
        {
            if (this.objAlwaysView == null)
                return null;
            return (Image)(objAlwaysView.LoadResImage(ResourceId));
        }
        /// <summary>
        /// Hides the OK/Apply/Cancel strip and records the launch mode. The caption is set here
        /// only if the always-view already exists; otherwise Init sets it from the flag.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {            
            this.dtgButtonControl1.Visible = false;
            blnLaunchedfromEasySetup = true;
            if (this.objAlwaysView != null)
                this.lblCaption.Text = this.objAlwaysView.LoadResString("DTM_EASYSETUP") + this.objAlwaysView.LoadResString("DTM_SEPERATOR") +
                    this.objAlwaysView.LoadResString("DTM_ONLINE");
        }
        /// <summary>
        /// Always reports this page as the last control with next index 2, and leaves IsError
        /// unchanged.
        /// </summary>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            IsLastControl = true;
            NextControlIndex = 2;
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Start is enabled only while both combos match the indexes saved at Load. For example,
        /// with an actuator baseline of 1, choosing 0 disables Start, and choosing 1 again
        /// re-enables it if the adjust-mode combo is also at its baseline.
        /// </summary>
        private void lcuActuatorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lcuActuatorType.SelectedIndex != this.intActuatorType)
            {
                blnActuatorType = false;
            }
            else
            {
                blnActuatorType = true;
            }

            if (blnAdjustMode && blnActuatorType == true)
            {
                btnStartAutoStroke.Enabled = true;
            }
            else
            {
                btnStartAutoStroke.Enabled = false;
            }
        } 

        /// <summary>
        /// Same rule as the actuator handler, applied to the adjust-mode combo; both handlers
        /// recompute the shared Start state from both flags.
        /// </summary>
        private void lcuAutoAdjustMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lcuAutoAdjustMode.SelectedIndex != this.intAdjustMode)
            {
                blnAdjustMode = false;
            }
            else
            {
                blnAdjustMode = true;
            }

            if (blnAdjustMode && blnActuatorType == true)
            {
                btnStartAutoStroke.Enabled = true;
            }
            else
            {
                btnStartAutoStroke.Enabled = false;
            }
        }

        /// <summary>
        /// Records the combo indexes present when the control loads as the baseline for the change
        /// handlers, and enables Start.
        /// </summary>
        private void EasySetup_Load(object sender, EventArgs e)
        {
            intActuatorType = lcuActuatorType.SelectedIndex;
            intAdjustMode = lcuAutoAdjustMode.SelectedIndex;
            btnStartAutoStroke.Enabled = true;
        }
        #endregion

        #region Dtg & Button Events

        /// <summary>
        /// Cancel can arrive off the UI thread, so CloseActivex is posted to the control's thread
        /// in that case.
        /// </summary>
        private void dtgButtonControl1_CancelButtonClick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(CloseActivex));
            }
            else
            {
                CloseActivex();
            }
        }

        /// <summary>
        /// Pending edits are discarded before the host is asked to close this invocation.
        /// </summary>
        private void CloseActivex()
        {
            this.dtgCtrlItemHandler1.DiscardDataChanges();
            this.svItems.CloseActivex(strInvokeID);
        }

        /// <summary>
        /// OK saves first and then closes even if SaveChanges left invalid data in place after a No
        /// answer.
        /// </summary>
        private void dtgButtonControl1_OkButtonClick(object sender, EventArgs e)
        {
            SaveChanges();
            this.svItems.CloseActivex(strInvokeID);
        }

        private void dtgButtonControl1_ApplyButtonClick(object sender, EventArgs e)
        {
            SaveChanges();
        }

        /// <summary>
        /// Ends a run without a new stroke: hides the status field, resets the bar, commits edits,
        /// writes 0 to both Autokonf_Mode items, forces the save-settings sequence and re-enables
        /// Start.
        /// </summary>
        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            lcuAutoAdjustStatus.Visible = false;
            this.pgbarStatus.Value = 0;
            this.dtgCtrlItemHandler1.CommitDataChanges();
            this.svItems.PutItemValue("Autokonf_Mode1", 0);
            this.svItems.PutItemValue("Autokonf_Mode", 0);
            this.objAlwaysView.ForceSequence("ConfigAutoStroke_SaveSettings");
            btnStartAutoStroke.Enabled = true;
        }

        /// <summary>
        /// Disables Save and Start, allows progress updates, commits edits, writes 1 to both mode
        /// items and starts the auto-stroke sequence; its result code is not checked. blnSaveData
        /// is cleared so only progress reported after this start arms the EEPROM write.
        /// </summary>
        private void btnStartAutoStroke_Click(object sender, EventArgs e)
        {
            btnSaveSettings.Enabled = false;
            blnEnableStop = true;
            btnStartAutoStroke.Enabled = false;
            this.dtgCtrlItemHandler1.CommitDataChanges();
            this.svItems.PutItemValue("Autokonf_Mode1", 1);
            this.svItems.PutItemValue("Autokonf_Mode", 1);
            this.objAlwaysView.StartSequence(SEQUENCE_STARTAUTOSTROKE);
            blnSaveData = false;
            btnStopAutoStroke.Enabled = true;
            lcuAutoAdjustStatus.Visible = true;
        }

        private void btnStopAutoStroke_Click(object sender, EventArgs e)
        {
            StopAutostrokeClick();
        }

        /// <summary>
        /// Shared by the Stop button, the failure branch of NotifyChanged and PrepareToRelease. It
        /// writes 0 to both mode items, forces DownloadAutoStroke, restores the Save and Start
        /// buttons and sets CommunicationActive back to false.
        /// </summary>
        private void StopAutostrokeClick()
        {
            btnStopAutoStroke.Enabled = false;
            blnEnableStop = false;
            this.pgbarStatus.Value = 0;
            this.dtgCtrlItemHandler1.CommitDataChanges();
            this.svItems.PutItemValue("Autokonf_Mode1", 0);
            this.svItems.PutItemValue("Autokonf_Mode", 0);
            this.objAlwaysView.ForceSequence("DownloadAutoStroke");
            btnSaveSettings.Enabled = true;
            btnStartAutoStroke.Enabled = true;
            lcuAutoAdjustStatus.Visible = false;
            this.svItems.PutItemValue("&&private&&CommunicationActive", false);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Tracks the EEPROM write sequence. Rampdown sets blnWriteActive; the next idle
        /// unregisters the sequence and starts Upload. An idle that arrives without an earlier
        /// rampdown does nothing. Every non-idle state calls DOAction with the active state, and
        /// for exceptions other than NullReferenceException that call is repeated.
        /// </summary>
        void seqConfigAutoStroke_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                if (e.SeqState == DRAVEVIO.DTM500.Library.Sequence.OldStateRampdown)
                {
                    this.blnWriteActive = true;
                }
                if (e.SeqState == DRAVEVIO.DTM500.Library.Sequence.OldStateIdle)
                {
                    if (this.blnWriteActive == true)
                    {
                        this.blnWriteActive = false;
                        this.sequenceManager.UnRegisterSequence(seqConfigAutoStroke.Identifier);
                        GeneralCodes resultCode = objAlwaysView.StartSequence("Upload");
                        if (resultCode != GeneralCodes.Ok)
                        {
                            DebugTrace.LogError(this.strComponentName, "Error starting sequence Upload. Reason :" + resultCode);
                        }
                        else
                        {
                            DebugTrace.LogError(this.strComponentName, "Started sequence Upload");
                        }
                    }
                }
                if (e.SeqState != Sequence.OldStateIdle && this.seqConfigAutoStroke != null)
                    this.seqConfigAutoStroke.DOAction(Sequence.OldStateActive);
            }
            catch (System.NullReferenceException nex)
            {
                DebugTrace.LogError(this.strComponentName, "Exception Occured in IView.NotifyChanged :" + nex.Message);
                DebugTrace.LogError(this.strComponentName, "Stack Trace :" + nex.StackTrace);
            }
            catch (Exception)
            {
                if (e.SeqState != Sequence.OldStateIdle && this.seqConfigAutoStroke != null)
                    this.seqConfigAutoStroke.DOAction(Sequence.OldStateActive);
            }
        }
        #endregion

        #region IView Members
        /// <summary>
        /// Destroy only runs Cleanup and always reports Ok.
        /// </summary>
        ViewResult IView.Destroy()
        {
            this.Cleanup();
            return ViewResult.Ok;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.Ok;
        }

        /// <summary>
        /// Routes applet item changes. Notifications with bit value 8 set in lStateInfo are
        /// ignored, and unknown handles return Ok. The lock, release and Ablauf_Index items drive
        /// the UI, and sequence-type items are passed to their DTGSequence. A
        /// NullReferenceException returns Nok, while any other exception is swallowed and returns
        /// Ok.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            try
            {
                if ((lStateInfo & 8) != 0)
                {
                    return ViewResult.Ok;
                }
                DTGSVItem item = this.svItems.GetItemByHandle(lAppletItemHandle);
                if (item == null)
                    return ViewResult.Ok;
                object itemValue = this.svItems.GetItemCurrentValue(item);
                switch (item.ItemName)
                {
                    case "&&private_Fdt&&Locked":
                        blnFdtLocked = Convert.ToBoolean(itemValue, objAlwaysView.CurrentFrameCulture);
                        if (!InvokeRequired)
                            FDTLockCondition();
                        else
                            this.BeginInvoke(new MethodInvoker(FDTLockCondition));
                        break;

                    // Either release item set to true makes the page close itself through the
                    // host.
                    case "&&private&&PreparetoRelease":
                    case "&&private&&PreparetoReleaseComm":
                        bool flag = Convert.ToBoolean(itemValue, objAlwaysView.CurrentFrameCulture);
                        if (flag)
                            svItems.CloseActivex(strInvokeID);
                        break;

                    // Values above 200 mean failure, 200 means finished, and lower values are
                    // progress shown only while a run is active. Values 0 and 1 do not arm
                    // blnSaveData, so a run that jumps straight from 1 to 200 writes nothing to
                    // EEPROM.
                    case "Ablauf_Index":
                        int b2 = System.Convert.ToInt32(itemValue, objAlwaysView.CurrentFrameCulture);
                        if (b2 >= 2 && b2 != 200)
                            blnSaveData = true;

                        // The message box is shown on the notifying thread before
                        // StopAutostrokeClick is marshalled, so the stop runs after the user
                        // closes the box.
                        if (b2 > 200)
                        {
                            this.objDlg.DTGMessageBox(this.objAlwaysView.LoadResString("DTM_AUTOADJUST_FAILED"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_EASYSETUP"), "", 0);
                            if (InvokeRequired)
                                this.BeginInvoke(new MethodInvoker(StopAutostrokeClick));
                            else
                                StopAutostrokeClick();
                        }
                        else if (b2 == 200)
                        {
                            // Completion resets the bar to 0 and sets the finished button state
                            // before the optional EEPROM write starts.
                            intPgbrValue = 0;
                            blnStart = true;
                            if (InvokeRequired)
                            {
                                this.BeginInvoke(new MethodInvoker(SetButtons));
                            }
                            else
                            {
                                SetButtons();
                            }
                            if (blnSaveData)
                            {
                                GeneralCodes ResultCode = GeneralCodes.Ok;
                                blnSaveData = false;
                                svItems.PutItemValue("Autokonf_Mode1", 0);
                                svItems.PutItemValue("Autokonf_Mode", 0);
                                // The write sequence is registered and its state handler attached
                                // before StartSequence, so the handler is in place for the first
                                // state change; the handler unregisters it after rampdown and
                                // idle.
                                this.seqConfigAutoStroke = this.sequenceManager.RegisterSequence("SeqRam2EEProm_W_First", 0);
                                this.seqConfigAutoStroke.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqConfigAutoStroke_SequenceStateChanged);
                                ResultCode = objAlwaysView.StartSequence("SeqRam2EEProm_W_First");
                                if (ResultCode == DRAVEVIO.DTM500.Library.GeneralCodes.Ok)
                                {
                                    DebugTrace.LogError(strComponentName, "Started the sequence SeqRam2EEProm_W_First Succesfully");
                                    // CommunicationActive stays true from a successful write start
                                    // until StopAutostrokeClick sets it to false.
                                    svItems.PutItemValue("&&private&&CommunicationActive", true);
                                }
                                else
                                    DebugTrace.LogError(strComponentName, "Failed to start the sequence SeqRam2EEProm_W_First. Reason: " + ResultCode);
                            }
                        }
                        else
                        {
                            // Progress arriving after Stop or before Start is dropped because
                            // blnEnableStop is false then.
                            if (blnEnableStop)
                            {
                                blnStart = false;
                                intPgbrValue = b2;
                                if (InvokeRequired)
                                {
                                    this.BeginInvoke(new MethodInvoker(SetButtons));
                                }
                                else
                                {
                                    SetButtons();
                                }
                            }
                        }
                        break;

                    default:
                        // Any other item counts only if it is of sequence type and a sequence with
                        // that name is registered; otherwise the change is ignored.
                        DRAVEVIO.DTM500.Library.DTGSVItemType itemType = item.ItemType;
                        if (DTGSVItemType.Sequence == itemType)
                        {
                            DTGSequence dtgSeq = this.sequenceManager.GetSequenceByIdentifier(item.ItemName);
                            if (dtgSeq != null)
                            {
                                dtgSeq.RaiseEvent(item.ItemName, itemValue, lStateInfo, bShadowValue);
                            }
                        }
                        break;
                }
                return ViewResult.Ok;
            }
            catch (System.NullReferenceException nex)
            {
                DebugTrace.LogError(strComponentName, "Exception Occured in IView.NotifyChanged :" + nex.Message);
                DebugTrace.LogError(strComponentName, "Stack Trace :" + nex.StackTrace);
                return ViewResult.Nok;
            }
            catch (Exception)
            {
                return ViewResult.Ok;
            }
        }

        /// <summary>
        /// Builds svItems from the manager and view handle and the sequence manager on top of it,
        /// then registers the item handler with this page as its IResource. A RegisterFDTItems
        /// failure returns Nok; each later Register failure is only logged, so the view still
        /// reports Ok with that item missing. Only NullReferenceException is caught here.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                this.objAppManager = clsAppletItemManager;
                this.svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                this.sequenceManager = new DTGSequenceManager(this.svItems);
                this.dtgCtrlItemHandler1.Register(clsAppletItemManager, this as IResource);
                this.objDlg = this.svItems.Dialog;
                if (this.svItems.RegisterFDTItems() == false)
                {
                    return ViewResult.Nok;
                }
                if (this.svItems.Register(DataTypeId.Char, "&&private&&CurrentSource", false, DTGSVItemType.Official) == null)
                {
                    DebugTrace.LogError(this.strComponentName, "Failed to Register &&private&&CurrentSource");
                }

                if (this.svItems.Register(DataTypeId.ULong, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.Official) == null)
                {
                    DebugTrace.LogError(this.strComponentName, "Failed to Register &&private&&PreparetoReleaseComm");
                }

                //Register the FDT Locked Parameter
                if (this.svItems.Register(DataTypeId.ULong, "&&private_Fdt&&Locked", false, DTGSVItemType.Official) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item FDT LOCKED");
                }

                if (this.svItems.Register(DataTypeId.ULong, "&&private&&CommunicationActive", false, DTGSVItemType.Official) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register &&private&&CommunicationActive");
                }

                if (this.svItems.Register(DataTypeId.ULong, "&&private&&PreparetoRelease", false, DTGSVItemType.Official) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register &&private&&PreparetoRelease");
                }

                if (this.svItems.Register(DataTypeId.Char, "Autokonf_Mode", false, DTGSVItemType.Official) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register Autokonf_Mode");
                }

                if (this.svItems.Register(DataTypeId.Char, "Autokonf_Mode1", false, DTGSVItemType.Official) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register Autokonf_Mode1");
                }

                //Registering Configuration status parameter
                if (this.svItems.Register(DataTypeId.Char, "Konfig_Status", false, DTGSVItemType.Official) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register Konfig_Status");
                }

                //Registering Easy setup Auto Adjust Mode Status 
                if (this.svItems.Register(DataTypeId.Char, "Ablauf_Index", true, (short)0, (short)5,
                    DTGSVItemType.Official) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register Ablauf_Index");
                }
                return ViewResult.Ok;
            }
            catch (System.NullReferenceException nex)
            {
                DebugTrace.LogError(strComponentName, "Exception Occured in IView.SetAppletItemManagRef :" + nex.Message);
                DebugTrace.LogError(strComponentName, "Stack Trace :" + nex.StackTrace);
                return ViewResult.Nok;
            }
        }

        /// <summary>
        /// Show and Hide do nothing beyond reporting Ok.
        /// </summary>
        ViewResult IView.Show()
        {
            return ViewResult.Ok;
        }
        #endregion

        #region IDtmActiveXControl Members
        /// <summary>
        /// The steps run in order and any failure returns false. First get the always-view, then
        /// register this view with the host, then fetch the applet item manager and start the form
        /// by reference. Only after all of that are the invoke id stored, the tree filled and the
        /// localized texts applied. Stop starts disabled because no run is active yet.
        /// </summary>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            if (dtm == null)
                return false;
            
            objFDTManagerRef = dtm as IFDTManagerCallback;
            Boolean blnRegFlag = false;

            IDTMStartAlwaysCallback StartAlways = objFDTManagerRef.FetchStartAlwaysView();
            objAlwaysView = (IAlwaysView)StartAlways;
            objIView = this;
            blnRegFlag = objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
            if (blnRegFlag == false)
            {
                DebugTrace.LogError(strComponentName, "Returning since not registered.");
                return false;
            }

            objAppManager = objFDTManagerRef.FetchAppletItemmanager();
            GeneralCodes retCode = objAppManager.fncStartFormbyRef(ref objIView, this.GetType().ToString());
            if (retCode != GeneralCodes.Ok)
                return false;
            if (blnLaunchedfromEasySetup)
                this.lblCaption.Text = this.objAlwaysView.LoadResString("DTM_EASYSETUP") + this.objAlwaysView.LoadResString("DTM_SEPERATOR") +
                    this.objAlwaysView.LoadResString("DTM_ONLINE");
            strInvokeID = invokeId;
            this.FillTree();

            gbxEasysetup.Text = objAlwaysView.LoadResString("DTM_EASY_SET_UP");
            gbxActions.Text = objAlwaysView.LoadResString("DTM_AUTO_ADJUST_ACTION");
            gbxStatus.Text = objAlwaysView.LoadResString("DTM_STATUS");            
            lblCaption.Text = objAlwaysView.LoadResString("DTM_EASYSETUP") + objAlwaysView.LoadResString("DTM_SEPERATOR") +
              objAlwaysView.LoadResString("DTM_ONLINE");

            btnStartAutoStroke.Text = objAlwaysView.LoadResString("DTM_START");
            btnStopAutoStroke.Text = objAlwaysView.LoadResString("DTM_STOP");
            btnSaveSettings.Text = objAlwaysView.LoadResString("DTM_SAVE_SETTINGS");
            lcuAutoAdjustStatus.Visible = false;
            btnStopAutoStroke.Enabled = false;
            return true;
        }

        /// <summary>
        /// When Stop is enabled, a run is treated as active and is stopped first.
        /// StopAutostrokeClick and Cleanup are both posted to the UI thread in that order, because
        /// the stop uses svItems and the item handler, which Cleanup releases. Always returns true;
        /// an ObjectDisposedException from posting is logged.
        /// </summary>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            try
            {
                if (btnStopAutoStroke.Enabled)
                {
                    if (this.InvokeRequired)
                        this.BeginInvoke(new MethodInvoker(this.StopAutostrokeClick));
                    else
                        StopAutostrokeClick();
                }
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(this.Cleanup));
                else
                    this.Cleanup();
            }
            catch (System.ObjectDisposedException ObjDisEx)
            {
                DebugTrace.LogError(strComponentName, "Exception:" + ObjDisEx.Message);
            }
            return true;
        }
        #endregion

        #region IContexHelp Related Properties
        /// <summary>
        /// The host reads this fixed help index for context help.
        /// </summary>
        int IContextHelp.ContextHelpID
        {
            get
            {
                return Constants.EASYSETUP_HELPINDEX;
            }
        }
        #endregion IContexHelp Related Properties

        #region Component Designer generated code

        /// <summary>
        /// Disposes only the designer components; host references and svItems are released through
        /// Cleanup, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The combos bind to Actuator_Type and Autokonf_Sperre,
        /// the status field to Autokonf_Mode, and the progress bar's Maximum of 200 matches the
        /// Ablauf_Index value that means finished.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EasySetup));
            this.dtgCtrlItemHandler1 = new DTGCtrlItemHandler();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.dtgButtonControl1 = new DTGButtonControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gbxActions = new System.Windows.Forms.GroupBox();
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.btnStartAutoStroke = new System.Windows.Forms.Button();
            this.btnStopAutoStroke = new System.Windows.Forms.Button();
            this.gbxStatus = new System.Windows.Forms.GroupBox();
            this.lcuAutoAdjustStatus = new DTGLabelTextUnit();
            this.pgbarStatus = new System.Windows.Forms.ProgressBar();
            this.gbxEasysetup = new System.Windows.Forms.GroupBox();
            this.lcuAutoAdjustMode = new DTGLblCmbUnit();
            this.lcuActuatorType = new DTGLblCmbUnit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.gbxActions.SuspendLayout();
            this.gbxStatus.SuspendLayout();
            this.gbxEasysetup.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgCtrlItemHandler1
            // 
            this.dtgCtrlItemHandler1.BackColor = System.Drawing.Color.Azure;
            this.dtgCtrlItemHandler1.Location = new System.Drawing.Point(49, 552);
            this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            this.dtgCtrlItemHandler1.RegisterStatus = false;
            this.dtgCtrlItemHandler1.Size = new System.Drawing.Size(60, 20);
            this.dtgCtrlItemHandler1.TabIndex = 3;
            this.dtgCtrlItemHandler1.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.splitContainer1.Panel2.Controls.Add(this.dtgButtonControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(758, 644);
            this.splitContainer1.SplitterDistance = 161;
            this.splitContainer1.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radTreeView1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(161, 640);
            this.panel1.TabIndex = 0;
            // 
            // radTreeView1
            // 
            this.radTreeView1.AccessibleName = "RadTreeView";
            this.radTreeView1.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.radTreeView1.AllowDefaultContextMenu = false;
            this.radTreeView1.BackColor = System.Drawing.Color.Transparent;
            this.radTreeView1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radTreeView1.BackgroundImage")));
            this.radTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTreeView1.EnableKeyMap = true;
            this.radTreeView1.Font = new System.Drawing.Font("Tahoma", 8.6F);
            this.radTreeView1.Location = new System.Drawing.Point(0, 0);
            this.radTreeView1.Margin = new System.Windows.Forms.Padding(0);
            this.radTreeView1.Name = "radTreeView1";
            this.radTreeView1.Padding = new System.Windows.Forms.Padding(4);
            this.radTreeView1.ShowLines = true;
            this.radTreeView1.Size = new System.Drawing.Size(159, 638);
            this.radTreeView1.TabIndex = 8;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.ThemeName = "ApplicationDefault";
            // 
            // dtgButtonControl1
            // 
            this.dtgButtonControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgButtonControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dtgButtonControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtgButtonControl1.Button1Enabled = true;
            this.dtgButtonControl1.Button1Text = "OK";
            this.dtgButtonControl1.Button2Enabled = true;
            this.dtgButtonControl1.Button2Text = "Apply";
            this.dtgButtonControl1.Button3Enabled = true;
            this.dtgButtonControl1.Button3Text = "Cancel";
            this.dtgButtonControl1.Button4Enabled = false;
            this.dtgButtonControl1.Button4Text = "Apply";
            this.dtgButtonControl1.Location = new System.Drawing.Point(0, 606);
            this.dtgButtonControl1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.dtgButtonControl1.Name = "dtgButtonControl1";
            this.dtgButtonControl1.ShowButton1 = true;
            this.dtgButtonControl1.ShowButton2 = true;
            this.dtgButtonControl1.ShowButton3 = true;
            this.dtgButtonControl1.ShowButton4 = false;
            this.dtgButtonControl1.Size = new System.Drawing.Size(593, 33);
            this.dtgButtonControl1.TabIndex = 13;
            this.dtgButtonControl1.Button1Click += new System.EventHandler(this.dtgButtonControl1_OkButtonClick);
            this.dtgButtonControl1.Button2Click += new System.EventHandler(this.dtgButtonControl1_ApplyButtonClick);
            this.dtgButtonControl1.Button3Click += new System.EventHandler(this.dtgButtonControl1_CancelButtonClick);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.gbxActions);
            this.panel3.Controls.Add(this.gbxStatus);
            this.panel3.Controls.Add(this.gbxEasysetup);
            this.panel3.Location = new System.Drawing.Point(0, 29);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(593, 630);
            this.panel3.TabIndex = 2;
            // 
            // gbxActions
            // 
            this.gbxActions.Controls.Add(this.btnSaveSettings);
            this.gbxActions.Controls.Add(this.btnStartAutoStroke);
            this.gbxActions.Controls.Add(this.btnStopAutoStroke);
            this.gbxActions.Location = new System.Drawing.Point(18, 168);
            this.gbxActions.Name = "gbxActions";
            this.gbxActions.Size = new System.Drawing.Size(557, 51);
            this.gbxActions.TabIndex = 9;
            this.gbxActions.TabStop = false;
            this.gbxActions.Text = "DTM_AUTO_ADJUST_ACTION";
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Location = new System.Drawing.Point(10, 17);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(120, 23);
            this.btnSaveSettings.TabIndex = 10;
            this.btnSaveSettings.Text = "DTM_SAVE_SETTINGS";
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // btnStartAutoStroke
            // 
            this.btnStartAutoStroke.Location = new System.Drawing.Point(217, 17);
            this.btnStartAutoStroke.Name = "btnStartAutoStroke";
            this.btnStartAutoStroke.Size = new System.Drawing.Size(120, 23);
            this.btnStartAutoStroke.TabIndex = 11;
            this.btnStartAutoStroke.Text = "DTM_START_AUTOSTROKE";
            this.btnStartAutoStroke.UseVisualStyleBackColor = true;
            this.btnStartAutoStroke.Click += new System.EventHandler(this.btnStartAutoStroke_Click);
            // 
            // btnStopAutoStroke
            // 
            this.btnStopAutoStroke.Enabled = false;
            this.btnStopAutoStroke.Location = new System.Drawing.Point(424, 17);
            this.btnStopAutoStroke.Name = "btnStopAutoStroke";
            this.btnStopAutoStroke.Size = new System.Drawing.Size(120, 23);
            this.btnStopAutoStroke.TabIndex = 12;
            this.btnStopAutoStroke.Text = "DTM_STOP_AUTOSTROKE";
            this.btnStopAutoStroke.UseVisualStyleBackColor = true;
            this.btnStopAutoStroke.Click += new System.EventHandler(this.btnStopAutoStroke_Click);
            // 
            // gbxStatus
            // 
            this.gbxStatus.Controls.Add(this.lcuAutoAdjustStatus);
            this.gbxStatus.Controls.Add(this.pgbarStatus);
            this.gbxStatus.Location = new System.Drawing.Point(18, 88);
            this.gbxStatus.Name = "gbxStatus";
            this.gbxStatus.Size = new System.Drawing.Size(557, 77);
            this.gbxStatus.TabIndex = 6;
            this.gbxStatus.TabStop = false;
            this.gbxStatus.Text = "DTM_STATUS";
            // 
            // lcuAutoAdjustStatus
            // 
            this.lcuAutoAdjustStatus.AcceptsReturn = false;
            this.lcuAutoAdjustStatus.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.lcuAutoAdjustStatus.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.lcuAutoAdjustStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.lcuAutoAdjustStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.lcuAutoAdjustStatus.AutoSize = true;
            this.lcuAutoAdjustStatus.BackColorControl = System.Drawing.SystemColors.Window;
            this.lcuAutoAdjustStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lcuAutoAdjustStatus.CaptionLabel = null;
            this.lcuAutoAdjustStatus.CaptionUnit = null;
            this.lcuAutoAdjustStatus.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.lcuAutoAdjustStatus.CycleTimeText = ((short)(5));
            this.lcuAutoAdjustStatus.CycleTimeUnit = ((short)(0));
            this.lcuAutoAdjustStatus.HideSelection = true;
            this.lcuAutoAdjustStatus.LabelTextId = "";
            this.lcuAutoAdjustStatus.LeftLabel = 0;
            this.lcuAutoAdjustStatus.LeftText = 40;
            this.lcuAutoAdjustStatus.LeftUnit = 246;
            this.lcuAutoAdjustStatus.Lines = new string[] {
        "Autokonf_Mode"};
            this.lcuAutoAdjustStatus.Location = new System.Drawing.Point(146, 47);
            this.lcuAutoAdjustStatus.MaxLength = 32767;
            this.lcuAutoAdjustStatus.MaxLimt = "";
            this.lcuAutoAdjustStatus.MinLimt = "";
            this.lcuAutoAdjustStatus.Multiline = false;
            this.lcuAutoAdjustStatus.Name = "lcuAutoAdjustStatus";
            this.lcuAutoAdjustStatus.ObjectNameDispVal = "";
            this.lcuAutoAdjustStatus.ObjectNameText = "Autokonf_Mode";
            this.lcuAutoAdjustStatus.ObjectNameUnit = "";
            this.lcuAutoAdjustStatus.PasswordChar = '\0';
            this.lcuAutoAdjustStatus.ReadOnly = false;
            this.lcuAutoAdjustStatus.RegisterStatusText = false;
            this.lcuAutoAdjustStatus.RegisterStatusUnit = false;
            this.lcuAutoAdjustStatus.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.lcuAutoAdjustStatus.SetIcon = ParameterIcon.None;
            this.lcuAutoAdjustStatus.SetPrecision = 0;
            this.lcuAutoAdjustStatus.ShowIcon = false;
            this.lcuAutoAdjustStatus.Size = new System.Drawing.Size(253, 20);
            this.lcuAutoAdjustStatus.SuppressResize = true;
            this.lcuAutoAdjustStatus.TabIndex = 8;
            this.lcuAutoAdjustStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.lcuAutoAdjustStatus.TextWidth = 200;
            this.lcuAutoAdjustStatus.ToolTipIcon = null;
            this.lcuAutoAdjustStatus.ToolTipText = "";
            this.lcuAutoAdjustStatus.UnitTextId = "";
            this.lcuAutoAdjustStatus.UseSystemPasswordChar = false;
            this.lcuAutoAdjustStatus.VisibleLabel = true;
            this.lcuAutoAdjustStatus.VisibleUnit = true;
            this.lcuAutoAdjustStatus.WidthLabel = 10;
            this.lcuAutoAdjustStatus.WidthUnit = 5;
            this.lcuAutoAdjustStatus.WordWrap = true;
            // 
            // pgbarStatus
            // 
            this.pgbarStatus.ForeColor = System.Drawing.Color.ForestGreen;
            this.pgbarStatus.Location = new System.Drawing.Point(10, 16);
            this.pgbarStatus.Maximum = 200;
            this.pgbarStatus.Name = "pgbarStatus";
            this.pgbarStatus.Size = new System.Drawing.Size(534, 23);
            this.pgbarStatus.TabIndex = 7;
            // 
            // gbxEasysetup
            // 
            this.gbxEasysetup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.gbxEasysetup.Controls.Add(this.lcuAutoAdjustMode);
            this.gbxEasysetup.Controls.Add(this.lcuActuatorType);
            this.gbxEasysetup.Location = new System.Drawing.Point(17, 12);
            this.gbxEasysetup.Name = "gbxEasysetup";
            this.gbxEasysetup.Size = new System.Drawing.Size(558, 73);
            this.gbxEasysetup.TabIndex = 3;
            this.gbxEasysetup.TabStop = false;
            this.gbxEasysetup.Text = "DTM_EASY_SET_UP";
            // 
            // lcuAutoAdjustMode
            // 
            this.lcuAutoAdjustMode.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.lcuAutoAdjustMode.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.lcuAutoAdjustMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.lcuAutoAdjustMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lcuAutoAdjustMode.BackColorControl = System.Drawing.SystemColors.Window;
            this.lcuAutoAdjustMode.CaptionLabel = "DTM_EasySetUp_AutoAdjust_Mode";
            this.lcuAutoAdjustMode.CaptionUnit = null;
            this.lcuAutoAdjustMode.ComboWidth = 209;
            this.lcuAutoAdjustMode.CycleTimeCombo = 0;
            this.lcuAutoAdjustMode.DataSource = null;
            this.lcuAutoAdjustMode.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.lcuAutoAdjustMode.DropDownHeight = 106;
            this.lcuAutoAdjustMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcuAutoAdjustMode.DropDownWidth = 108;
            this.lcuAutoAdjustMode.Editable = true;
            this.lcuAutoAdjustMode.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.lcuAutoAdjustMode.FormatInfo = null;
            this.lcuAutoAdjustMode.FormattingEnabled = true;
            this.lcuAutoAdjustMode.IntegralHeight = true;
            this.lcuAutoAdjustMode.ItemHeight = 13;
            this.lcuAutoAdjustMode.LabelTextId = "DTM_EASYSETUP_AUTOADJUST_MODE";
            this.lcuAutoAdjustMode.LeftCombo = 134;
            this.lcuAutoAdjustMode.LeftLabel = 0;
            this.lcuAutoAdjustMode.LeftUnit = 0;
            this.lcuAutoAdjustMode.Location = new System.Drawing.Point(6, 42);
            this.lcuAutoAdjustMode.MaxDropDownItems = 8;
            this.lcuAutoAdjustMode.MaxLength = 0;
            this.lcuAutoAdjustMode.Name = "lcuAutoAdjustMode";
            this.lcuAutoAdjustMode.ObjectNameCombo = "Autokonf_Sperre";
            this.lcuAutoAdjustMode.ObjectNameUnit = "";
            this.lcuAutoAdjustMode.RegisterStatusCombo = false;
            this.lcuAutoAdjustMode.RegisterStatusUnit = false;
            this.lcuAutoAdjustMode.SelectedIndex = -1;
            this.lcuAutoAdjustMode.SelectedItem = null;
            this.lcuAutoAdjustMode.SelectedValue = null;
            this.lcuAutoAdjustMode.SetIcon = ComboParameterIcon.None;
            this.lcuAutoAdjustMode.ShowIcon = true;
            this.lcuAutoAdjustMode.Size = new System.Drawing.Size(344, 21);
            this.lcuAutoAdjustMode.Sorted = false;
            this.lcuAutoAdjustMode.SuppressResize = false;
            this.lcuAutoAdjustMode.TabIndex = 5;
            this.lcuAutoAdjustMode.ToolTipIcon = null;
            this.lcuAutoAdjustMode.ToolTipText = "AutoadjustMode";
            this.lcuAutoAdjustMode.UnitTextId = "";
            this.lcuAutoAdjustMode.VisibleLabel = true;
            this.lcuAutoAdjustMode.VisibleUnit = false;
            this.lcuAutoAdjustMode.WidthLabel = 104;
            this.lcuAutoAdjustMode.WidthUnit = 30;
            this.lcuAutoAdjustMode.SelectedIndexChanged += new System.EventHandler(this.lcuAutoAdjustMode_SelectedIndexChanged);
            // 
            // lcuActuatorType
            // 
            this.lcuActuatorType.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.lcuActuatorType.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.lcuActuatorType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.lcuActuatorType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lcuActuatorType.BackColorControl = System.Drawing.SystemColors.Window;
            this.lcuActuatorType.CaptionLabel = "DTM_EASYSETUP_ACTUATOR_TYPE";
            this.lcuActuatorType.CaptionUnit = null;
            this.lcuActuatorType.ComboWidth = 209;
            this.lcuActuatorType.CycleTimeCombo = 0;
            this.lcuActuatorType.DataSource = null;
            this.lcuActuatorType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.lcuActuatorType.DropDownHeight = 106;
            this.lcuActuatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcuActuatorType.DropDownWidth = 108;
            this.lcuActuatorType.Editable = true;
            this.lcuActuatorType.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.lcuActuatorType.FormatInfo = null;
            this.lcuActuatorType.FormattingEnabled = true;
            this.lcuActuatorType.IntegralHeight = true;
            this.lcuActuatorType.ItemHeight = 13;
            this.lcuActuatorType.LabelTextId = "DTM_EASYSETUP_ACTUATOR_TYPE";
            this.lcuActuatorType.LeftCombo = 134;
            this.lcuActuatorType.LeftLabel = 0;
            this.lcuActuatorType.LeftUnit = 0;
            this.lcuActuatorType.Location = new System.Drawing.Point(6, 15);
            this.lcuActuatorType.MaxDropDownItems = 8;
            this.lcuActuatorType.MaxLength = 0;
            this.lcuActuatorType.Name = "lcuActuatorType";
            this.lcuActuatorType.ObjectNameCombo = "Actuator_Type";
            this.lcuActuatorType.ObjectNameUnit = "";
            this.lcuActuatorType.RegisterStatusCombo = false;
            this.lcuActuatorType.RegisterStatusUnit = false;
            this.lcuActuatorType.SelectedIndex = -1;
            this.lcuActuatorType.SelectedItem = null;
            this.lcuActuatorType.SelectedValue = null;
            this.lcuActuatorType.SetIcon = ComboParameterIcon.None;
            this.lcuActuatorType.ShowIcon = true;
            this.lcuActuatorType.Size = new System.Drawing.Size(344, 21);
            this.lcuActuatorType.Sorted = false;
            this.lcuActuatorType.SuppressResize = false;
            this.lcuActuatorType.TabIndex = 4;
            this.lcuActuatorType.ToolTipIcon = null;
            this.lcuActuatorType.ToolTipText = "Actuator Type";
            this.lcuActuatorType.UnitTextId = "";
            this.lcuActuatorType.VisibleLabel = true;
            this.lcuActuatorType.VisibleUnit = false;
            this.lcuActuatorType.WidthLabel = 104;
            this.lcuActuatorType.WidthUnit = 30;
            this.lcuActuatorType.SelectedIndexChanged += new System.EventHandler(this.lcuActuatorType_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblCaption);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(593, 25);
            this.panel2.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(14, 3);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(141, 17);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "DTM_EASYSETUP";
            // 
            // EasySetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Name = "EasySetup";
            this.Size = new System.Drawing.Size(758, 644);
            this.Load += new System.EventHandler(this.EasySetup_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.gbxActions.ResumeLayout(false);
            this.gbxStatus.ResumeLayout(false);
            this.gbxStatus.PerformLayout();
            this.gbxEasysetup.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
