using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;
using Microsoft.Win32;
#pragma warning disable 612
using DRAVEVIO.DTM500.Library;
using System.Timers;
using Telerik.WinControls.UI;
#pragma warning restore 612

namespace JALTAVAN
{
    /// <summary>
    /// The main class for the DTM Applet
    /// </summary>
    public sealed partial class Extras : UserControl, Jigfdt.Fdt100.IDtmActiveXControl, IView, IResource, IContextHelp
    {

        #region "Private Constants"
        private const string SEQUENCE_MASTER_W = "&&Sequence_State&&" + "Master_Reset_W";
        private const string SEQ_APP_WRITEPROTECT_ON_W = "&&Sequence_State&&" + "WriteProtect_on_W";
        private const string SEQUENCE_LOAD_FACTORY_W = "&&Sequence_State&&" + "Factory_Reset_W";
        /// <summary>
        /// Delay in milliseconds between the end of a master reset and the disconnect.
        /// </summary>
        private const int  DISCONNECT_INTERVAL =  600;
        #endregion

        #region "Private Variable Declaration"

        private DTGSVItems svItems;

        private IFDTManagerCallback objFDTManagerRef;
        
        private IAlwaysView objAlwaysView;

        private IDlg objDlg;

        private IDlgHelp objHelp;

        private string strInvokeID;

        private IAppletItemManager objAppManager;

        private bool blnDisposed;

        private string strComponentName = "Extras";

        private bool blnSequence;

        private double dblTemp;

        private CM objSequence_DownloadResetValveCounter = new CM();

        private CM objSequence_DownloadResetHubCounter = new CM();

        private CM objSequence_Master_Reset_W = new CM();

        private CM objSequence_WriteProtect_On_W = new CM();

        private bool blnFdtLocked;

        private int FDTInvokeIdHdl = -1;

        private int FDTOperationHdl = -1;

        private int FDTActiveXViewNameHdl = -1;

        private System.Timers.Timer tmrDelayDisconnect;

        private IView objIView;

        #endregion

        #region "Constructor"
        /// <summary>
        /// The constructor
        /// </summary>
        public Extras()
        {
            InitializeComponent();
            
            // Navigation starts hidden and unchecked and identification starts checked. The tree
            // panel stays collapsed until MakeTree finds enough nodes.
            dtgHeaderBar1.NavigationToolStripMenuItem.Visible = false;
            dtgHeaderBar1.IdentficationToolStripMenuItem.Click += new System.EventHandler(this.dTMIdentficationToolStripMenuItem_Click);
            dtgHeaderBar1.NavigationToolStripMenuItem.Click += new System.EventHandler(this.dTMNaviagationToolStripMenuItem_Click);
            dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
            dtgHeaderBar1.IdentficationToolStripMenuItem.Checked  = true;
            dtgHeaderBar1.ToolBarToolStripMenuItem.Click += new System.EventHandler(this.dTMToolBarToolStripMenuItem_Click);
            dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += new System.EventHandler(dTMHelpDTMToolStripMenuItem_Click);
            dtgHeaderBar1.EnableButtonOptions = false;
            dtgHeaderBar1.VisibleButtonOptions = false;
            dtgHeaderBar1.PrintButtonClick += new System.EventHandler(dtgHeaderBar1_PrintButtonClick);
            dtgHeaderBar1.PrintToolStripMenuItem.Click += new System.EventHandler(dtgHeaderBar1_PrintButtonClick);
            dtgHeaderBar1.CloseToolStripMenuItem.Click += new System.EventHandler(dTMCloseToolStripMenuItem_Click);

            this.dtgHeaderBar1.NewToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;
            dtgHeaderBar1.CheckIdentificationButton = false;
            this.splitContainer1.Panel1Collapsed = true;
            objHelp = new DlgHelp();
            this.HelpRequested += new HelpEventHandler(onHelpRequested);
            dtgHeaderBar1.AboutToolStripMenuItem.Click += new System.EventHandler(dTMAboutToolStripMenuItem_Click);
        }

        /// <summary>Function is exposed to register the ActiveX to 
        /// automatic register the dll during build</summary>
        /// <param name="type">type name of dll</param>
        [ComRegisterFunction]
        [ComVisible(false)]
        static void RegisterFunction(Type type)
        {
            // Writes the standard ActiveX control keys under this class's CLSID when the assembly
            // is registered for COM. A SecurityException, such as one raised without rights to the
            // classes root, is swallowed so that registration itself does not fail.
            try
            {
                RegistryKey key = Registry.ClassesRoot.OpenSubKey("CLSID\\" + type.GUID.ToString("B"), true);
                key.CreateSubKey("Control");
                key.CreateSubKey(@"Implemented Categories\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
                key.CreateSubKey("MiscStatus").SetValue("", "131457");
                key.CreateSubKey("TypeLib").SetValue("", Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
                CultureInfo culture = CultureInfo.InvariantCulture;
                Version ver = type.Assembly.GetName().Version;
                key.CreateSubKey("Version").SetValue("", ver.Major.ToString(culture) + "." + ver.Minor.ToString(culture));
                key.Close();
            }
            catch (System.Security.SecurityException)
            {
            }
        }

        /// <summary>Function is exposed to Unregister the ActiveX to 
        /// automatic unregister the dll during build</summary>
        /// <param name="type">type name of dll</param>
        [ComVisible(false)]
        [ComUnregisterFunction]
        static void Unregisterfunction(Type type)
        {
            try
            {
                // DeleteSubKeyTree throws ArgumentException when the key does not exist, so
                // unregistering twice is harmless. That case and a missing right are both ignored.
                Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + type.GUID.ToString("B"));
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (System.ArgumentException)
            {
            }
        }
        #endregion

        #region "Events"

        /// <summary>
        /// Shows the tooltip when the mouse hovers over the movement counter label
        /// </summary>
        /// <param name="sender">Specifies reference to the Event</param>
        /// <param name="e">Specifies the event argument</param>
        private void lblRstMvmtCntr_MouseHover(object sender, EventArgs e)
        {
            //strcontrolname is used to set tooltip
            string strcontrolname = objAlwaysView.LoadResString("DTM_TOOLTIP_RESET_TRAVEL_COUNTER");
            toolTipExtras.SetToolTip((Control)sender, strcontrolname);
        }
        /// <summary>
        /// Usage of dTMToolBarToolStripMenuItem_Click
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void dTMToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHeaderBar();
        }

        private void lblRstTrvlCntr_MouseHover(object sender, EventArgs e)
        {
            string strcontrolname = objAlwaysView.LoadResString("DTM_TOOLTIP_RESET_TRAVEL_COUNTER");
            toolTipExtras.SetToolTip((Control)sender, strcontrolname);
        }
        /// <summary>
        /// Usage of dTMIdentficationToolStripMenuItem_Click
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void dTMIdentficationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dtgHeaderBar1.IdentficationToolStripMenuItem.Checked == true)
            {
                dtgHeaderBar1.CheckIdentificationButton = true;
            }
            else
            {
                dtgHeaderBar1.CheckIdentificationButton = false;
            }
            ShowHeaderBar();
        }

        /// <summary>
        /// Dtghheader bar header click event
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void dtgHeaderBar1_HeaderClick(object sender, EventArgs e)
        {
            // The header button drives the menu check state here, and the menu handler above does
            // the reverse, so both stay in step.
            if (dtgHeaderBar1.CheckIdentificationButton == true)
            {
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Checked;
            }
            else
            {
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Unchecked;

            }
            ShowHeaderBar();
        }
        /// <summary>
        /// Help function is exposed to show help file
        /// </summary>
        /// <param name="sender">specifies object reference of event</param>
        /// <param name="e">specifies event parameter</param>
        private void dtgHeaderBar1_HelpButtonClick(object sender, EventArgs e)
        {
            string filename;
            string path;

            try
            {
                // Only a null reference or a missing help file is caught; either one shows the
                // help error and is logged.
                filename = svItems.FetchHelpFileName();
                path = objDlg.GetInstallationRoot;
                path += filename;
                objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), filename);
            }
            catch (NullReferenceException ex)
            {
                objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_EXTRAS_RESET"), SeverityLevel.Error, objAlwaysView.LoadResString("DTM_ERROR_HELP"));
                DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
                DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
                return;
            }
            catch (System.IO.FileNotFoundException ex)
            {
                objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_EXTRAS_RESET"), SeverityLevel.Error, objAlwaysView.LoadResString("DTM_ERROR_HELP"));
                DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
                DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Handles the previous next Navigation click event of header bar
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void dTMNaviagationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The navigation menu and the header button are kept in step, and both show or
            // collapse the tree panel.
            if (dtgHeaderBar1.NavigationToolStripMenuItem.Checked == true)
            {
                dtgHeaderBar1.CheckNavigationButton = true;
                ShowNavigation(true);
            }
            else
            {
                dtgHeaderBar1.CheckNavigationButton = false;
                ShowNavigation(false);
            }
        }


        /// <summary>
        /// Handles the Help Button click event of DTMheader bar
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void dTMHelpDTMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filename;
            string path;
            filename = svItems.FetchHelpFileName();
            path = objDlg.GetInstallationRoot;
            path += filename;
            objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), filename);
        }

        /// <summary>
        /// Handles the button click of the Cancel button
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void dtgButtonControl1_CancelButtonClick(object sender, EventArgs e)
        {
            //trnagfering datafromdatabase to applet items
            dtgCtrlItemHandler1.DiscardDataChanges();
            // Unsaved item changes are discarded before the close request, so nothing pending is
            // written after the view is gone.
            svItems.CloseActivex(strInvokeID);
        }

        /// <summary>
        /// Handles Previous next click event of header bar
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void dtgHeaderBar1_NavigationClick(object sender, EventArgs e)
        {
            if (dtgHeaderBar1.CheckNavigationButton == true)
            {
                dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Checked;
                ShowNavigation(true);
            }
            else
            {
                dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Unchecked;
                ShowNavigation(false);
            }
        }

        /// <summary>
        /// Handles the btnRstTrvlCntr event of header bar
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void btnRstTrvlCntr_Click(object sender, EventArgs e)
        {
            // Only a null reference is caught here; it closes the whole view through CloseOnError.
            try
            {
                //strating a sequnce
                this.objSequence_DownloadResetValveCounter.Initialize(objAppManager, "DownloadResetValveCounter", "", false);
                this.objSequence_DownloadResetValveCounter.AutoAdjust = true;
                this.objSequence_DownloadResetValveCounter.AutoStart = false;
                this.objSequence_DownloadResetValveCounter.Enabled = true;
                this.objSequence_DownloadResetValveCounter.ShowProgress = true;
                this.objAlwaysView.StartSequence("DownloadResetValveCounter");
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(strComponentName, "Exception Raised in the Extras - Reset Travel Counter:" + ex.Message);
                CloseOnError(ex, "DTM_UPDATE_FAILED");
            }
        }


        /// <summary>
        /// Handles the btnRstMvmtCntr event of header bar
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void btnRstMvmtCntr_Click(object sender, EventArgs e)
        {
            try
            {
                this.objSequence_DownloadResetHubCounter.Initialize(objAppManager, "DownloadResetHubCounter", "", false);
                // Unlike the travel counter reset, AutoAdjust is off for this sequence.
                this.objSequence_DownloadResetHubCounter.AutoAdjust = false;
                this.objSequence_DownloadResetHubCounter.AutoStart = false;
                this.objSequence_DownloadResetHubCounter.Enabled = true;
                this.objSequence_DownloadResetHubCounter.ShowProgress = true;
                this.objAlwaysView.StartSequence("DownloadResetHubCounter");
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(strComponentName, "Exception Raised in the Extras - Reset Movment Counter:" + ex.Message);
                CloseOnError(ex, "DTM_UPDATE_FAILED");
            }
        }


        /// <summary>
        /// Handles the btnRstDevice click event of header bar
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void btnRstDevice_Click(object sender, EventArgs e)
        {
            try
            {
                //strating a sequnce
                GeneralCodes returncode;

                // Communication is flagged active before the confirmation prompt. If the prompt is
                // cancelled or the sequence fails to start the flag is cleared again. If it starts,
                // the flag is cleared when NotifyChanged sees the sequence end.
                svItems.PutItemValue("&&private&&CommunicationActive", true);

                //mbx for Masterreset
                if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_MBOX_DEVRST"),
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                     MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x0, objAlwaysView.LoadResString("DTM_MBOX_RSTPOST"), "", 0) != DialogResult.OK)
                {
                    svItems.PutItemValue("&&private&&CommunicationActive", false);
                    return;
                }


                // The sequence is configured with AutoStart off and then started explicitly by
                // name.
                this.objSequence_Master_Reset_W.Initialize(objAppManager, "Master_Reset_W", "", false);
                this.objSequence_Master_Reset_W.AutoAdjust = true;
                this.objSequence_Master_Reset_W.AutoStart = false;
                this.objSequence_Master_Reset_W.Enabled = true;
                this.objSequence_Master_Reset_W.ShowProgress = true;

                // Success only means the sequence has started. The disconnect follows later from
                // the End state in NotifyChanged.
                returncode = objAlwaysView.StartSequence("Master_Reset_W");

                if (returncode != GeneralCodes.Success)
                {
                    //output of the sequence is not success
                    svItems.PutItemValue("&&private&&CommunicationActive", false);
                    DebugTrace.LogError(strComponentName, "Error in Starting Sequence Master_Reset_W");
                }
                else
                {
                    DebugTrace.LogError(strComponentName, "Sequence Master_Reset_W started Successfully");
                }

            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(strComponentName, "Exception Raised in the Extras - Reset Travel Counter:" + ex.Message);
                CloseOnError(ex, "DTM_UPDATE_FAILED");
            }
        }

        /// <summary>
        /// Handles the btnLoadFactSett event of header bar
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void btnLoadFactSett_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralCodes returncode;

                // Same flow as the device reset: flag communication active, ask for confirmation,
                // then start. The write-protect sequence starts from NotifyChanged once this one
                // ends.
                svItems.PutItemValue("&&private&&CommunicationActive", true);

                //mbx for factory settings
                if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_MBOX_DEVSETFACTRYLD"),
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                     MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x0, objAlwaysView.LoadResString("DTM_MBOX_LDFCTSET"), "", 0) != DialogResult.OK)
                {
                    svItems.PutItemValue("&&private&&CommunicationActive", false);
                    return;
                }



                this.objSequence_Master_Reset_W.Initialize(objAppManager, "Factory_Reset_W", "", false);
                this.objSequence_Master_Reset_W.AutoAdjust = true;
                this.objSequence_Master_Reset_W.AutoStart = false;
                this.objSequence_Master_Reset_W.Enabled = true;
                this.objSequence_Master_Reset_W.ShowProgress = true;

                returncode = objAlwaysView.StartSequence("Factory_Reset_W");

                if (returncode != GeneralCodes.Success)
                {
                    //output of the sequence is not success
                    svItems.PutItemValue("&&private&&CommunicationActive", false);
                    DebugTrace.LogError(strComponentName, "Error in Starting Sequence Factory_Reset_W");
                }
                else
                {
                    DebugTrace.LogError(strComponentName, "Sequence Factory_Reset_W started Successfully");
                }
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(strComponentName, "Exception Raised in the Extras - Reset Travel Counter:" + ex.Message);
                CloseOnError(ex, "DTM_UPDATE_FAILED");
            }
        }

        /// <summary>
        /// Asks for confirmation and then forces the sequence that clears the configuration-changed
        /// flag. Cancelling the prompt does nothing.
        /// </summary>
        private void btnConfigChanged_Click(object sender, EventArgs e)
        {
            try
            {               
                GeneralCodes returncode;
                //mbx 
                if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("RST_CONFIG_CHNGD_TEXT"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                     MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x0, objAlwaysView.LoadResString("RST_CONFIG_CHNGD_CAPTN"), "", 0) == DialogResult.OK)
                {
                    // ForceSequence is called without configuring a CM object and without setting
                    // the communication flag.
                    returncode = objAlwaysView.ForceSequence("RESET_CONFIG_CHNGD_38");

                    if (returncode != GeneralCodes.Success)
                    {
                        //output of the sequence is not success
                        DebugTrace.LogError(strComponentName, "Error in Starting Sequence RESET_CONFIG_CHNGD_38");
                    }
                    else
                        DebugTrace.LogError(strComponentName, "Sequence RESET_CONFIG_CHNGD_38 started Successfully");

                }


            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(strComponentName, "Exception Raised in the Extras - Reset Config:" + ex.Message);
                CloseOnError(ex, "Reset Config Failed");
            }
        }
        #endregion

        #region "Private(local) functions"

        /// <summary>
        /// Starts or stops the timer that disconnects after a master reset
        /// </summary>
        /// <param name="Enable">specifies whether the timer is started or stopped</param>
        private void EnableTimer(bool Enable)
        {
            // The timer is created only once. A later call that finds a timer, even a stopped one,
            // only sets Enabled again.
            if (Enable)
            {
                if (this.tmrDelayDisconnect == null)
                {
                    this.tmrDelayDisconnect = new System.Timers.Timer();
                    this.tmrDelayDisconnect.Interval = DISCONNECT_INTERVAL;
                    this.tmrDelayDisconnect.Elapsed += new System.Timers.ElapsedEventHandler(tmrDelayDisconnect_Elapsed);
                    // SynchronizingObject makes Elapsed run on this control's UI thread, so the
                    // handler can touch the applet and the controls directly.
                    this.tmrDelayDisconnect.SynchronizingObject = this;
                    this.tmrDelayDisconnect.Start();
                }

                this.tmrDelayDisconnect.Enabled = true;
            }
            else
            {
                // Disabling disposes the timer and drops the reference, so the next enable builds
                // a new one.
                if (this.tmrDelayDisconnect != null)
                {
                    this.tmrDelayDisconnect.Enabled = false;
                    this.tmrDelayDisconnect.Dispose();
                    this.tmrDelayDisconnect = null;
                }
            }


        }

        /// <summary>
        /// Runs once after a master reset. It disconnects and then stops itself, and the timer
        /// object is kept for reuse.
        /// </summary>
        private void tmrDelayDisconnect_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.objAppManager.prpApplet.Disconnect();
            tmrDelayDisconnect.Stop();

        }

       /// <summary>
       /// Help function is exposed to dispaly help file
       /// </summary>
       /// <param name="sender">Specifies reference to the Event</param>
       /// <param name="hlpevent">Specifies the event argument</param>
        private void onHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            string filename;
            string path;
            filename = svItems.FetchHelpFileName();
            path = objDlg.GetInstallationRoot;
            path += filename;
            objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), filename);
        }

        /// <summary>
        /// Dtghheader bar print click event
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void dtgHeaderBar1_PrintButtonClick(object sender, EventArgs e)
        {
            GeneralCodes rctn = GeneralCodes.View_UnknownErr;


            IView PrintView = new DTMPrintView();
            // The print view is shown only if the applet manager accepts its registration.
            rctn = this.objAppManager.fncRegisterView(PrintView);
            if (rctn == GeneralCodes.Success)
            {
                PrintView.Show();
            }
        }

      

        /// <summary>
        /// To close the active-X control to close 
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void dTMCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dtgCtrlItemHandler1.DiscardDataChanges();
            svItems.CloseActivex(strInvokeID);

        }


        /// <summary>
        /// Requests the host to open the About view
        /// </summary>
        /// <param name="sender">specifies reference to the event</param>
        /// <param name="e">specifies the event argument</param>
        private void dTMAboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            GeneralCodes returnCode;

            // Each write is checked on its own, so a failure is reported but the later writes
            // still go ahead. The invoke id and view name are written before the operation.
            returnCode = objAppManager.fncPutStringValue(FDTInvokeIdHdl, strInvokeID);
            if (returnCode != GeneralCodes.Success)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTInvokeIdHdl FAILED");
            }

            returnCode = objAppManager.fncPutStringValue(FDTActiveXViewNameHdl, "DRAVEVIO.DTM500.Library.DTGAbout");
            if (returnCode != GeneralCodes.Success)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTActiveXViewNameHdl FAILED");
           }
          
            returnCode = objAppManager.fncPutStringValue(FDTOperationHdl, "IFdtActiveX::OpenActiveXControlRequest");
            if (returnCode != GeneralCodes.Success)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - FDTOperationHdl FAILED");
            }
        }


       /// <summary>
        /// Used to close the object due to the error
       /// </summary>
       /// <param name="ex">specifies all the exceptions that occur</param>
       /// <param name="messageID">specifies messageid to retirieve the message</param>
        private void CloseOnError(Exception ex, string messageID)
        {
            // Shows a warning keyed by messageID and logs the exception before closing the view.
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_EXTRAS_RESET"), SeverityLevel.Warning, objAlwaysView.LoadResString(messageID));
            DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
            DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
            // The cancel path discards unsaved data and asks the host to close this view, so
            // callers must not use the view afterwards.
            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
        }

        /// <summary>
        /// Overloaded Used to close the object due to the error
        /// </summary>
        /// <param name="ex">specifies all the exceptions that occur</param>
        private void CloseOnError(Exception ex)
        {
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_EXTRAS_RESET"), SeverityLevel.Warning, objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
            DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
        }

        /// <summary>
        /// Maps the two menu check states onto the header layout. Toolbar and identification both
        /// checked sets ShowMenuAndIdent to false. Toolbar only shows menu and toolbar. Neither
        /// shows only the menu bar. Identification only shows menu and identification.
        /// </summary>
        private void ShowHeaderBar()
        {
            if ((dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked) && (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked))
            {
                dtgHeaderBar1.ShowMenuAndIdent = false;
                return;
            }
            if ((dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked) && (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked))
            {
                dtgHeaderBar1.ShowMenuAndTool = true;
                return;
            }
            if ((dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked) && (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked))
            {
                dtgHeaderBar1.ShowOnlyMenuBar = true;
                return;
            }
            if ((dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked) && (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked))
            {
                dtgHeaderBar1.ShowMenuAndIdent = true;
            }
        }

        /// <summary>
        /// Destroy functionality is added
        /// </summary>
        /// <remarks>This function dispose all the objects Declared and used 
        /// in the activex</remarks>
        private void Cleanup()
        {
            try
            {
                // The timer is stopped before the disposed check, so a repeated call still halts a
                // pending disconnect.
                EnableTimer(false);
                // Destroy and PrepareToRelease both call Cleanup; this flag makes the second call
                // skip the teardown.
                if (this.blnDisposed) return;
                if (dtgCtrlItemHandler1 != null) dtgCtrlItemHandler1.UnRegister();
                objFDTManagerRef = null;
                if (objAlwaysView != null)
                {
                    objAlwaysView.FrameCultureChanged -= objAlwaysView_CultureChanged;
                    objAlwaysView.UserLevelUpdate -= objAlwaysView_UserLevelUpdate;
                }
                objAlwaysView = null;
                dtgCtrlItemHandler1 = null;
                blnDisposed = true;
                objDlg = null;
                objAppManager = null;
                objSequence_DownloadResetValveCounter = null;
                objSequence_DownloadResetHubCounter = null;
                objSequence_Master_Reset_W = null;
                objSequence_Master_Reset_W = null;


            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(strComponentName, "Exception:" + ex.Message + ex.StackTrace);

            }
            finally
            {
                // This runs even when the teardown throws. It unregisters this view and disposes
                // svItems only once, because svItems is set to null afterwards.
                if (svItems != null)
                {
                    svItems.AppletItemManager.fncUnRegisterView(this);
                    svItems.Dispose();
                    svItems = null;
                }
            }
        }

        /// <summary>
        /// Shows and hides the navigation
        /// </summary>
        /// <param name="Show">specifies the true if navigation is show else false</param>
        private void ShowNavigation(bool Show)
        {
            // Hiding navigation collapses the tree panel rather than removing it.
            if (Show == false)
                this.splitContainer1.Panel1Collapsed = true;
            else
                this.splitContainer1.Panel1Collapsed = false;
        }
        
        /// <summary>
        /// Updates button names and labels etc
        /// </summary>
        private void UpdateDisplay()
        {
            label1.Text = this.objAlwaysView.LoadResString("DTM_RESET");
            dtgButtonControl1.Button2Text = this.objAlwaysView.LoadResString("DTM_CLOSE");
            groupBox1.Text = this.objAlwaysView.LoadResString("DTM_EXTRAS_RESETS");
            btnLoadFactSett.Text = this.objAlwaysView.LoadResString("DTM_EXTRAS_RESET");
            btnRstDevice.Text = this.objAlwaysView.LoadResString("DTM_EXTRAS_RESET");
            btnRstMvmtCntr.Text = this.objAlwaysView.LoadResString("DTM_EXTRAS_RESET");
            btnRstTrvlCntr.Text = this.objAlwaysView.LoadResString("DTM_EXTRAS_RESET");
            lblLoadFactSet.Text = this.objAlwaysView.LoadResString("DTM_EXTRAS_LOAD_FACTORY_SETTINGS");
            lblRstDev.Text = this.objAlwaysView.LoadResString("DTM_EXTRAS_RESET_DEVICE");
            lblRstMvmtCntr.Text = this.objAlwaysView.LoadResString("DTM_EXTRAS_RESET_MOVEMENT_COUNTER");
            lblRstTrvlCntr.Text = this.objAlwaysView.LoadResString("DTM_EXTRAS_RESET_TRAVEL_COUNTER");
            lblConfigChanged.Text = this.objAlwaysView.LoadResString("EXTRA_CONFIG_CHANGED");
            btnConfigChanged.Text = this.objAlwaysView.LoadResString("DTM_EXTRAS_RESET");
        }
        /// <summary>
        /// Makes the tree corresponding to the resource file
        /// </summary>
        private void MakeTree()
        {
            TZIDCHelper.MakeTree(ref this.radTreeView1, "Resets");
            // With an empty tree the method returns before UpdateDisplay, so labels keep their
            // designer resource keys as text.
            if (radTreeView1.Nodes.Count == 0)
                return;
            radTreeView1.Nodes[0].Text = objAlwaysView.LoadResString("DTM_RESET1");
            radTreeView1.Nodes[0].Font = new Font(this.Font, FontStyle.Bold);
            // Navigation is offered only when the root has more than one child; with one child or
            // none the tree panel stays collapsed.
            if (radTreeView1.Nodes[0].Nodes.Count > 1)
            {
                radTreeView1.Nodes[0].Nodes[0].Selected = true;
                dtgHeaderBar1.EnableNavigationButton = true;
                this.splitContainer1.Panel1Collapsed = false;
                radTreeView1.ExpandAll();
            }
            else
            {
                dtgHeaderBar1.EnableNavigationButton = false;
                this.splitContainer1.Panel1Collapsed = true;
            }
            UpdateDisplay();
        }
        private void RegisterEvent()
        {
            try
            {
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
        /// Called after the lock flag changes; the lock is always judged together with the user
        /// level.
        /// </summary>
        private void FDTLockCondition()
        {
            ApplyUserLevel();
        }

        /// <summary>
        /// Reset buttons are enabled only when the host has not locked the device and the user is a
        /// sub-operator or operator. Service, maintenance or a lock disables them. Any other level
        /// leaves them as they were, and the config-changed button is never touched here.
        /// </summary>
        private void ApplyUserLevel()
        {
            // Before Init has fetched the view callback there is no user level to read, so nothing
            // changes.
            if (this.objAlwaysView == null)
                return;
            if ((!this.blnFdtLocked && (this.objAlwaysView.UserLevel == SV4USER.SUBOPERATOR || this.objAlwaysView.UserLevel == SV4USER.OPERATOR)))
            {
                btnLoadFactSett.Enabled = true;
                btnRstDevice.Enabled = true;
                btnRstMvmtCntr.Enabled = true;
                btnRstTrvlCntr.Enabled = true;
            }
            else if ((this.objAlwaysView.UserLevel == SV4USER.SERVICE || this.objAlwaysView.UserLevel == SV4USER.MAINTENANCE)
                || this.blnFdtLocked)
            {
                btnLoadFactSett.Enabled = false;
                btnRstDevice.Enabled = false;
                btnRstMvmtCntr.Enabled = false;
                btnRstTrvlCntr.Enabled = false;

            }

        }
        #endregion

        #region "IView Functions"
        /// <summary>
        /// Implements the Destroy method of the view interface
        /// </summary>
        /// <returns> View result for the return value </returns>
        ViewResult IView.Destroy()
        {
            Cleanup();

            return ViewResult.Success;
        }

        /// <summary>
        ///Implements the Hide method of the View Interface
        /// </summary>
        /// <returns>View Result to the application manager</returns>
        ViewResult IView.Hide()
        {
            return ViewResult.Success;
        }

        /// <summary>
        /// To Notification on the change event of the Applet Item Value
        /// </summary>
        /// <param name="lAppletItemHandle">specifies the handle of the Aplpet Itme</param>
        /// <param name="bShadowValue">specifies weather or not shadow item is used. This item is used to set the values to star or background item.Whenever this is true it uses shadow.</param>
        /// <param name="lStateInfo">specifies weather or not the item is visibility or enability or connect or disconnect</param>
        /// <param name="lUserlong">specifies the view handle</param>
        /// <returns>View Result to the application manager</returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            try
            {
                // A handle that was not registered by this view gives ItemNotExisting and changes
                // no state.
                DTGSVItem appObj = svItems.GetItemByHandle(lAppletItemHandle);
                if (appObj == null)
                {
                    return ViewResult.ItemNotExisting;
                }
                GeneralCodes retVal;
                Object valObj = svItems.GetItemCurrentValue(appObj);
                
                bool connect;

                // The whole control's Enabled state follows the Connect item, so every button is
                // greyed out while it is false.
                if (appObj.ItemName == "&&private&&Connect")
                {
                    connect = Convert.ToBoolean(valObj, objAlwaysView.CurrentFrameCulture);
                    if (connect == true)
                        this.Enabled = true;
                    else if (connect == false)
                        this.Enabled = false;
                }
                // The lock flag is stored first and the button states are then recomputed on the
                // UI thread, because this notification can arrive on any thread.
                if (appObj.ItemName == "&&private_Fdt&&Locked")
                {
                    this.blnFdtLocked = Convert.ToBoolean(valObj, objAlwaysView.CurrentFrameCulture);
                    if (!this.InvokeRequired)
                        this.FDTLockCondition();
                    else
                        this.BeginInvoke(new MethodInvoker(FDTLockCondition));

                }

                // Release and sequence items are handled only when bits 8 and 0x10 of the state
                // info are both clear. The Connect and Locked items above are handled whatever the
                // state info holds.
                if ((lStateInfo & 8) == 0 && (lStateInfo & 0x10) == 0)
                {


                    switch (appObj.ItemName)
                    {
                        // Either release item turning true asks the host to close this view; false
                        // is ignored.
                        case "&&private&&PreparetoRelease":
                        case "&&private&&PreparetoReleaseComm":


                            connect = Convert.ToBoolean(valObj, this.objAlwaysView.CurrentFrameCulture);
                            if (connect)
                            {
                                svItems.CloseActivex(strInvokeID);
                            }
                            break;
                        // Master reset reports its progress through this item. An End is acted on
                        // only after a Start has been seen. A stray End therefore leaves the
                        // communication flag and the timer alone. A completed reset clears the
                        // communication flag and arms the disconnect timer.
                        case SEQUENCE_MASTER_W:
                            dblTemp = Convert.ToDouble(svItems.GetItemCurrentValue(SEQUENCE_MASTER_W), this.objAlwaysView.CurrentFrameCulture);
                            // The item value is a double cut toward zero before the comparison, so
                            // 2.7 compares as 2.
                            if ((int)dblTemp == (int)Sequence.Start)
                            {
                                DebugTrace.LogError(strComponentName, Convert.ToString((Sequence)(int)dblTemp, this.objAlwaysView.CurrentFrameCulture));
                                // blnSequence is shared by all three sequence items, so a Start on
                                // one of them lets an End on another be accepted.
                                blnSequence = true;
                            }
                            else if ((int)dblTemp == (int)Sequence.End && blnSequence)
                            {
                                DebugTrace.LogError(strComponentName, Convert.ToString((Sequence)(int)dblTemp, this.objAlwaysView.CurrentFrameCulture));
                                blnSequence = false;
                                svItems.PutItemValue("&&private&&CommunicationActive", false);
                                EnableTimer(true);
                            }
                            break;
                        // The end of the write-protect sequence only clears the communication
                        // flag; it does not arm the disconnect timer.
                        case SEQ_APP_WRITEPROTECT_ON_W:
                            dblTemp = Convert.ToDouble(svItems.GetItemCurrentValue(SEQ_APP_WRITEPROTECT_ON_W), this.objAlwaysView.CurrentFrameCulture);
                            if ((int)dblTemp == (int)Sequence.Start)
                            {
                                DebugTrace.LogError(strComponentName, Convert.ToString((Sequence)(int)dblTemp, this.objAlwaysView.CurrentFrameCulture));
                                blnSequence = true;
                            }
                            else if ((int)dblTemp == (int)Sequence.End && blnSequence)
                            {
                                DebugTrace.LogError(strComponentName, Convert.ToString((Sequence)(int)dblTemp, this.objAlwaysView.CurrentFrameCulture));
                                blnSequence = false;
                                svItems.PutItemValue("&&private&&CommunicationActive", false);
                            }
                            break;
                        // Factory reset chains into the write-protect sequence: its End starts
                        // WriteProtect_on_W. Unlike the master reset branch, this End is taken
                        // whether or not a Start was seen.
                        case SEQUENCE_LOAD_FACTORY_W:
                            dblTemp = Convert.ToDouble(svItems.GetItemCurrentValue(SEQUENCE_LOAD_FACTORY_W), this.objAlwaysView.CurrentFrameCulture);
                            if ((int)dblTemp == (int)Sequence.Start)
                                blnSequence = true;
                            else if ((int)dblTemp == (int)Sequence.End)
                            {
                                blnSequence = false;

                                retVal = objSequence_WriteProtect_On_W.Initialize(objAppManager, "WriteProtect_on_W", "", false);
                                objSequence_WriteProtect_On_W.AutoAdjust = true;
                                objSequence_WriteProtect_On_W.AutoStart = false;
                                objSequence_WriteProtect_On_W.Enabled = true;
                                objSequence_WriteProtect_On_W.ShowProgress = true;

                                retVal = objAlwaysView.StartSequence("WriteProtect_on_W");
                                if (retVal != GeneralCodes.Success)
                                {
                                    //output of the sequence is not success
                                    svItems.PutItemValue("&&private&&CommunicationActive", false);
                                    DebugTrace.LogError(strComponentName, "Error in Starting Sequence WriteProtect_on_W");
                                }
                                else
                                    DebugTrace.LogError(strComponentName, "Sequence WriteProtect_on_W started Successfully");
                            }
                            break;
                    }
                }
                return ViewResult.Success;

            }
            catch (Exception)
            {
                return ViewResult.Success;
            }
        }

        /// <summary>
        /// Creates svItems and registers every applet item this view listens to. A failure for the
        /// Connect or Locked item is only logged. Any other registration failure returns
        /// ItemNotExisting, by which point svItems, objAppManager and objDlg are already set.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            ViewResult returncode = ViewResult.ItemNotExisting;

            svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);

            dtgCtrlItemHandler1.Register(clsAppletItemManager, this);
            this.objAppManager = clsAppletItemManager;
            this.objDlg = svItems.Dialog;
            //register the standard fdt items
            if (!svItems.RegisterFDTItems())
                return returncode;
            //Registerr Private Item
            if (svItems.Register(DataTypeId.Array_float, "&&private&&Connect", false, DTGSVItemType.Input) == (DTGSVItem)null)
            {
                DebugTrace.LogError(strComponentName, "Failed to Register private applet item connect");
            }

            if (svItems.Register(DataTypeId.Array_float, "&&private&&CurrentSource", false, DTGSVItemType.Input) == null)
                return returncode;
            if (svItems.Register(DataTypeId.Boolean, "&&private_Fdt&&Locked", false, DTGSVItemType.Input) == (DTGSVItem)null)
            {
                DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item FDT LOCKED");
            }             

            if (svItems.Register(DataTypeId.Boolean, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.Input) == null)
                return returncode;            
            if (svItems.Register(DataTypeId.Boolean, "&&private&&CommunicationActive", false, DTGSVItemType.Input) == null)
                return returncode;

            // The master reset, factory reset and write-protect progress items are outputs; their
            // changes drive the sequence handling in NotifyChanged.
            if (svItems.Register(DataTypeId.Array_float, SEQUENCE_MASTER_W, false, 35, DTGSVItemType.Output) == (DTGSVItem)null)
                return returncode;
            if (svItems.Register(DataTypeId.Array_float, SEQUENCE_LOAD_FACTORY_W, false, DTGSVItemType.Output) == (DTGSVItem)null)
                return returncode;

            if (svItems.Register(DataTypeId.Array_float, SEQ_APP_WRITEPROTECT_ON_W, false, DTGSVItemType.Output) == null)
                return returncode;


            GeneralCodes rtncode = GeneralCodes.View_UnknownErr;



            // The three FDT handles start at -1 and keep that value if registration fails. The
            // About menu writes through them in either case.
            rtncode = objAppManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_InvokeId", false, lViewHandle, ref FDTInvokeIdHdl, 0, 0);

            if (rtncode != GeneralCodes.Success)
            {
                objDlg.DTGErrorMsg("DTGIdentify", SeverityLevel.Critical, "Registering appletitems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");
            }

            rtncode = objAppManager.fncRegisterViewAtAppletItem("&&private_FDT&&ActiveX_Viewname", false, lViewHandle, ref FDTActiveXViewNameHdl, 0, 0);

            if (rtncode != GeneralCodes.Success)
            {
                objDlg.DTGErrorMsg("DTGIdentify", SeverityLevel.Critical, "Registering appletitems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
            }

            rtncode = objAppManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_Operation", false, lViewHandle, ref FDTOperationHdl, 0, 0);

            if (rtncode != GeneralCodes.Success)
            {
                objDlg.DTGErrorMsg("DTGIdentify", SeverityLevel.Critical, "Registering appletitems inside ActiveX &&private_FDT&&FDT_Operation FAILED");
            }

            return ViewResult.Success;
        }
        /// <summary>
        ///Implements the Show method of the View Interface
        /// </summary>
        /// <returns>View Result to the application manager</returns>
        ViewResult IView.Show()
        {
            return ViewResult.Success; ;
        }

        #endregion

        #region "IResource Functions"
        /// <summary>
        /// Returns the string from the resource file for the passed Resource Id.
        /// </summary>
        /// <param name="ResourceId"><see cref="string"/> Resource Id to fetch the string value.</param>
        /// <returns><see cref="string"/> String value for passed Resource Id</returns>
        /// <seealso cref="IResource"/>
        string IResource.GetTextFromResource(string ResourceId)
        {
            // Without the view callback the resource id itself is returned, so callers see the key
            // instead of a translation.
            if (objAlwaysView == null)
                return ResourceId;

            return ((IResource)objAlwaysView).GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// Property to hide the SV4 command button. This property is setted once user switch to MDI settings.
        /// </summary>
        /// <seealso cref="IResource"/>
        bool IResource.IsLaunchedfromMDI
        {
            // Only true changes the header; a later false does not restore the hidden menus and
            // buttons.
            set
            {
                // This is boolean property which is used to hide Equal/help button
                //  while launched from task card
                if (value == true)
                {
                    // Clearing the menu strip removes every menu item, including those whose
                    // handlers were wired in the constructor.
                    this.dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();
                    this.dtgHeaderBar1.EnableIdentificationButton = false;
                    this.dtgStatusBar1.Visible = false;
                    this.dtgHeaderBar1.ShowOnlyToolBar = true;
                    this.dtgHeaderBar1.CheckNavigationButton = false;
                    this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
                    this.dtgHeaderBar1.EnableFromDeviceButton = false;
                    this.dtgHeaderBar1.EnableToDeviceButton = false;
                    this.dtgHeaderBar1.EnableButtonDataBase = false;
                    this.dtgHeaderBar1.EnableButtonDevice = false;
                    this.dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;
                    this.dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
                    this.dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
                    
                }
            }
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            // Forwarded to the FDT manager reference set in Init; that reference is null before
            // Init and after Cleanup.
            this.objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        }

        /// <summary>
        /// Not used by this view.
        /// </summary>
        /// <seealso cref="IResource"/>
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }
        /// <summary>
        /// Returns the icon object from the resource file for the passed Resource Id
        /// </summary>
        /// <param name="ResourceId"><see cref="string"/> Resource Id to fetch the icon object</param>
        /// <returns><see cref="Icon"/> Icon object fetched from the Resource file</returns>
        /// <seealso cref="IResource"/>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            if (objAlwaysView == null) return null;
            return ((IResource)objAlwaysView).GetIconFromResource(ResourceId);
        }

        /// <summary>
        /// Returns the image from the resource file for the passed Resource Id
        /// </summary>
        /// <param name="ResourceId"><see cref="string"/> Resource Id to fetch the image</param>
        /// <returns><see cref="Image"/> Image fetched from the Resource file</returns>
        /// <seealso cref="IResource"/>
        Image IResource.GetImageFromResource(string ResourceId)
        {
            if (objAlwaysView == null) return null;
            return ((IResource)objAlwaysView).GetImageFromResource(ResourceId);
        }

        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        /// <summary>
        /// Dummy function for to satisfy the signature.
        /// </summary>
        /// <param name="NextControlIndex">Specifies the next control index in the parameter progress list</param>
        /// <param name="IsLastControl">Specifies whether this is the last control in the parameter progress list</param>
        /// <param name="IsError">Checks error in validation</param>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        #endregion

        #region"IFDTActivex Functions"

        /// <summary>
        /// Initializes the Active-X
        /// </summary>
        /// <param name="invokeId">the string that uniquely identifies the invocation (specific instance and type)
        /// of the FDT Active-X Control implementation</param>
        /// <param name="functionCall">a raw string of comma separated parameters containing function and its
        /// parameters in C-syntax notation</param>
        /// <param name="dtm">the node of the hosting environment</param>
        /// <returns>specifies whether the intialization is successful</returns>
        bool Jigfdt.Fdt100.IDtmActiveXControl.Init(string invokeId, string functionCall, Jigfdt.Fdt100.IDtm dtm)
        {
            try
            {
                // A null host node fails initialisation before anything is registered.
                if (dtm == null)
                {
                    return false;
                }
                // The control stays hidden while it registers with the host and builds its tree,
                // and is shown only at the end.
                this.Visible = false;
                this.objFDTManagerRef = dtm as IFDTManagerCallback;
                bool isViewsuccess = false;
                IDTMStartAlwaysCallback objStartAlwaysView = objFDTManagerRef.FetchStartAlwaysView();
                this.objAlwaysView = (IAlwaysView)objStartAlwaysView;
                objIView = this;
                // The view must be registered with the host before the applet item manager is
                // fetched and the form is started. A failed registration ends Init with false.
                isViewsuccess = objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
                if (isViewsuccess == false)
                {
                    DebugTrace.LogError(strComponentName, "Returning since not registered.");
                    return false;
                }

                //creating the instance of the svApplet manager
                this.objAppManager = objFDTManagerRef.FetchAppletItemmanager();

                GeneralCodes result = this.objAppManager.fncStartFormbyRef(ref objIView, "JALTAVAN.Extras");
                if (result != GeneralCodes.Success)
                {
                    return false;
                }

                // The invoke id is stored only after the form has started, so an earlier failure
                // leaves it unset for CloseActivex.
                strInvokeID = invokeId;

                // The helper receives the current svItems and objDlg references, which are
                // assigned only in SetAppletItemManagRef.
                TZIDCHelper.objAlwaysView = this.objAlwaysView;
                TZIDCHelper.objSvItems = this.svItems;
                TZIDCHelper.objDlg = this.objDlg;
                // Tree building, event hookup and the user-level check must run on the UI thread.
                // When Init arrives on another thread they are queued with BeginInvoke and can
                // finish after Init has returned true.
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(MakeTree));
                else
                    MakeTree();
                //Register Events
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(RegisterEvent));
                else
                    RegisterEvent();

                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(ApplyUserLevel));
                else
                    ApplyUserLevel();

                this.Visible = true;

                // The size is forced only when the call is already on the UI thread.
                if (!InvokeRequired)
                {
                    this.Size = new System.Drawing.Size(758, 644);
                }

                return true;
            }
            catch (NullReferenceException ex)
            {
                // A null reference anywhere above closes the view through CloseOnError and reports
                // failure to the host.
                CloseOnError(ex);
                return false;
            }
        }

        /// <summary>
        /// Frees the resources led by the active-X.
        /// </summary>
        /// <returns>specifies whether releasing the active-X is successful</returns>
        bool Jigfdt.Fdt100.IDtmActiveXControl.PrepareToRelease()
        {
            

            Cleanup();

            return true;
        }

        /// <summary>
        /// Gets the ContextHelpID
        /// </summary>
        /// <seealso cref="IContextHelp"/>
        int IContextHelp.ContextHelpID
        {
            get
            {
                return Constants.EXTRAS_HELPINDEX;
            }
        }

        #endregion

        #region "DTM Private Events"

        private void objAlwaysView_CultureChanged(object sender, FrameCultureArgs e)
        {
            this.UpdateDisplay();
        }

        private void objAlwaysView_UserLevelUpdate(object sender, UserLevelArgs e)
        {
            // The user-level event may be raised off the UI thread, so the update is marshalled to
            // the UI thread when needed.
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(ApplyUserLevel));
            else
                ApplyUserLevel();

        }
        #endregion


    }
}
