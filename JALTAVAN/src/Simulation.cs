/*
 * Provides a COM-registered WinForms control that an FDT frame hosts as a device simulation view.
 * Init gets the frame callback, the always-view and the applet item manager, then starts the form.
 * SetAppletItemManagRef builds svItems and registers the named applet items, and NotifyChanged
 * then turns the four selector values into four simulation switch bits. The simulation checkbox,
 * Apply, OK, Cancel and PrepareToRelease all write through svItems and commit with
 * dtgCtrlItemHandler1, and SaveChanges, the end-simulation path and PrepareToRelease then start
 * WriteSimulationSwitch_W. The flags blndisregard, blnClosingActiveX, blnCancelOKClick and
 * blnFdtLocked coordinate these paths, and Cleanup drops the shared references once, guarded by
 * blnDisposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Microsoft.Win32;
using Jigfdt.Fdt100;

namespace JALTAVAN
{
    /// <summary>
    /// The ProgId is the same string Init passes to fncStartFormbyRef. ClassInterfaceType.None
    /// exposes only the implemented interfaces to COM clients, not an automatic class interface.
    /// </summary>
    [ProgId("JALTAVAN.Simulation"), ClassInterface(ClassInterfaceType.None), Guid("DB522B91-B084-447d-AC8F-3F2CB9DDB046")]
    public sealed class Simulation : System.Windows.Forms.UserControl, Jigfdt.Fdt100.IDtmActiveXControl, DRAVEVIO.DTM500.Library.IView, DRAVEVIO.DTM500.Library.IResource, DRAVEVIO.DTM500.Library.IContextHelp
    {
        /// <summary>
        /// Sets up the header bar menus and buttons, the help dialog and the event wiring. It
        /// touches no applet items, because svItems and the manager references do not exist until
        /// Init and SetAppletItemManagRef run.
        /// </summary>
        public Simulation()
        {
            // Must run first, because every line below reads or wires controls that
            // InitializeComponent creates.
            InitializeComponent();

            // The navigation menu item is hidden, but it is still wired below so its handler can
            // keep the header button in step.
            this.dtgHeaderBar1.NavigationToolStripMenuItem.Visible = false;

            // The identification menu item and the header hide-identification event each copy
            // their state to the other and then rerun ShowHeaderBar.
            this.dtgHeaderBar1.IdentficationToolStripMenuItem.Click += dTMIdentficationToolStripMenuItem_Click;
            this.dtgHeaderBar1.HideIdentificationClick += dtgHeaderBar1_HeaderClick;
            // HideNavClick already has dtgHeaderBar1_NavigationClick from InitializeComponent.
            // Handlers run in subscription order, so that one sets the menu check from the button,
            // and then this one copies the menu check back and shows or hides the pane.
            this.dtgHeaderBar1.NavigationToolStripMenuItem.Click += dTMNaviagationToolStripMenuItem_Click;
            this.dtgHeaderBar1.HideNavClick += dTMNaviagationToolStripMenuItem_Click;
            // The starting check states decide which branch ShowHeaderBar takes the first time it
            // runs: navigation unchecked and identification checked.
            this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
            this.dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;

            // The toolbar item only reruns ShowHeaderBar, and the help item opens the help file
            // the same way F1 does.
            this.dtgHeaderBar1.ToolBarToolStripMenuItem.Click += dTMToolBarToolStripMenuItem_Click;
            this.dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += dTMHelpDTMToolStripMenuItem_Click;

            // Navigation starts collapsed. MakeTree opens it only when there is more than one
            // child node.
            this.splitContainer1.Panel1Collapsed = true;
            // Same text width the designer sets. It is set again here together with the explicit
            // width below.
            this.dtgLabelTextUnit12.TextWidth = 154;
            // Label 150 plus text 154 plus 61 gives a width of 365.
            this.dtgLabelTextUnit12.Width = 150 + 154 + 61;

            // The options button is both disabled and hidden, so it can be neither seen nor
            // triggered.
            this.dtgHeaderBar1.EnableButtonOptions = false;
            this.dtgHeaderBar1.VisibleButtonOptions = false;

            // The print button and the print menu item share one handler, and ApplyUserAccess
            // disables both for guest, watch or locked users.
            this.dtgHeaderBar1.PrintButtonClick += dtgHeaderBar1_PrintButtonClick;
            this.dtgHeaderBar1.PrintToolStripMenuItem.Click += dtgHeaderBar1_PrintButtonClick;
            // The Close menu item drops pending edits and closes without the OK or Cancel prompts.
            this.dtgHeaderBar1.CloseToolStripMenuItem.Click += dTMCloseToolStripMenuItem_Click;

            // File, database and settings menu entries are hidden because this view has no data
            // set to load, save or export.
            this.dtgHeaderBar1.NewToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            this.dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;

            // Transfers to and from the device are turned off. ApplyUserAccess may later turn the
            // device button back on for an unlocked guest.
            this.dtgHeaderBar1.EnableToDeviceButton = false;
            this.dtgHeaderBar1.EnableFromDeviceButton = false;

            this.dtgHeaderBar1.EnableButtonDataBase = false;
            this.dtgHeaderBar1.EnableButtonDevice = false;
            this.dtgHeaderBar1.CheckIdentificationButton = false;
            // Created here so the help handlers have a help dialog before Init.
            objHelp = new DlgHelp();
            // F1 on the control goes to onHelpRequested, which uses objHelp from just above.
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(onHelpRequested);
            // The About item writes the private FDT items that SetAppletItemManagRef registers, so
            // it only works after that registration.
            this.dtgHeaderBar1.AboutToolStripMenuItem.Click += dTMAboutToolStripMenuItem_Click;
        }

        #region Members

        #region Constants

        /// <summary>
        /// Applet item names. The designer binds controls to the same strings through
        /// ObjectNameText, ObjectNameCheck and ObjectNameCombo, so changing a constant here does
        /// not rebind those controls.
        /// </summary>
        private const string SVD_SIM_SELECT = "SIM_SELECT";
        /// <summary>
        /// Float item shown by txtAnalogFeedBack. It is registered with the shadow flag set,
        /// SetDefaultValue zeroes it, and the Cancel and PrepareToRelease paths also put it to 0
        /// directly.
        /// </summary>
        private const string SVD_RB_CURR = "RB_CURR";
        /// <summary>
        /// Bound to txtSimulatedPosition as its text item, with SIM_POSITION_SHOW as its display
        /// value. SetDefaultValue resets it to 0.
        /// </summary>
        private const string SVD_SIM_POSITION = "SIM_POSITION";
        /// <summary>
        /// The four switch bits are booleans. NotifyChanged sets or clears them from the selector
        /// values, and the selector checkboxes clear them when unchecked. The digit in each name is
        /// the bit index.
        /// </summary>
        private const string SVD_SIM_SWITCH_BIT_0 = "SIM_SWITCH_BIT0";
        private const string SVD_SIM_SWITCH_BIT_1 = "SIM_SWITCH_BIT1";
        private const string SVD_SIM_SWITCH_BIT_2 = "SIM_SWITCH_BIT2";
        private const string SVD_SIM_SWITCH_BIT_3 = "SIM_SWITCH_BIT3";
        /// <summary>
        /// The four selector items are floats bound to the four combo controls by ObjectNameCombo.
        /// SetAppletItemManagRef registers them in a loop and SetDefaultValue writes 0 to each.
        /// </summary>
        private const string SVD_ANALOG_FEEDBACK = "Analog_FeedBack";
        private const string SVD_ALARM_OUTPUT = "Alarm_Output";
        private const string SVD_SWITCH_POINT_0 = "Switch_Point_0";
        private const string SVD_SWITCH_POINT_1 = "Switch_Point_1";
        /// <summary>
        /// Display item paired with SIM_POSITION on txtSimulatedPosition. It is registered as a
        /// float.
        /// </summary>
        private const string SVD_SIM_POSITION_SHOW = "SIM_POSITION_SHOW";
        /// <summary>
        /// The UI names run one higher than the item names: SVD_SWITCHPOINT_2 holds
        /// Switch_Point_1_Chk and SVD_SWITCHPOINT_1 holds Switch_Point_0_Chk.
        /// </summary>
        private const string SVD_SWITCHPOINT_2 = "Switch_Point_1_Chk";
        private const string SVD_SWITCHPOINT_1 = "Switch_Point_0_Chk";
        /// <summary>
        /// The alarm and feedback check items are bound to the matching checkboxes through
        /// ObjectNameCheck, and UncheckCheckBoxes writes false to them.
        /// </summary>
        private const string SVD_ALRM_OUT = "Alarm_Output_Chk";
        private const string SVD_ALRM_ANLG_FB = "Analog_FeedBack_Chk";
        /// <summary>
        /// Bound to chkSimulatedPosition. Unlike the other four check items, it has no switch bit.
        /// </summary>
        private const string SVD_SIM_POS = "Sim_Position_Chk";
        /// <summary>
        /// Same item name as SVD_SIM_SELECT. Both constants refer to the one SIM_SELECT item.
        /// </summary>
        private const string SVD_SIM = "SIM_SELECT";
        #endregion

        #region Variables

        /// <summary>
        /// Created in SetAppletItemManagRef and set to null at the end of Cleanup. Many handlers
        /// dereference it without a check, so they need it to exist.
        /// </summary>
        private DTGSVItems svItems;

        /// <summary>
        /// The dtm passed to Init, cast with as. It supplies the always-view, the view
        /// registration, the applet item manager, audit trail forwarding and NormalSequenceRequest
        /// in PrepareToRelease.
        /// </summary>
        private IFDTManagerCallback objFDTManagerRef;

        /// <summary>
        /// Set in Init and cleared by Cleanup. It supplies the user level, frame culture, resource
        /// strings, connection state and sequence starts. ApplyUserAccess and the IResource members
        /// return early while it is null.
        /// </summary>
        private IAlwaysView objAlwaysView;

        /// <summary>
        /// Taken from svItems.Dialog in SetAppletItemManagRef and cleared by Cleanup. Every message
        /// box and error report in this class goes through it.
        /// </summary>
        private IDlg objDlg;

        /// <summary>
        /// Built in the constructor and never cleared, so help works before Init as long as the
        /// file name lookup succeeds.
        /// </summary>
        private IDlgHelp objHelp;

        /// <summary>
        /// Stored in Init only after the frame and the manager have both accepted the view. Every
        /// CloseActivex call uses it, and the About handler writes it to the invoke id item.
        /// </summary>
        private string strInvokeID;

        /// <summary>
        /// Set while the code writes SIM_SELECT itself, so the checkbox handler ignores those
        /// writes.
        /// </summary>
        private bool blndisregard;

        /// <summary>
        /// Assigned in Init from the FDT manager and again in SetAppletItemManagRef from its
        /// parameter. Cleanup sets it to null.
        /// </summary>
        private IAppletItemManager objAppManager;

        /// <summary>
        /// Becomes true only at the end of a Cleanup try block that completes. An exception before
        /// that leaves it false, so a later Cleanup call tries again.
        /// </summary>
        private bool blnDisposed;

        /// <summary>
        /// Holds this control as IView because InvokeSVAppletRegisterView and fncStartFormbyRef
        /// take the view by ref.
        /// </summary>
        private IView objIView;

        /// <summary>
        /// Set to DTG_DIRTY by every simulation toggle and read by SaveChanges.
        /// </summary>
        private DataState dataStateValue;

        /// <summary>
        /// EnableControls uses it as the group box's Enabled value. It is seeded from chkSimulation
        /// in SetAppletItemManagRef, set true when a start is confirmed, and set false when the
        /// user ends or declines simulation.
        /// </summary>
        private bool blnEnableControl;

        /// <summary>
        /// Set by PrepareToRelease so the checkbox handler shows no dialogs while the view closes.
        /// </summary>
        private bool blnClosingActiveX;

        /// <summary>
        /// Mirrors the FDT lock item through NotifyChanged. While true, ApplyUserAccess makes every
        /// level read-only, and PrepareToRelease skips its dialog and the default writes.
        /// </summary>
        private bool blnFdtLocked;

        /// <summary>
        /// Set by OK after confirmation or by Cancel on entry. PrepareToRelease then skips its
        /// information box.
        /// </summary>
        private bool blnCancelOKClick;

        /// <summary>
        /// PrepareToRelease unregisters this item only when the field is not null, and then zeroes
        /// RB_CURR by name.
        /// </summary>
        private DTGSVItem dgtsvItem_RB_CURR;

        /// <summary>
        /// Source name passed to every DebugTrace.LogError call in this class.
        /// </summary>
        private string strComponentName = "Simulation";
        /// <summary>
        /// These stay -1 until SetAppletItemManagRef registers the private FDT items. The About
        /// handler writes through them.
        /// </summary>
        private int FDTInvokeIdHdl = -1;
        private int FDTOperationHdl = -1;
        private int FDTActiveXViewNameHdl = -1;
        #endregion

        #endregion

        #region Functions/Subroutines

        #region Local



        /// <summary>
        /// Runs during COM registration. It adds the Control, category, MiscStatus, TypeLib and
        /// Version keys under the class id.
        /// </summary>
        [ComRegisterFunction, ComVisible(false)]
        private static void RegisterFunction(Type type)
        {
            // A SecurityException, for example from missing write access to the classes root, is
            // swallowed, and registration goes on without these keys.
            try
            {
                // The subkey is named by the class GUID in braces, so for this class it is
                // CLSID\{db522b91-b084-447d-ac8f-3f2cb9ddb046}, opened writable.
                RegistryKey key = Registry.ClassesRoot.OpenSubKey("CLSID\\" + type.GUID.ToString("B"), true);
                // An empty Control subkey marks the class as an ActiveX control for containers
                // that list controls.
                key.CreateSubKey("Control");
                key.CreateSubKey("Implemented Categories\\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
                key.CreateSubKey("MiscStatus").SetValue("", "131457");
                // TypeLib holds the assembly's type library GUID in the same braced format as the
                // class id.
                key.CreateSubKey("TypeLib").SetValue("", Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B"));
                var ci = System.Globalization.CultureInfo.InvariantCulture;
                Version version = type.Assembly.GetName().Version;
                // Only Major and Minor are written, joined with a dot in the invariant culture.
                // For example, Major 2 and Minor 10 give "2.10".
                key.CreateSubKey("Version").SetValue("", version.Major.ToString(ci) + "." + version.Minor.ToString(ci));
                // Closes the class key. The subkeys created above are not closed explicitly.
                key.Close();

            }
            catch (System.Security.SecurityException)
            {
            }
        }



        /// <summary>
        /// Reverses RegisterFunction by deleting the whole class id subtree, together with any
        /// other keys stored under it.
        /// </summary>
        [ComUnregisterFunction, ComVisible(false)]
        private static void Unregisterfunction(Type type)
        {
            try
            {
                // Deletes the whole class id tree. A missing key throws ArgumentException, which
                // is ignored, so unregistering twice is harmless.
                Registry.ClassesRoot.DeleteSubKeyTree("CLSID\\" + type.GUID.ToString("B"));
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary>
        /// This function will take care of the access level supported for the current user.
        /// </summary>
        private void ApplyUserAccess()
        {
            // Does nothing before Init sets objAlwaysView.
            if (objAlwaysView == null)
            {
                // Nothing can be decided without a user level, so the designer button states stay
                // until Init has run.
                return;
            }
            // Operator and maintenance get OK, Cancel and Apply only while the FDT lock is off.
            // With the lock on they fall through to the read-only branch.
            if (blnFdtLocked == false)
            {
                if ((objAlwaysView.UserLevel == SV4USER.SV4USR_OPERATOR) || (objAlwaysView.UserLevel == SV4USER.SV4USR_MAINTENANCE))
                {
                    // Buttons 1 to 3 carry the OK, Cancel and Apply texts and button 4 the Close
                    // text. Button 4 is wired to the same handler as Cancel.
                    dtgButtonControl1.ShowButton1 = true;
                    dtgButtonControl1.ShowButton2 = true;
                    dtgButtonControl1.ShowButton3 = true;
                    dtgButtonControl1.ShowButton4 = false;
                    chkSimulation.Enabled = true;
                    return;
                }
            }
            // Guest, or any level while locked, gets only Close and a disabled simulation box. The
            // device button stays enabled only for an unlocked guest.
            if ((objAlwaysView.UserLevel == SV4USER.SV4USR_GUEST) || blnFdtLocked)
            {
                dtgButtonControl1.ShowButton1 = false;
                dtgButtonControl1.ShowButton2 = false;
                dtgButtonControl1.ShowButton3 = false;
                dtgButtonControl1.ShowButton4 = true;
                chkSimulation.Enabled = false;
                this.dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Enabled = false;
                dtgHeaderBar1.EnableButtonDevice = !(blnFdtLocked);
                dtgHeaderBar1.EnableToDeviceButton = false;
                dtgHeaderBar1.PrintToolStripMenuItem.Enabled = false;
                dtgHeaderBar1.HeaderBarToolStripPrintButton.Enabled = false;
                return;
            }
            // Watch is read-only and also loses the device button. Any other unlocked level leaves
            // the controls as they are.
            if (objAlwaysView.UserLevel == SV4USER.SV4USR_WATCH)
            {
                // Watch users get the same buttons as guests, but the device button is always
                // disabled whether or not the frame is locked.
                dtgButtonControl1.ShowButton1 = false;
                dtgButtonControl1.ShowButton2 = false;
                dtgButtonControl1.ShowButton3 = false;
                dtgButtonControl1.ShowButton4 = true;
                chkSimulation.Enabled = false;
                dtgHeaderBar1.PrintToolStripMenuItem.Enabled = false;
                dtgHeaderBar1.HeaderBarToolStripPrintButton.Enabled = false;
                this.dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Enabled = false;
                dtgHeaderBar1.EnableButtonDevice = false;
                dtgHeaderBar1.EnableToDeviceButton = false;
            }
        }

        /// <summary>
        /// This function captures the Help Requested event and displays the
        /// relevant Help topic for the corresponding Custom UI Control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void onHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Call for the Help Dialog to display Help Topic for DTM TZ-IDC Chart Data Simulation Custom UI Control.
            string strTempHelpFile = svItems.FetchHelpFileName();
            // The help file name comes from svItems, so this handler needs SetAppletItemManagRef
            // to have run and Cleanup not to have run.
            string strHelp = objDlg.GetInstallationRoot;
            strHelp += strTempHelpFile;
            // The frame's country code is converted with Convert.ToInt32 and passed with the bare
            // file name. No exception is caught here.
            objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), strTempHelpFile);
        }

        /// <summary>
        /// This function is to execute when Print button is clcked in Simulation Custom UI Control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgHeaderBar1_PrintButtonClick(object sender, EventArgs e)
        {
            GeneralCodes iGenrlCodes = GeneralCodes.DTG_FAIL;
            // A new print view is created on each click and shown only after the applet item
            // manager accepts its registration.
            IView objView = new DTMPrintView();
            // The print view is shown only when the manager accepts its registration.
            iGenrlCodes = objAppManager.fncRegisterView(objView);
            if (iGenrlCodes == GeneralCodes.DTG_OK)
            {
                objView.Show();
            }
        }

        /// <summary>
        /// Close button click functionality.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTMCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uncommitted edits are dropped before the close request.
            dtgCtrlItemHandler1.DiscardDataChanges();
            // Asks for this view to be closed using the invoke id saved in Init. The OK and Cancel
            // prompts are not shown on this path.
            svItems.CloseActivex(strInvokeID);
        }

        /// <summary>
        /// Opens the About view through three private FDT items: the invoke id, the view class
        /// name, and the operation name written last. Each write uses a handle filled in by
        /// SetAppletItemManagRef, so it needs that registration to have succeeded.
        /// </summary>
        private void dTMAboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The invoke id and view name are put before the operation. Each failure is only
            // reported as informative, and the next write still runs.
            GeneralCodes iGenrlCodes = objAppManager.fncPutStringValue(FDTInvokeIdHdl, strInvokeID);
            if (iGenrlCodes != GeneralCodes.DTG_OK)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTG_INFORMATIVE, "Updating AppletItems in ActiveX - FDTInvokeIdHdl FAILED");
            }
            iGenrlCodes = objAppManager.fncPutStringValue(FDTActiveXViewNameHdl, "DRAVEVIO.DTM500.Library.DTGAbout");
            if (iGenrlCodes != GeneralCodes.DTG_OK)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTG_INFORMATIVE, "Updating AppletItems in ActiveX - FDTActiveXViewNameHdl FAILED");
            }
            iGenrlCodes = objAppManager.fncPutStringValue(FDTOperationHdl, "IFdtActiveX::OpenActiveXControlRequest");
            if (iGenrlCodes != GeneralCodes.DTG_OK)
            {
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.DTG_INFORMATIVE, "Updating AppletItems in ActiveX - FDTOperationHdl FAILED");
            }
        }

        /// <summary>
        /// There will be some changes in simulation window.This function will
        /// save all the changes.
        /// </summary>
        private void SaveChanges()
        {
            // Called only from Apply. It commits edits without closing the view, and the result
            // depends on the combined data state.
            try
            {
                // A dirty flag from a simulation toggle overrides the state the control handler
                // reports.
                DataState iDataState = dtgCtrlItemHandler1.ControlDataModifiedStatus();
                // Example: the user toggles simulation but edits no field, so the handler reports
                // clean. dataStateValue is dirty, so the DTG_DIRTY branch still runs.
                if (dataStateValue == DataState.DTG_DIRTY)
                {
                    iDataState = DataState.DTG_DIRTY;
                }
                switch (iDataState)
                {
                    // Invalid entries: Yes drops them. No keeps them in the controls and writes
                    // nothing.
                    case DataState.DTG_INVALID:
                        if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_MBOX_INVALID_DATA"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_INVALID_DATA")) == DialogResult.Yes)
                        {
                            dtgCtrlItemHandler1.DiscardDataChanges();
                        }
                        break;
                    case DataState.DTG_DIRTY:
                        // Online, the commit is followed by a forced write sequence. Offline, only
                        // the commit runs. Both outcomes of the sequence start are logged.
                        if (objAlwaysView.IsConnected)
                        {
                            // ForceSequence is used here, the end-simulation path uses
                            // StartSequence, and PrepareToRelease uses NormalSequenceRequest. All
                            // three start WriteSimulationSwitch_W only after committing.
                            GeneralCodes iGenrlCodes = GeneralCodes.DTG_FAIL;
                            //This will add a entry in the audit trail.This will commit the changes
                            //to the cache memory and device memory.
                            dtgCtrlItemHandler1.CommitDataChanges();
                            //This is a function call to forcefully invoke the sequence.
                            iGenrlCodes = objAlwaysView.ForceSequence("WriteSimulationSwitch_W");
                            if (iGenrlCodes != GeneralCodes.DTG_OK)
                            {
                                // Success and failure are both written through LogError, and only
                                // the message text differs.
                                DebugTrace.LogError(strComponentName, " Error in Starting Sequence WriteSimulationSwitch_W. Reason: " + iGenrlCodes);
                            }
                            else
                            {
                                DebugTrace.LogError(strComponentName, " Started Sequence WriteSimulationSwitch_W successfully");
                            }
                        }
                        else
                        {
                            // Offline, the commit still runs but no sequence is started, so the
                            // device is written only by whatever the commit itself does.
                            dtgCtrlItemHandler1.CommitDataChanges();
                        }
                        // dataStateValue is not reset after a commit, so every later Apply in this
                        // view takes the dirty branch again.
                        break;
                    case DataState.DTG_CLEAN:
                        break;
                }
            }
            catch (NullReferenceException ex)
            {
                // A NullReferenceException, for example from a reference Cleanup already cleared,
                // shows DTM_UPDATE_FAILED as critical and then runs the Cancel path through
                // CloseOnError.
                CloseOnError(ex, "DTM_UPDATE_FAILED");
            }
        }

        /// <summary>
        /// This event will handle to show and hide the Toolbar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTMToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowHeaderBar reads the current check states of the toolbar and identification items
            // and picks the header mode from them.
            ShowHeaderBar();
        }

        /// <summary>
        /// This event will handle to show and hide the tagName label and
        /// deviceTag Value label.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTMIdentficationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps the header button in step with the menu check.
            if (this.dtgHeaderBar1.IdentficationToolStripMenuItem.Checked == true)
            {
                dtgHeaderBar1.CheckIdentificationButton = true;
            }
            else
            {
                dtgHeaderBar1.CheckIdentificationButton = false;
            }
            ShowHeaderBar();
        }
        private void dtgHeaderBar1_HeaderClick(object sender, EventArgs e)
        {
            // Keeps the menu check in step with the header button.
            if (dtgHeaderBar1.CheckIdentificationButton == true)
            {
                this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Checked;
            }
            else
            {
                this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
            ShowHeaderBar();
        }

        /// <summary>
        /// This function will take care of the visibilty of the headerbar.
        /// </summary>
        private void ShowHeaderBar()
        {
            // Each of the four toolbar and identification check combinations sets one header bar
            // mode.
            if ((this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked) && (this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked))
            {
                // Each branch sets a single header bar property and leaves the other three as they
                // were. With both items checked, ShowMenuAndIdent is set to false.
                dtgHeaderBar1.ShowMenuAndIdent = false;

            }
            else if ((this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked) && (this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked))
            {
                dtgHeaderBar1.ShowMenuAndTool = true;

            }
            else if ((this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked) && (this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked))
            {
                dtgHeaderBar1.ShowMenuAndIdent = true;

            }
            else if ((this.dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Unchecked) && (this.dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked))
            {
                // A CheckState of Indeterminate on either item matches no branch, and the header
                // bar then stays as it is.
                dtgHeaderBar1.ShowOnlyMenuBar = true;

            }
        }

        /// <summary>
        /// This event will show the DTM help.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgHeaderBar1_HelpButtonClick(object sender, EventArgs e)
        {
            // Wired to HelpButtonClick in InitializeComponent. It takes the same steps as the menu
            // and F1 help handlers but catches the two failures below.
            try
            {
                string strTempHelpFile = svItems.FetchHelpFileName();
                string strHelp = objDlg.GetInstallationRoot;
                strHelp += strTempHelpFile;
                // A missing help file or a missing reference is shown as an informative error and
                // logged.
                objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), strTempHelpFile);
            }
            catch (NullReferenceException ex)
            {
                objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_SIMULATION1"), SeverityLevel.DTG_INFORMATIVE, objAlwaysView.LoadResString("DTM_ERROR_HELP"));
                DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
                DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
            }

            catch (System.IO.FileNotFoundException ex)
            {
                objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_SIMULATION1"), SeverityLevel.DTG_INFORMATIVE, objAlwaysView.LoadResString("DTM_ERROR_HELP"));
                DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
                DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
            }

        }

        /// <summary>
        /// This event will handle to show and hide the DTM Navigation
        /// window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTMNaviagationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads the menu check, copies it to the header button, then shows or hides the pane.
            // On HideNavClick it runs after dtgHeaderBar1_NavigationClick, so both controls end in
            // the same state.
            if (this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked)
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
        /// This event will handle to show and hide the DTM help window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dTMHelpDTMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same help lookup as onHelpRequested, with no exception handling, so it also
            // needs svItems and objAlwaysView to be set.
            string strTempHelpFile = svItems.FetchHelpFileName();
            string strHelp = objDlg.GetInstallationRoot;
            strHelp += strTempHelpFile;
            objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), strTempHelpFile);
        }

        /// <summary>
        /// This is a common place holder to free/dispose the memory.
        /// </summary>
        private void Cleanup()
        {
            try
            {
                // The finally block still runs after this early return. svItems set to null makes
                // the second pass a no-op.
                if (blnDisposed)
                {
                    return;
                }
                if (dtgCtrlItemHandler1 != null)
                {
                    // Controls are unregistered before the references are dropped.
                    dtgCtrlItemHandler1.UnRegister();
                }
                // The FDT manager is dropped before the always-view, whose events are removed
                // first so the frame no longer calls back into this control.
                objFDTManagerRef = null;
                if (objAlwaysView != null)
                {
                    objAlwaysView.FrameCultureChanged -= objAlwaysView_CultureChanged;
                    objAlwaysView.UserLevelUpdate -= objAlwaysView_UserLevelUpdate;
                }
                objAlwaysView = null;
                dtgCtrlItemHandler1 = null;
                // blnDisposed is set only after UnRegister and the event removals have succeeded.
                // A NullReferenceException in them leaves it false, so Destroy or PrepareToRelease
                // can run Cleanup again.
                blnDisposed = true;
                objDlg = null;
                objAppManager = null;
            }
            catch (NullReferenceException objNullRef)
            {
                DebugTrace.LogError(strComponentName, "Exception:" + objNullRef.Message + objNullRef.StackTrace);
            }
            finally
            {
                // The view is unregistered and svItems disposed even when the try block threw.
                if (svItems != null)
                {
                    // The view is unregistered through svItems.AppletItemManager, because
                    // objAppManager has already been set to null in the try block.
                    svItems.AppletItemManager.fncUnRegisterView(this);
                    svItems.Dispose();
                    svItems = null;
                }
            }
        }

        /// <summary>
        /// This function will show and hide the DTM navigation.
        /// </summary>
        /// <param name="Show"></param>
        private void ShowNavigation(bool Show)
        {
            // True expands the left pane that holds radTreeView1, and false collapses it so the
            // simulation panel takes the full width.
            if (Show)
            {
                this.splitContainer1.Panel1Collapsed = false;
            }
            else
            {
                this.splitContainer1.Panel1Collapsed = true;
            }
        }

        /// <summary>
        /// This function will create the Navigation Tree
        /// </summary>
        private void MakeTree()
        {
            // The helper fills the tree for the Simulation view. Passing radTreeView1 by ref lets
            // the helper replace the control reference itself.
            TZIDCHelper.MakeTree(ref radTreeView1, "Simulation");
            //this will disable navigation by default
            dtgHeaderBar1.EnableNavigationButton = false;
            // An empty tree leaves navigation off and skips UpdateDisplay.
            if (radTreeView1.Nodes.Count == 0)
            {
                return;
            }
            // Only the root caption is localised here. Child node texts come from the helper.
            radTreeView1.Nodes[0].Text = objAlwaysView.LoadResString("DTM_SIMULATION1");
            // The navigation pane opens only when the root has more than one child. With one child
            // it stays collapsed.
            if (radTreeView1.Nodes[0].Nodes.Count > 1)
            {
                // Example: a root with three children gets a bold root, the first child selected,
                // the navigation button enabled, the pane opened and all nodes expanded.
                this.radTreeView1.Nodes[0].Font = new Font(this.Font, FontStyle.Bold);
                this.radTreeView1.Nodes[0].Nodes[0].Selected = true;
                dtgHeaderBar1.EnableNavigationButton = true; this.splitContainer1.Panel1Collapsed = false;
                radTreeView1.ExpandAll();
            }
            else
            {
                dtgHeaderBar1.EnableNavigationButton = false;
                this.splitContainer1.Panel1Collapsed = true;
            }
            // Captions are loaded from resources here, so with an empty tree they keep their
            // designer resource ids until a culture change or a simulation toggle calls
            // UpdateDisplay.
            this.UpdateDisplay();
        }

        /// <summary>
        /// This functions registers the FDT guiServices events with Event Trigger API to facilitate DTM
        /// to take appropriate actions whenever these events are triggered.
        /// Eg: 1.FrameCultureChanged is triggered whenever the language of FDT Frame is changed in FDT UI.
        ///     To facilitate the DTM to change to the Language selected in FDT UI, we need to register with
        ///     the event Trigger API
        /// </summary>
        private void RegisterEvent()
        {
            try
            {
                // A frame language change refreshes the captions. A user level change re-applies
                // the access rules.
                this.objAlwaysView.FrameCultureChanged += new EventHandler<FrameCultureArgs>(objAlwaysView_CultureChanged);
                this.objAlwaysView.UserLevelUpdate += new EventHandler<UserLevelArgs>(objAlwaysView_UserLevelUpdate);
            }
            catch (NullReferenceException objNullReferenceExcep)
            {
                // Reached when objAlwaysView is null. The view then follows neither culture nor
                // user level changes, and Cleanup's later removal of the handlers is harmless.
                DebugTrace.LogError(strComponentName, "Exception in RegisterEvent");
                DebugTrace.LogError(strComponentName, "Exception:" + objNullReferenceExcep.Message);
                DebugTrace.LogError(strComponentName, "Stack Trace :" + objNullReferenceExcep.StackTrace);

            }
        }

        /// <summary>
        /// This function will set the default value.
        /// </summary>
        private void SetDefaultValue()
        {
            // Writes 0 to the six float items. This is used when ending simulation, on Cancel and
            // on release.
            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.TYPE_FLOAT, SVD_ANALOG_FEEDBACK, false, DTGSVItemType.DTG_READWRITE, 0);
            // Writes go through Write_SVD_Value with the read-write kind. The helper is called
            // with svItems, so this method needs svItems to be set.
            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.TYPE_FLOAT, SVD_ALARM_OUTPUT, false, DTGSVItemType.DTG_READWRITE, 0);
            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.TYPE_FLOAT, SVD_SWITCH_POINT_0, false, DTGSVItemType.DTG_READWRITE, 0);
            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.TYPE_FLOAT, SVD_SWITCH_POINT_1, false, DTGSVItemType.DTG_READWRITE, 0);
            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.TYPE_FLOAT, SVD_SIM_POSITION, false, DTGSVItemType.DTG_READWRITE, 0);
            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.TYPE_FLOAT, SVD_RB_CURR, false, DTGSVItemType.DTG_READWRITE, 0);
        }
        #endregion

        #region IView Members

        /// <summary>
        /// Cleanup all variables and dispose them.
        /// </summary>
        /// <returns>
        /// ViewResult.VIEW_OK will be returned as at exit.
        /// </returns>
        ViewResult IView.Destroy()
        {
            // Destroy and PrepareToRelease both call Cleanup. The blnDisposed flag keeps the
            // second call harmless.
            Cleanup();
            // The blnDisposed guard and the null check on svItems in the finally block keep a
            // second Cleanup from unregistering twice.
            return ViewResult.VIEW_OK;
        }

        /// <summary>
        /// This will set the visible property of the view to false.
        /// </summary>
        /// <returns>returns ViewResult.VIEW_OK</returns>
        ViewResult IView.Hide()
        {
            // Only returns VIEW_OK. Visible is not changed here.
            return ViewResult.VIEW_OK;
        }

        /// <summary>
        /// This function will handle all the notifications from DTM_Appmanager.
        /// </summary>
        /// <param name="lAppletItemHandle">
        /// Isapplet handle.
        /// </param>
        /// <param name="bShadowValue">
        /// Isshadow value.
        /// </param>
        /// <param name="lStateInfo">
        /// Is State information.
        /// </param>
        /// <param name="lUserlong">
        /// Is user long
        /// </param>
        /// <returns>
        /// Returns ViewResult.VIEW_OK always. If no error was found.If not return ViewResult.VIEW_FAILED.
        /// </returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {

            bool blnPrepReleaseVal;
            try
            {
                // A handle this view did not register gives VIEW_FAILED. Every other path returns
                // VIEW_OK.
                DTGSVItem objDTGSVItem = svItems.GetItemByHandle(lAppletItemHandle);
                if (objDTGSVItem == null)
                {
                    return ViewResult.VIEW_FAILED;
                }
                // The current value is read from svItems for the item that changed, and that value
                // is what the branches below convert.
                object objApplVal = this.svItems.GetItemCurrentValue(objDTGSVItem);
                bool blnBit;
                // The DTM connect item enables or disables the whole view, before the switch below
                // runs.
                if (objDTGSVItem.ItemName == TZIDCHelper.SVD_DTM_CONNECT)
                {
                    // Convert.ToBoolean with the frame culture turns any nonzero number into true
                    // and accepts the strings True and False, so a connect value of 2 enables the
                    // view.
                    blnBit = Convert.ToBoolean(objApplVal, objAlwaysView.CurrentFrameCulture);
                    if (blnBit)
                    {
                        this.Enabled = true;
                    }
                    else
                    {
                        this.Enabled = false;
                    }
                }
                if ((lStateInfo & 8) < 0)
                {
                    return ViewResult.VIEW_OK;
                }
                switch (objDTGSVItem.ItemName)
                {
                    // Either prepare-release item set to true closes this view.
                    case TZIDCHelper.SVD_DTM_PREP_REL:
                    case TZIDCHelper.SVD_DTM_PREP_REL_COMM:
                        // Example: SVD_DTM_PREP_REL becoming true calls CloseActivex with the
                        // saved invoke id, and becoming false changes nothing.
                        blnPrepReleaseVal = Convert.ToBoolean(objApplVal, objAlwaysView.CurrentFrameCulture);
                        if (blnPrepReleaseVal)
                        {
                            svItems.CloseActivex(strInvokeID);
                        }
                        break;
                    // Lock changes may arrive on a thread other than the UI thread. BeginInvoke
                    // moves ApplyUserAccess onto the UI thread.
                    case TZIDCHelper.SVD_FDT_LOCK:
                        // The flag is stored before ApplyUserAccess is called or queued, so even
                        // the queued call sees the new lock state.
                        blnFdtLocked = Convert.ToBoolean(objApplVal, objAlwaysView.CurrentFrameCulture);
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(new MethodInvoker(ApplyUserAccess));
                        }
                        else
                        {
                            ApplyUserAccess();
                        }
                        break;


                    // Value 0 or 1 clears or sets the matching simulation switch bit. Any other
                    // value leaves the bit unchanged. Mapping: analog feedback to bit 0, alarm
                    // output to bit 1, switch point 0 to bit 2, switch point 1 to bit 3.
                    case SVD_ANALOG_FEEDBACK:
                        // If the selector value is a float, Convert.ToInt32 rounds to the nearest
                        // integer with ties to even. A value of 0.6 therefore sets the bit, 0.5
                        // clears it and 2 leaves it unchanged.
                        if (Convert.ToInt32(objApplVal, objAlwaysView.CurrentFrameCulture) == 0)
                        {
                            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.VT_BOOL, SVD_SIM_SWITCH_BIT_0, false, DTGSVItemType.DTG_READWRITE, false);
                        }
                        else if (Convert.ToInt32(objApplVal, objAlwaysView.CurrentFrameCulture) == 1)
                        {
                            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.VT_BOOL, SVD_SIM_SWITCH_BIT_0, false, DTGSVItemType.DTG_READWRITE, true);
                        }
                        break;

                    case SVD_ALARM_OUTPUT:
                        if (Convert.ToInt32(objApplVal, objAlwaysView.CurrentFrameCulture) == 0)
                        {
                            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.VT_BOOL, SVD_SIM_SWITCH_BIT_1, false, DTGSVItemType.DTG_READWRITE, false);
                        }
                        else if (Convert.ToInt32(objApplVal, objAlwaysView.CurrentFrameCulture) == 1)
                        {
                            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.VT_BOOL, SVD_SIM_SWITCH_BIT_1, false, DTGSVItemType.DTG_READWRITE, true);
                        }
                        break;

                    case SVD_SWITCH_POINT_0:
                        if (Convert.ToInt32(objApplVal, objAlwaysView.CurrentFrameCulture) == 0)
                        {
                            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.VT_BOOL, SVD_SIM_SWITCH_BIT_2, false, DTGSVItemType.DTG_READWRITE, false);
                        }
                        else if (Convert.ToInt32(objApplVal, objAlwaysView.CurrentFrameCulture) == 1)
                        {
                            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.VT_BOOL, SVD_SIM_SWITCH_BIT_2, false, DTGSVItemType.DTG_READWRITE, true);
                        }
                        break;

                    case SVD_SWITCH_POINT_1:
                        if (Convert.ToInt32(objApplVal, objAlwaysView.CurrentFrameCulture) == 0)
                        {
                            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.VT_BOOL, SVD_SIM_SWITCH_BIT_3, false, DTGSVItemType.DTG_READWRITE, false);
                        }
                        else if (Convert.ToInt32(objApplVal, objAlwaysView.CurrentFrameCulture) == 1)
                        {
                            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.VT_BOOL, SVD_SIM_SWITCH_BIT_3, false, DTGSVItemType.DTG_READWRITE, true);
                        }
                        break;
                }
                return ViewResult.VIEW_OK;
            }
            catch (Exception)
            {
                // Any exception, such as a conversion failure or a null svItems after Cleanup, is
                // swallowed, and the manager receives VIEW_OK.
                return ViewResult.VIEW_OK;
            }
        }

        /// <summary>
        /// This function will take care of registering all the
        /// Appletitem& related initialisation.
        /// </summary>
        /// <param name="lViewHandle">
        /// Stores the View handle returned by DTM_Appmanager.
        /// </param>
        /// <param name="clsAppletItemManager">
        /// Referance to DTM_Appmanager class.
        /// </param>
        /// <returns>
        /// ViewResult.VIEW_OK or ViewResult.VIEW_FAILED
        /// </returns>

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                // Set before svItems exists.
                this.txtAnalogFeedBack.OutputCurrent = false;
                ViewResult iViewRes = ViewResult.VIEW_FAILED;
                // svItems wraps the manager and this view's handle. Every Register below goes
                // through it, and Cleanup later unregisters the view through its
                // AppletItemManager.
                svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                objAppManager = clsAppletItemManager;

                // SVD_DTM_CONNECT is registered before the controls so NotifyChanged can enable or
                // disable the whole view. A failure is only logged.
                if (svItems.Register(DataTypeId.TYPE_INT, TZIDCHelper.SVD_DTM_CONNECT, false, DTGSVItemType.DTG_READWRITE) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register private applet item                           connect");
                }
                //Adding Applet Items in this View to the local collection
                dtgCtrlItemHandler1.Register(clsAppletItemManager, this);

                //Initially disabling the controls
                blnEnableControl = this.chkSimulation.Checked;
                // blnEnableControl copies chkSimulation as it stands after the control handler
                // registration. EnableControls then disables every selector input and sets the
                // group box to that value.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(EnableControls));
                }
                else
                {
                    EnableControls();
                }
                // objDlg is first set here, so any dialog or error report raised earlier in this
                // method finds it null.
                objDlg = svItems.Dialog;

                // A failure here is the only registration failure that aborts with VIEW_FAILED.
                // The other registrations only log.
                if (!(svItems.RegisterFDTItems()))
                {
                    return iViewRes;
                }
                if (svItems.Register(DataTypeId.VT_BOOL, TZIDCHelper.SVD_DTM_PREP_REL_COMM, false, DTGSVItemType.DTG_READWRITE) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register " + TZIDCHelper.SVD_DTM_PREP_REL_COMM);
                }
                if (svItems.Register(DataTypeId.VT_BOOL, TZIDCHelper.SVD_FDT_LOCK, false, DTGSVItemType.DTG_READWRITE) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item" + " FDT" + "                        LOCKED");
                }
                if (svItems.Register(DataTypeId.VT_BOOL, TZIDCHelper.SVD_DTM_PREP_REL, false, DTGSVItemType.DTG_READWRITE) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register " + TZIDCHelper.SVD_DTM_PREP_REL);
                }
                if (svItems.Register(DataTypeId.TYPE_INT, SVD_SIM_SELECT, false, 29, DTGSVItemType.DTG_READWRITE) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register " + SVD_SIM_SELECT);
                }
                if (svItems.Register(DataTypeId.TYPE_INT, SVD_SIM_SELECT, false, DTGSVItemType.DTG_READWRITE) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register " + SVD_SIM_SELECT);
                }

                //Register applet items for simulation window
                if (svItems.Register(DataTypeId.TYPE_FLOAT, SVD_SIM_POSITION_SHOW, false, DTGSVItemType.DTG_READWRITE) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register " + SVD_SIM_POSITION_SHOW);
                }

                if (svItems.Register(DataTypeId.TYPE_INT, SVD_SIM_POSITION, false, DTGSVItemType.DTG_READWRITE) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register " + SVD_SIM_POSITION);
                }

                if (svItems.Register(DataTypeId.VT_BOOL, SVD_SWITCHPOINT_2, false, DTGSVItemType.DTG_READWRITE) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register " + SVD_SWITCHPOINT_2);
                }
                if (svItems.Register(DataTypeId.VT_BOOL, SVD_SIM_POS, false, DTGSVItemType.DTG_READWRITE) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register " + SVD_SIM_POS);
                }
                if (svItems.Register(DataTypeId.VT_BOOL, SVD_SIM, false, DTGSVItemType.DTG_READWRITE) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register " + SVD_SIM);
                }

                // The target mode item is registered with the shadow flag true, like RB_CURR just
                // below. dtgLabelTextUnit1 binds to it once simulation is started.
                if (svItems.Register(DataTypeId.TYPE_INT, "gMode_TargetMode", true, DTGSVItemType.DTG_READWRITE) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register Betriebsart_Aktiv");
                }

                if (svItems.Register(DataTypeId.TYPE_FLOAT, SVD_RB_CURR, true, DTGSVItemType.DTG_READWRITE) == null)
                {
                    DebugTrace.LogError(strComponentName, "Failed to Register RB_CURR");
                }
                // The four switch selectors set their simulation switch bits in NotifyChanged.
                foreach (string selector in new string[] { SVD_ANALOG_FEEDBACK, SVD_ALARM_OUTPUT, SVD_SWITCH_POINT_0, SVD_SWITCH_POINT_1 })
                {
                    if (svItems.Register(DataTypeId.TYPE_FLOAT, selector, false, DTGSVItemType.DTG_READWRITE) == null)
                    {
                        DebugTrace.LogError(strComponentName, "Failed to Register " + selector);
                    }
                }
                // These three handles feed the About request. A failed registration is reported,
                // but the view still returns VIEW_OK.
                GeneralCodes objResult = GeneralCodes.DTG_FAIL;
                Boolean blnShadow = false;
                // Each private item registration takes its handle field by ref. The About handler
                // later writes through FDTInvokeIdHdl, FDTActiveXViewNameHdl and FDTOperationHdl.
                objResult = objAppManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_InvokeId", blnShadow, lViewHandle, ref FDTInvokeIdHdl, 0, 0);
                if (objResult != GeneralCodes.DTG_OK)
                {
                    objDlg.DTGErrorMsg("DTGIdentify", SeverityLevel.DTG_ERROR, "Registering appletitems" +
                    "                         inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");
                }
                objResult = objAppManager.fncRegisterViewAtAppletItem("&&private_FDT&&ActiveX_Viewname", blnShadow, lViewHandle, ref FDTActiveXViewNameHdl, 0, 0);
                if (objResult != GeneralCodes.DTG_OK)
                {
                    objDlg.DTGErrorMsg("DTGIdentify", SeverityLevel.DTG_ERROR, "Registering appletitems" +
                    "                         inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
                }
                objResult = objAppManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_Operation", blnShadow, lViewHandle, ref FDTOperationHdl, 0, 0);
                if (objResult != GeneralCodes.DTG_OK)
                {
                    objDlg.DTGErrorMsg("DTGIdentify", SeverityLevel.DTG_ERROR, "Registering appletitems" +
                    "                         inside ActiveX &&private_FDT&&FDT_Operation FAILED");
                }

                return ViewResult.VIEW_OK;
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(strComponentName, "Exception Occured in Simulation :" + ex.Message);
                DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
                // After logging, CloseOnError shows DTM_FATAL_ERROR and runs the Cancel handler
                // before VIEW_FAILED is returned.
                CloseOnError(ex);
                return ViewResult.VIEW_FAILED;
            }
        }

        /// <summary>
        /// This function has no functionality.
        /// </summary>
        /// <returns>
        /// ViewResult.VIEW_OK will be returned as output.
        /// </returns>
        ViewResult IView.Show()
        {
            // Returns VIEW_OK with no other effect. Init controls Visible itself.
            return ViewResult.VIEW_OK;
        }

        #endregion

        #region IResource Members


        string IResource.GetTextFromResource(string ResourceId)
        {
            // Before Init the resource id itself is returned as the text, and icons and images are
            // null.
            if (objAlwaysView == null)
            {
                return ResourceId;
            }
            // After Init, the lookup is forwarded to the always-view through its IResource
            // implementation.
            return ((IResource)objAlwaysView).GetTextFromResource(ResourceId);
        }


        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                // A launch from MDI strips menus, status bar, help and print. A false value
                // changes nothing.
                if (value)
                {
                    // Clears every item from the header menu strip, including those wired in the
                    // constructor, so their handlers can no longer be reached from the menu.
                    dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();
                    dtgHeaderBar1.EnableIdentificationButton = false;
                    dtgStatusBar1.Visible = false;                 
                    dtgHeaderBar1.ShowOnlyToolBar = true;
                    dtgHeaderBar1.CheckNavigationButton = false;
                    dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
                    dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
                }
            }

        }


        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            // Forwards audit entries to the FDT manager, which is set in Init and cleared by
            // Cleanup.
            objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        }


        /// <summary>
        /// Parameter state updates are ignored by this view.
        /// </summary>
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {

        }


        System.Drawing.Icon DRAVEVIO.DTM500.Library.IResource.GetIconFromResource(string ResourceId)
        {
            if (objAlwaysView == null)
            {
                return null;
            }
            // Same pattern as the text lookup: null before Init, and forwarded to the always-view
            // after it.
            return ((IResource)objAlwaysView).GetIconFromResource(ResourceId);
        }


        Image DRAVEVIO.DTM500.Library.IResource.GetImageFromResource(string ResourceId)
        {
            if (objAlwaysView == null)
            {
                return null;
            }
            return ((IResource)objAlwaysView).GetImageFromResource(ResourceId);



        }
        /// <summary>
        /// Easy setup notifications are accepted and ignored.
        /// </summary>
        void DRAVEVIO.DTM500.Library.IResource.IsLaunchedFromEasySetUp()
        {
            return;
        }


        /// <summary>
        /// The ref arguments come back unchanged, so this view never reports a next control, a last
        /// control or an error.
        /// </summary>
        void DRAVEVIO.DTM500.Library.IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            return;
        }
        #endregion

        #region IDtmActiveXControl Members

        /// <summary>
        /// This function registers callback, start view, Register Appmanager associations with the ActiveX container.
        /// </summary>
        /// <param name="invokeId">
        /// Stores the FDT Container ie., DTM_FDTFrame Invokeid and sent to the activex container in order to
        /// uniquely identify the Activex container.
        /// </param>
        /// <param name="functionCall">
        /// Stores the DTGCustomFormInit return value.
        /// </param>
        /// <param name="dtm">
        /// Stores the Referance to the DTM_Sv_FDT object.
        /// </param>
        ///<returns>
        ///Bool.
        ///Returns true or false.
        /// </returns>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            try
            {
                // A null dtm returns false at once, before any field is set or Visible is changed.
                if (dtm == null)
                {
                    return false;
                }

                // The view stays hidden while it loads and is shown after the setup calls below.
                this.Visible = false;     //Window visibility whilst loading

                //stored the DTM_FDTmanager in the local variables.
                objFDTManagerRef = dtm as IFDTManagerCallback;

                bool blnRegChk = false;

                //Call the AlwayView function to initialize the DTM_Applications
                IDTMStartAlwaysCallback objStartAlwaysCallback;
                // objFDTManagerRef comes from an as cast, so it is null when dtm does not
                // implement IFDTManagerCallback.
                objStartAlwaysCallback = objFDTManagerRef.FetchStartAlwaysView();
                objAlwaysView = (IAlwaysView)objStartAlwaysCallback;

                // The view is passed by ref to both the frame registration and fncStartFormbyRef,
                // so it is kept in a field of type IView.
                objIView = this;
                //Register  ActiveX Container 
                blnRegChk = objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
                // The view is not registered with the frame, so Init reports failure and sets
                // nothing else.
                if (!(blnRegChk))
                {
                    DebugTrace.LogError(strComponentName, "Returning since not registered.");
                    return false;
                }
                objAppManager = objFDTManagerRef.FetchAppletItemmanager();
                //Associate the AppeltItem Manager.
                GeneralCodes objResult = objAppManager.fncStartFormbyRef(ref objIView, "JALTAVAN.Simulation");
                if (objResult != GeneralCodes.DTG_OK)
                {
                    return false;
                }
                // objDlg and svItems are assigned in SetAppletItemManagRef. The helper gets
                // whatever these fields hold at this point.
                strInvokeID = invokeId;
                TZIDCHelper.objAlwaysView = objAlwaysView;
                TZIDCHelper.objDlg = objDlg;
                TZIDCHelper.objSvItems = svItems;


                // When off the UI thread, MakeTree, RegisterEvent and ApplyUserAccess are queued
                // in this order. BeginInvoke keeps that order, and all three use objAlwaysView,
                // which is set above.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(MakeTree));
                }
                else
                {
                    MakeTree();
                }


                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(RegisterEvent));
                }
                else
                {
                    RegisterEvent();
                }

                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(ApplyUserAccess));
                }
                else
                {
                    ApplyUserAccess();
                }

                // Visible is restored after the three setup steps, whether they ran inline or were
                // only queued.
                this.Visible = true;
                // The size is set only on the UI thread. Off it, the designer size stays.
                if (!this.InvokeRequired)
                {
                    this.Size = new Size(758, 644);
                }
                // The unit caption is looked up, then the feedback field is unregistered. It does
                // not read the device until simulation is started.
                IRegUnregister irReg = (IRegUnregister)txtAnalogFeedBack;
                txtAnalogFeedBack.ObjectNameUnit = objAlwaysView.LoadResString("ENM_HARTUNITS_MA");
                irReg.UnRegister();
                return true;
            }
            catch (NullReferenceException ex)
            {
                // Init returns false after CloseOnError has shown the fatal message and run the
                // Cancel path.
                CloseOnError(ex);
                return false;
            }

        }

        // This function will update the data and close the activeX container.
        bool IDtmActiveXControl.PrepareToRelease()
        {
            try
            {
                // The branch depends on whether simulation is still on when the frame releases the
                // view.
                if (chkSimulation.Checked)
                {
                    // Setting this before SIM_SELECT is written makes
                    // chkSimulation_CheckStateChanged skip its dialogs while the view is closing.
                    blnClosingActiveX = true;
                    svItems.PutItemValue("SIM_SELECT", 0);

                    DialogResult iDlgRes = DialogResult.None;
                    // When the FDT lock is set, iDlgRes stays None. No defaults are written, no
                    // sequence is started and only the check items are cleared.
                    if (blnFdtLocked == false)
                    {
                        // OK sets blnCancelOKClick only after the user has confirmed, and Cancel
                        // sets it on entry. Closing through either button therefore skips this
                        // second information box.
                        if (blnCancelOKClick)
                        {
                            iDlgRes = DialogResult.OK;
                        }
                        else
                        {
                            iDlgRes =
                                objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_INFRMN_SIMLN"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification, objAlwaysView.LoadResString("DTM_INFORMATION"));
                        }
                    }

                    // Defaults and the write sequence run only after OK and only while svItems and
                    // objAlwaysView are still set. A second release after Cleanup finds svItems
                    // null.
                    if (iDlgRes == DialogResult.OK && svItems != null && objAlwaysView != null)
                    {
                        SetDefaultValue();
                        svItems.PutItemValue("SIM_SELECT", 0);


                        dtgCtrlItemHandler1.CommitDataChanges();
                        // Each request gets a new GUID as its id. A failed start is only logged
                        // and the release goes on.
                        bool blnStartSeq = objFDTManagerRef.NormalSequenceRequest(Guid.NewGuid().ToString(), "WriteSimulationSwitch_W");
                        // A failed request is logged, and UncheckCheckBoxes and Cleanup still run.
                        if (!blnStartSeq)
                        {
                            DebugTrace.LogError(strComponentName,
                                                          " Error starting Sequence WriteSimulationSwitch_W");
                        }
                        else
                        {
                            DebugTrace.LogError(strComponentName, "Started Sequence WriteSimulationSwitch_W succesfully");
                        }
                    }
                    // Reached on every checked path, including a locked frame and a dialog result
                    // other than OK, so the five check items are always cleared.
                    UncheckCheckBoxes();
                }
                else
                {
                    // Simulation is off. The guard is set and never reset, because Cleanup follows
                    // and the view is not used again.
                    blnClosingActiveX = true;
                    blndisregard = true;
                    dtgCtrlItemHandler1.DiscardDataChanges();
                    // The stored RB_CURR item is unregistered only when set. RB_CURR is then
                    // zeroed by name together with the defaults and SIM_SELECT.
                    if (dgtsvItem_RB_CURR != null)
                    {
                        svItems.UnRegister(dgtsvItem_RB_CURR,true);
                    }
                    SetDefaultValue();
                    svItems.PutItemValue("SIM_SELECT", 0);
                    svItems.PutItemValue(SVD_RB_CURR, 0);

                    dtgCtrlItemHandler1.CommitDataChanges();
                }

                // Cleanup runs on both paths. After it, svItems and the manager references are
                // null.
                Cleanup();
            }
            catch (System.ObjectDisposedException ex)
            {
                // Only ObjectDisposedException is caught. Cleanup is skipped if it was thrown
                // before Cleanup ran.
                DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
            }

            // Returns true even after ObjectDisposedException, so the frame always goes on with
            // the release.
            return true;
        }
        #endregion

        #region Context Help Implementation
        /// <summary>
        /// Returns the Context Help Id for the Simulation View
        /// </summary>
        int DRAVEVIO.DTM500.Library.IContextHelp.ContextHelpID
        {
            get
            {
                // Returns the fixed help index for this view, with no state read.
                return Constants.SIMULATION_HELPINDEX;
            }
        }


        #endregion
        /// <summary>
        /// The text boxes and unit will be enabled only if the check box is in checked state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSimulatedPosition_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkSimulatedPosition.Checked)
            {
                txtSimulatedPosition.Enabled = true;
            }
            else if (!(chkSimulatedPosition.Checked))
            {
                this.chkSimulatedPosition.Enabled = false;
            }
        }

        /// <summary>
        /// Cancel button click functionality.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgButtonControl1_CancelButtonClick(object sender, EventArgs e)
        {

            // This flag is set before any dialog, so PrepareToRelease skips its information box
            // whenever Cancel started the close.
            blnCancelOKClick = true;

            // Values are reset only when the device is online and simulation is on, and only after
            // the user confirms. Declining leaves the view open. Offline, or with simulation off,
            // the view closes without resetting device values.
            if (dtgStatusBar1.ConnectionState == ConnectionState.Online)
            {
                // Cancel (button 2), Close (button 4) and both CloseOnError overloads all land
                // here. The connection test reads the status bar, whose designer default is
                // Offline.
                if (chkSimulation.Checked)
                {
                    if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_TRM_SIMULATION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_MBOX_SIMULATION")) == DialogResult.OK)
                    {
                        // The feedback field is unregistered before the defaults are written and
                        // committed.
                        IRegUnregister iRegUnregisterTemp = txtAnalogFeedBack;
                        iRegUnregisterTemp.UnRegister();
                        SetDefaultValue();
                        // RB_CURR is also put to 0 directly, after SetDefaultValue, and before the
                        // commit that sends all writes.
                        svItems.PutItemValue(SVD_RB_CURR, 0);
                        dtgCtrlItemHandler1.CommitDataChanges();
                        svItems.CloseActivex(strInvokeID);
                    }
                }
                else
                {
                    // Online with simulation off, the feedback field is unregistered and the view
                    // closes with no writes.
                    IRegUnregister iRegUnregisterTemp = txtAnalogFeedBack;
                    iRegUnregisterTemp.UnRegister();
                    svItems.CloseActivex(strInvokeID);
                }
            }
            else
            {
                // Offline, the view closes without asking, even with simulation on.
                IRegUnregister iRegUnregisterTemp = txtAnalogFeedBack;
                iRegUnregisterTemp.UnRegister();
                svItems.CloseActivex(strInvokeID);
            }
        }

        /// <summary>
        /// Ok button click functionality.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgButtonControl1_OkButtonClick(object sender, EventArgs e)
        {
            // Online with simulation on, closing needs confirmation. Cancel in the box keeps the
            // view open. In every other case the view closes at once.
            if (dtgStatusBar1.ConnectionState == ConnectionState.Online)
            {
                // OK does not commit here. With simulation on, PrepareToRelease then writes the
                // defaults, commits and starts the sequence.
                if (chkSimulation.Checked)
                {
                    if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_TRM_SIMULATION"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_MBOX_SIMULATION")) == DialogResult.OK)
                    {

                        blnCancelOKClick = true;
                        svItems.CloseActivex(strInvokeID);
                    }
                }
                else
                {
                    svItems.CloseActivex(strInvokeID);
                }
            }
            else
            {
                svItems.CloseActivex(strInvokeID);
            }
        }

        /// <summary>
        /// Apply button click functionality.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgButtonControl1_ApplyButtonClick(object sender, EventArgs e)
        {
            // Apply saves through SaveChanges and leaves the view open.
            SaveChanges();
        }

        /// <summary>
        /// This event will handle to show and hide the DTM Navigation
        /// window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgHeaderBar1_NavigationClick(object sender, EventArgs e)
        {
            // The counterpart of the menu handler: it copies the header button state to the menu
            // check and then shows or hides the pane.
            if (dtgHeaderBar1.CheckNavigationButton)
            {
                this.dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Checked;
                ShowNavigation(true);
            }
            else
            {
                this.dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Unchecked;
                ShowNavigation(false);
            }
        }

        /// <summary>
        /// The controls will be enabled if the check box is in checked state.Else the controls will be disabled and all the
        /// values will be set to its default values.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSimulation_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // blndisregard makes this handler return at once while the code itself writes
                // SIM_SELECT, the item chkSimulation is bound to. That write is then not handled
                // as a user toggle and asks no second question.
                if (blndisregard == true)
                {
                    // The guard only covers events raised synchronously while it is set, because
                    // each path lowers it right after its own write.
                    return;
                }

                // Any toggle of the simulation box marks the view dirty, whatever the controls
                // report. SaveChanges then commits and starts the write sequence even when no
                // field was edited.
                dataStateValue = DataState.DTG_DIRTY;

                if (blnClosingActiveX == false)
                {
                    // The branch follows the checkbox's new state: checked asks to start and
                    // unchecked asks to end.
                    if (chkSimulation.Checked)
                    {
                        // Starting simulation enables the group box and binds the analog feedback
                        // field to RB_CURR and the mode field to gMode_TargetMode, both with cycle
                        // time 5. Both are registered so they read from the device while the view
                        // is open.
                        if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_MBOX_STRTSIMUL"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_MBOX_SIMULATION")) == DialogResult.Yes)
                        {
                            this.blnEnableControl = true;
                            EnableControls();
                            IRegUnregister iRegTemp =(IRegUnregister) this.txtAnalogFeedBack;
                            // ObjectNameText is already RB_CURR from the designer. The change that
                            // matters is CycleTimeText, which goes from -1 to 5.
                            txtAnalogFeedBack.ObjectNameText = SVD_RB_CURR;
                            txtAnalogFeedBack.CycleTimeText = 5;
                            // ObjectNameUnit receives the resource id here, while Init set it to
                            // the looked-up text. CaptionUnit gets the looked-up text at the end
                            // of this branch.
                            txtAnalogFeedBack.ObjectNameUnit = "ENM_HARTUNITS_MA";
                            iRegTemp.Register(objAppManager, this);
                            iRegTemp = ( IRegUnregister) dtgLabelTextUnit1;
                            dtgLabelTextUnit1.ObjectNameText = "gMode_TargetMode";
                            dtgLabelTextUnit1.CycleTimeText = 5;
                            // dtgLabelTextUnit1 is registered with the same manager and view, so
                            // the target mode is read live only while simulation is on.
                            iRegTemp.Register(objAppManager, this);
                            txtAnalogFeedBack.CaptionUnit = objAlwaysView.LoadResString("ENM_HARTUNITS_MA");
                        }
                        else
                        {
                            // The user declined to start. Edits are dropped, the group box stays
                            // disabled and SIM_SELECT is put back to 0 while the guard flag is
                            // set.
                            blndisregard = true;
                            dtgCtrlItemHandler1.DiscardDataChanges();
                            blnEnableControl = false;
                            EnableControls();
                            UpdateDisplay();
                            // SVD_SIM names the same SIM_SELECT item as SVD_SIM_SELECT.
                            svItems.PutItemValue(SVD_SIM, 0);
                            blndisregard = false;
                        }
                    }
                    else if (chkSimulation.Checked == false)
                    {

                        if (objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_TRM_SIMULATION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0, objAlwaysView.LoadResString("DTM_MBOX_SIMULATION")) == DialogResult.Yes)
                        {
                            // Ending simulation runs in this order: drop edits, disable inputs,
                            // clear the five check items, put SIM_SELECT to 0, zero the values,
                            // commit, stop the live readers, then start the write sequence. Commit
                            // comes before the sequence start, as in SaveChanges and
                            // PrepareToRelease.
                            blndisregard = true;
                            dtgCtrlItemHandler1.DiscardDataChanges();
                            blnEnableControl = false;
                            EnableControls();
                            // The five check items are cleared while the guard is still set,
                            // before SIM_SELECT and the defaults are written.
                            UncheckCheckBoxes();
                            UpdateDisplay();
                            svItems.PutItemValue(SVD_SIM, 0);
                            SetDefaultValue();
                            // The guard is cleared before the commit, so only the writes above are
                            // shielded from this handler.
                            blndisregard = false;
                            GeneralCodes iGenrlCodes = GeneralCodes.DTG_FAIL;
                            dtgCtrlItemHandler1.CommitDataChanges();
                            // Both live readers are unregistered and their icons set to automatic,
                            // so they stop cycling once simulation is off. Starting simulation
                            // registers them again.
                            IRegUnregister iRegTemp = (IRegUnregister)txtAnalogFeedBack;
                            // The icons are set before UnRegister, so both fields show automatic
                            // once they stop reading.
                            txtAnalogFeedBack.SetIcon = ParameterIcon.DTGS_AUTOMATIC;
                            iRegTemp.UnRegister();
                            iRegTemp = (IRegUnregister)dtgLabelTextUnit1;
                            dtgLabelTextUnit1.SetIcon = ParameterIcon.DTGS_AUTOMATIC;
                            iRegTemp.UnRegister();
                            

                            // StartSequence is used here, while SaveChanges uses ForceSequence and
                            // PrepareToRelease uses NormalSequenceRequest. The result is only
                            // logged.
                            iGenrlCodes = objAlwaysView.StartSequence("WriteSimulationSwitch_W");
                            if (iGenrlCodes != GeneralCodes.DTG_OK)
                            {
                                DebugTrace.LogError(strComponentName, " Error in Starting Sequence WriteSimulationSwitch_W. Reason: " + iGenrlCodes);
                            }
                            else
                            {
                                DebugTrace.LogError(strComponentName, " Started Sequence WriteSimulationSwitch_W successfully");
                            }
                        }
                        else
                        {
                            // The user declined to end. SIM_SELECT is put back to 1 under the
                            // guard, so the box stays checked without a second prompt.
                            blndisregard = true;
                            svItems.PutItemValue(SVD_SIM, 1);
                            blndisregard = false;
                        }
                    }
                }
            }
            catch (System.NullReferenceException ex)
            {
                // A NullReferenceException, for example when objDlg or svItems is not yet set, is
                // logged. The toggle keeps whatever it had reached, and dataStateValue is already
                // dirty.
                DebugTrace.LogError(strComponentName, "Exception was raised while excuting the Simulation Sequence:" + ex.Message);
            }
        }
        /// <summary>
        /// The text boxes and unit will be enabled only if the check box is in checked state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSimulatedPosition_CheckStateChanged_1(object sender, EventArgs e)
        {
            // Only enables or disables the position input. The simulated position has no switch
            // bit in NotifyChanged.
            if (chkSimulatedPosition.Checked)
            {
                // This is the handler InitializeComponent wires to chkSimulatedPosition.
                txtSimulatedPosition.Enabled = true;
            }
            else if (chkSimulatedPosition.Checked == false)
            {
                this.txtSimulatedPosition.Enabled = false;
            }
        }

        /// <summary>
        /// Unchecking disables the selector and clears its switch bit at once. Checking only
        /// enables the selector. The bit is set later through NotifyChanged when the selector value
        /// arrives.
        /// </summary>
        private void chkAlarmViaAnlogFeedBack_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkAlarmViaAnlogFeedBack.Checked == false)
            {
                this.txtAlarmViaAnalogFeedBack.Enabled = false;
                // The bit is cleared by name through PutItemValue, not through Write_SVD_Value as
                // in NotifyChanged.
                svItems.PutItemValue(SVD_SIM_SWITCH_BIT_0, false);
            }
            else
            {
                this.txtAlarmViaAnalogFeedBack.Enabled = true;

            }
        }

        private void chkAlarmViaOutput_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkAlarmViaOutput.Checked == false)
            {
                this.txtAlarmViaAlarmOutPut.Enabled = false;
                // Clears bit 1, the bit the alarm output selector sets in NotifyChanged.
                svItems.PutItemValue(SVD_SIM_SWITCH_BIT_1, false);
            }
            else
            {
                this.txtAlarmViaAlarmOutPut.Enabled = true;
            }
        }

        /// <summary>
        /// chkSwitch1 and txtSp1 are bound to Switch_Point_0 and drive bit 2. chkSwitch2 and txtSp2
        /// are bound to Switch_Point_1 and drive bit 3.
        /// </summary>
        private void chkSwitch1_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkSwitch1.Checked == false)
            {
                this.txtSp1.Enabled = false;
                // Clears bit 2, the bit the Switch_Point_0 selector sets in NotifyChanged.
                svItems.PutItemValue(SVD_SIM_SWITCH_BIT_2, false);
            }
            else
            {
                this.txtSp1.Enabled = true;
            }
        }

        private void chkSwitch2_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkSwitch2.Checked == false)
            {
                this.txtSp2.Enabled = false;
                // Clears bit 3, the bit the Switch_Point_1 selector sets in NotifyChanged.
                svItems.PutItemValue(SVD_SIM_SWITCH_BIT_3, false);
            }
            else
            {
                this.txtSp2.Enabled = true;
            }
        }
        /// <summary>
        /// This is used to inform that exception is occured while executing and this function will forcefully closes the custom window.The custom window will
        /// be closed only if the activex is launched. If not the message will be displayed without forceful closed down.
        /// </summary>
        /// <param name="ex">
        /// Has the exception object
        /// </param>
        /// <param name="messageID">
        /// Is the messageID
        /// </param>
        private void CloseOnError(Exception ex, String messageID)
        {
            // Same as the overload below but with a caller-chosen resource id for the message
            // text.
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_SIMULATION1"), SeverityLevel.DTG_CRITICAL, objAlwaysView.LoadResString(messageID));
            DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
            DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
            // The Cancel handler does the reset and close, so an error close follows the same
            // rules as pressing Cancel.
            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
        }

        /// <summary>
        /// This is used to inform that exception is occured while executing and this function will forcefully closes the custom window.The custom window will
        /// be closed only if the activex is launched. If not the message will be displayed without forceful closed down.
        /// </summary>
        /// <param name="ex">
        /// Has the exception object
        /// </param>
        private void CloseOnError(Exception ex)
        {
            // Both overloads need objDlg and objAlwaysView for the message, so they show nothing
            // unless Init and SetAppletItemManagRef have set them.
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_SIMULATION1"), SeverityLevel.DTG_CRITICAL, objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            // After the critical message this runs the Cancel path. Online with simulation on,
            // that can still ask the user before closing.
            DebugTrace.LogError(strComponentName, "Exception:" + ex.Message);
            DebugTrace.LogError(strComponentName, "Stack Trace :" + ex.StackTrace);
            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
        }
        /// <summary>
        /// This function will update the tags with the current culture selected in FDT Frame
        /// </summary>
        private void UpdateDisplay()
        {
            // Needs objAlwaysView. It runs from MakeTree, frame culture changes and the end or
            // decline paths of the simulation checkbox.
            this.lblCaption.Text = objAlwaysView.LoadResString("DTM_SIMULATION1");
            this.gbxDataSimulation.Text = objAlwaysView.LoadResString("DTM_DATA_SIMULATION");
            this.lblAnlgFdbk.Text = objAlwaysView.LoadResString("DTM_ANALOG_FEEDBACK");
            // CaptionUnit holds a resource id from the designer and is replaced with the looked-up
            // text.
            txtSimulatedPosition.CaptionUnit = objAlwaysView.LoadResString(txtSimulatedPosition.CaptionUnit);
            // txtAnalogFeedBack.CaptionUnit starts as mA in the designer. Each call passes the
            // current caption back to LoadResString, so a second call looks up the text returned
            // by the first.
            txtAnalogFeedBack.CaptionUnit = objAlwaysView.LoadResString(txtAnalogFeedBack.CaptionUnit);
        }
        /// <summary>
        /// This functions diables/enables controls based on user setting.
        /// </summary>
        private void EnableControls()
        {
            //Disable all the Check Boxes and Text boxes
            txtSp2.Enabled = false;
            // Selectors are always disabled here. The group box follows blnEnableControl, and each
            // selector is enabled again only by its own checkbox.
            this.txtSp1.Enabled = false;
            this.txtAlarmViaAnalogFeedBack.Enabled = false;
            this.txtAlarmViaAlarmOutPut.Enabled = false;
            this.txtSimulatedPosition.Enabled = false;
            // The group box is the only control whose enabled state depends on blnEnableControl.
            gbxDataSimulation.Enabled = blnEnableControl;
        }

        private void objAlwaysView_CultureChanged(object sender, FrameCultureArgs e)
        {
            // Runs UpdateDisplay on the calling thread. Unlike the user level handler, it does not
            // marshal to the UI thread.
            UpdateDisplay();
        }

        private void objAlwaysView_UserLevelUpdate(object sender, UserLevelArgs e)
        {
            // User level events may arrive off the UI thread. They are queued onto it.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(ApplyUserAccess));
                return;
            }
            ApplyUserAccess();

        }

        /// <summary>
        /// This function will set the variavles to false.
        /// </summary>
        private void UncheckCheckBoxes()
        {
            // Writes false to the five check items bound to the simulation checkboxes.
            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.VT_BOOL, SVD_SIM_POS, false, DTGSVItemType.DTG_READWRITE, false);
            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.VT_BOOL, SVD_ALRM_ANLG_FB, false, DTGSVItemType.DTG_READWRITE, false);
            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.VT_BOOL, SVD_ALRM_OUT, false, DTGSVItemType.DTG_READWRITE, false);
            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.VT_BOOL, SVD_SWITCHPOINT_1, false, DTGSVItemType.DTG_READWRITE, false);
            // Each check item is written as VT_BOOL false through the helper, which needs svItems
            // to be set.
            TZIDCHelper.Write_SVD_Value(svItems, DataTypeId.VT_BOOL, SVD_SWITCHPOINT_2, false, DTGSVItemType.DTG_READWRITE, false);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer components. Cleanup runs through Destroy and
            // PrepareToRelease, not here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are bound to applet items by name here. For example, chkSimulation is bound to
        /// SIM_SELECT and txtSimulatedPosition to SIM_POSITION, with SIM_POSITION_SHOW as its
        /// display value.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Simulation));
            this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
            this.dtgHeaderBar1 = new DRAVEVIO.DTM500.Library.DTGHeaderBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.dtgButtonControl1 = new DRAVEVIO.DTM500.Library.DTGButtonControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dtgLabelTextUnit12 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.gbxDataSimulation = new System.Windows.Forms.GroupBox();
            this.dtgLabelTextUnit1 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLabelTextUnit2 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.chkSwitch2 = new DRAVEVIO.DTM500.Library.DTGCheckBox();
            this.chkSwitch1 = new DRAVEVIO.DTM500.Library.DTGCheckBox();
            this.chkAlarmViaOutput = new DRAVEVIO.DTM500.Library.DTGCheckBox();
            this.chkAlarmViaAnlogFeedBack = new DRAVEVIO.DTM500.Library.DTGCheckBox();
            this.chkSimulatedPosition = new DRAVEVIO.DTM500.Library.DTGCheckBox();
            this.txtSp2 = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.txtSp1 = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.txtAlarmViaAlarmOutPut = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.txtAlarmViaAnalogFeedBack = new DRAVEVIO.DTM500.Library.DTGLblCmbUnit();
            this.txtAnalogFeedBack = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.txtSimulatedPosition = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.lblAnlgFdbk = new System.Windows.Forms.Label();
            this.chkSimulation = new DRAVEVIO.DTM500.Library.DTGCheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.dtgStatusBar1 = new DRAVEVIO.DTM500.Library.DTGStatusBar();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.gbxDataSimulation.SuspendLayout();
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
            // dtgHeaderBar1
            // 
            this.dtgHeaderBar1.BackColor = System.Drawing.Color.White;
            this.dtgHeaderBar1.CheckDataBase = false;
            this.dtgHeaderBar1.CheckDevice = false;
            this.dtgHeaderBar1.CheckFromDevice = false;
            this.dtgHeaderBar1.CheckIdentificationButton = true;
            this.dtgHeaderBar1.CheckNavigationButton = true;
            this.dtgHeaderBar1.CheckToDevice = false;
            this.dtgHeaderBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtgHeaderBar1.EnableButtonAdjustSetValue = false;
            this.dtgHeaderBar1.EnableButtonCalibration = false;
            this.dtgHeaderBar1.EnableButtonDataBase = true;
            this.dtgHeaderBar1.EnableButtonDevice = true;
            this.dtgHeaderBar1.EnableButtonDevReset = false;
            this.dtgHeaderBar1.EnableButtonDiagnosis = false;
            this.dtgHeaderBar1.EnableButtonLoadFromDatabase = true;
            this.dtgHeaderBar1.EnableButtonNew = true;
            this.dtgHeaderBar1.EnableButtonObserve = false;
            this.dtgHeaderBar1.EnableButtonOptions = true;
            this.dtgHeaderBar1.EnableButtonSaveToDatabase = true;
            this.dtgHeaderBar1.EnableButtonSimulation = false;
            this.dtgHeaderBar1.EnableButtonTrend = false;
            this.dtgHeaderBar1.EnableEditMenus = true;
            this.dtgHeaderBar1.EnableFromDeviceButton = false;
            this.dtgHeaderBar1.EnableIdentificationButton = true;
            this.dtgHeaderBar1.EnableNavigationButton = false;
            this.dtgHeaderBar1.EnableSepratorFirst = true;
            this.dtgHeaderBar1.EnableSepratorSecond = true;
            this.dtgHeaderBar1.EnableToDeviceButton = true;
            this.dtgHeaderBar1.Location = new System.Drawing.Point(0, 0);
            this.dtgHeaderBar1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.dtgHeaderBar1.Name = "dtgHeaderBar1";
            this.dtgHeaderBar1.ShowMenuAndIdent = false;
            this.dtgHeaderBar1.ShowMenuAndTool = false;
            this.dtgHeaderBar1.ShowOnlyMenuBar = false;
            this.dtgHeaderBar1.ShowOnlyToolBar = false;
            this.dtgHeaderBar1.Size = new System.Drawing.Size(758, 117);
            this.dtgHeaderBar1.TabIndex = 4;
            this.dtgHeaderBar1.ToolTipFromDevice = "DTM_Tooltip_FromDevicePartial";
            this.dtgHeaderBar1.ToolTipHelpButton = "DTM_Tooltip_Help";
            this.dtgHeaderBar1.ToolTipHideIdentification = "DTM_Tooltip_Show_Hide_Identification";
            this.dtgHeaderBar1.ToolTipHideNavigation = "DTM_Tooltip_Show_Hide_Navigation";
            this.dtgHeaderBar1.ToolTipLoadFromDatabase = "DTM_Tooltip_LoadFromDatabase";
            this.dtgHeaderBar1.ToolTipNew = "DTM_Tooltip_New";
            this.dtgHeaderBar1.ToolTipPrintButton = "DTM_Tooltip_Print";
            this.dtgHeaderBar1.ToolTipSaveToDatabase = "DTM_Tooltip_SaveToDatabase";
            this.dtgHeaderBar1.ToolTipTextAdjustSetVal = "DTM_Tooltip_AdjustSet";
            this.dtgHeaderBar1.ToolTipTextCalibration = "DTM_Tooltip_Calibration";
            this.dtgHeaderBar1.ToolTipTextDataBase = "DTM_Tooltip_DataSource_Database";
            this.dtgHeaderBar1.ToolTipTextDesc = "DTM_Tooltip_Desc";
            this.dtgHeaderBar1.ToolTipTextDescValue = "DTM_Tooltip_DescVal";
            this.dtgHeaderBar1.ToolTipTextDevice = "DTM_Tooltip_Device";
            this.dtgHeaderBar1.ToolTipTextDeviceDataSet = "DTM_Tooltip_DataSource_Device";
            this.dtgHeaderBar1.ToolTipTextDeviceReset = "DTM_Tooltip_DevReset";
            this.dtgHeaderBar1.ToolTipTextDeviceValue = "DTM_Tooltip_DeviceVal";
            this.dtgHeaderBar1.ToolTipTextDiagnosis = "DTM_Tooltip_Diagnosis";
            this.dtgHeaderBar1.ToolTipTextObserve = "DTM_Tooltip_Observe";
            this.dtgHeaderBar1.ToolTipTextOptionButton = "DTM_Tooltip_OptionButton";
            this.dtgHeaderBar1.ToolTipTextSimulation = "DTM_Tooltip_Simulation";
            this.dtgHeaderBar1.ToolTipTextTag = "DTM_Tooltip_Tag";
            this.dtgHeaderBar1.ToolTipTextTagValue = "DTM_Tooltip_TagValue";
            this.dtgHeaderBar1.ToolTipTextTrend = "DTM_Tooltip_Trend";
            this.dtgHeaderBar1.ToolTipToDevice = "DTM_Tooltip_ToDevicePartial";
            this.dtgHeaderBar1.VisibleButtonAdjustSetValue = false;
            this.dtgHeaderBar1.VisibleButtonCalibration = false;
            this.dtgHeaderBar1.VisibleButtonDataBase = false;
            this.dtgHeaderBar1.VisibleButtonDevice = false;
            this.dtgHeaderBar1.VisibleButtonDevReset = false;
            this.dtgHeaderBar1.VisibleButtonDiagnosis = false;
            this.dtgHeaderBar1.VisibleButtonFromDevice = false;
            this.dtgHeaderBar1.VisibleButtonLoadFromDatabase = false;
            this.dtgHeaderBar1.VisibleButtonNew = false;
            this.dtgHeaderBar1.VisibleButtonObserve = false;
            this.dtgHeaderBar1.VisibleButtonOptions = false;
            this.dtgHeaderBar1.VisibleButtonSaveToDatabase = false;
            this.dtgHeaderBar1.VisibleButtonSimulation = false;
            this.dtgHeaderBar1.VisibleButtonToDevice = false;
            this.dtgHeaderBar1.VisibleButtonTrend = false;
            this.dtgHeaderBar1.VisibleSepratorFirst = false;
            this.dtgHeaderBar1.VisibleSepratorSecond = false;
            this.dtgHeaderBar1.HideNavClick += new System.EventHandler(this.dtgHeaderBar1_NavigationClick);
            this.dtgHeaderBar1.HelpButtonClick += new System.EventHandler(this.dtgHeaderBar1_HelpButtonClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 117);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dtgButtonControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(758, 505);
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
            this.panel1.Size = new System.Drawing.Size(161, 501);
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
            this.radTreeView1.Size = new System.Drawing.Size(159, 499);
            this.radTreeView1.TabIndex = 7;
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
            this.dtgButtonControl1.Button1Text = "DTGBUTTONCONTROL_OK";
            this.dtgButtonControl1.Button2Enabled = true;
            this.dtgButtonControl1.Button2Text = "DTGBUTTONCONTROL_CANCEL";
            this.dtgButtonControl1.Button3Enabled = true;
            this.dtgButtonControl1.Button3Text = "DTGBUTTONCONTROL_APPLY";
            this.dtgButtonControl1.Button4Enabled = true;
            this.dtgButtonControl1.Button4Text = "DTGBUTTONCONTROL_CLOSE";
            this.dtgButtonControl1.Location = new System.Drawing.Point(0, 467);
            this.dtgButtonControl1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.dtgButtonControl1.Name = "dtgButtonControl1";
            this.dtgButtonControl1.ShowButton1 = true;
            this.dtgButtonControl1.ShowButton2 = true;
            this.dtgButtonControl1.ShowButton3 = true;
            this.dtgButtonControl1.ShowButton4 = true;
            this.dtgButtonControl1.Size = new System.Drawing.Size(593, 33);
            this.dtgButtonControl1.TabIndex = 19;
            this.dtgButtonControl1.Button4Click += new System.EventHandler(this.dtgButtonControl1_CancelButtonClick);
            this.dtgButtonControl1.Button1Click += new System.EventHandler(this.dtgButtonControl1_OkButtonClick);
            this.dtgButtonControl1.Button2Click += new System.EventHandler(this.dtgButtonControl1_CancelButtonClick);
            this.dtgButtonControl1.Button3Click += new System.EventHandler(this.dtgButtonControl1_ApplyButtonClick);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.dtgLabelTextUnit12);
            this.panel3.Controls.Add(this.gbxDataSimulation);
            this.panel3.Controls.Add(this.chkSimulation);
            this.panel3.Location = new System.Drawing.Point(0, 29);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(593, 434);
            this.panel3.TabIndex = 2;
            // 
            // dtgLabelTextUnit12
            // 
            this.dtgLabelTextUnit12.AcceptsReturn = false;
            this.dtgLabelTextUnit12.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit12.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit12.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit12.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit12.AutoSize = true;
            this.dtgLabelTextUnit12.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit12.CaptionLabel = "DTM_ACTUAL_OPERATION_MODE";
            this.dtgLabelTextUnit12.CaptionUnit = null;
            this.dtgLabelTextUnit12.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit12.CycleTimeText = ((short)(4));
            this.dtgLabelTextUnit12.CycleTimeUnit = ((short)(0));
            this.dtgLabelTextUnit12.HideSelection = true;
            this.dtgLabelTextUnit12.LabelTextId = "DTM_ACTUAL_OPERATION_MODE";
            this.dtgLabelTextUnit12.LeftLabel = 0;
            this.dtgLabelTextUnit12.LeftText = 210;
            this.dtgLabelTextUnit12.LeftUnit = 370;
            this.dtgLabelTextUnit12.Lines = new string[0];
            this.dtgLabelTextUnit12.Location = new System.Drawing.Point(56, 284);
            this.dtgLabelTextUnit12.MaxLength = 32767;
            this.dtgLabelTextUnit12.MaxLimt = "";
            this.dtgLabelTextUnit12.MinLimt = "";
            this.dtgLabelTextUnit12.Multiline = false;
            this.dtgLabelTextUnit12.Name = "dtgLabelTextUnit12";
            this.dtgLabelTextUnit12.ObjectNameDispVal = "";
            this.dtgLabelTextUnit12.ObjectNameText = "Betriebsart_aktiv";
            this.dtgLabelTextUnit12.ObjectNameUnit = "";
            this.dtgLabelTextUnit12.PasswordChar = '\0';
            this.dtgLabelTextUnit12.ReadOnly = true;
            this.dtgLabelTextUnit12.RegisterStatusText = false;
            this.dtgLabelTextUnit12.RegisterStatusUnit = false;
            this.dtgLabelTextUnit12.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit12.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.DTGS_MANUAL;
            this.dtgLabelTextUnit12.SetPrecision = 0;
            this.dtgLabelTextUnit12.ShowIcon = true;
            this.dtgLabelTextUnit12.Size = new System.Drawing.Size(376, 20);
            this.dtgLabelTextUnit12.SuppressResize = true;
            this.dtgLabelTextUnit12.TabIndex = 18;
            this.dtgLabelTextUnit12.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLabelTextUnit12.TextWidth = 154;
            this.dtgLabelTextUnit12.ToolTipIcon = null;
            this.dtgLabelTextUnit12.ToolTipText = "";
            this.dtgLabelTextUnit12.UnitTextId = "";
            this.dtgLabelTextUnit12.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit12.Visible = false;
            this.dtgLabelTextUnit12.VisibleLabel = true;
            this.dtgLabelTextUnit12.VisibleUnit = true;
            this.dtgLabelTextUnit12.WidthLabel = 180;
            this.dtgLabelTextUnit12.WidthUnit = 5;
            this.dtgLabelTextUnit12.WordWrap = true;
            // 
            // gbxDataSimulation
            // 
            this.gbxDataSimulation.Controls.Add(this.dtgLabelTextUnit1);
            this.gbxDataSimulation.Controls.Add(this.dtgLabelTextUnit2);
            this.gbxDataSimulation.Controls.Add(this.chkSwitch2);
            this.gbxDataSimulation.Controls.Add(this.chkSwitch1);
            this.gbxDataSimulation.Controls.Add(this.chkAlarmViaOutput);
            this.gbxDataSimulation.Controls.Add(this.chkAlarmViaAnlogFeedBack);
            this.gbxDataSimulation.Controls.Add(this.chkSimulatedPosition);
            this.gbxDataSimulation.Controls.Add(this.txtSp2);
            this.gbxDataSimulation.Controls.Add(this.txtSp1);
            this.gbxDataSimulation.Controls.Add(this.txtAlarmViaAlarmOutPut);
            this.gbxDataSimulation.Controls.Add(this.txtAlarmViaAnalogFeedBack);
            this.gbxDataSimulation.Controls.Add(this.txtAnalogFeedBack);
            this.gbxDataSimulation.Controls.Add(this.txtSimulatedPosition);
            this.gbxDataSimulation.Controls.Add(this.lblAnlgFdbk);
            this.gbxDataSimulation.Location = new System.Drawing.Point(18, 44);
            this.gbxDataSimulation.Name = "gbxDataSimulation";
            this.gbxDataSimulation.Size = new System.Drawing.Size(530, 234);
            this.gbxDataSimulation.TabIndex = 4;
            this.gbxDataSimulation.TabStop = false;
            this.gbxDataSimulation.Text = "DTM_DATA_SIMULATION";
            // 
            // dtgLabelTextUnit1
            // 
            this.dtgLabelTextUnit1.AcceptsReturn = false;
            this.dtgLabelTextUnit1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit1.AutoSize = true;
            this.dtgLabelTextUnit1.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit1.CaptionLabel = "DTM_ACTUAL_OPERATION_MODE";
            this.dtgLabelTextUnit1.CaptionUnit = "mA";
            this.dtgLabelTextUnit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit1.CycleTimeText = ((short)(-1));
            this.dtgLabelTextUnit1.CycleTimeUnit = ((short)(0));
            this.dtgLabelTextUnit1.HideSelection = true;
            this.dtgLabelTextUnit1.LabelTextId = "DTM_ACTUAL_OPERATION_MODE";
            this.dtgLabelTextUnit1.LeftLabel = 0;
            this.dtgLabelTextUnit1.LeftText = 210;
            this.dtgLabelTextUnit1.LeftUnit = 370;
            this.dtgLabelTextUnit1.Lines = new string[] {
        "0.00"};
            this.dtgLabelTextUnit1.Location = new System.Drawing.Point(49, 181);
            this.dtgLabelTextUnit1.MaxLength = 32767;
            this.dtgLabelTextUnit1.MaxLimt = "";
            this.dtgLabelTextUnit1.MinLimt = "";
            this.dtgLabelTextUnit1.Multiline = false;
            this.dtgLabelTextUnit1.Name = "dtgLabelTextUnit1";
            this.dtgLabelTextUnit1.ObjectNameDispVal = "";
            this.dtgLabelTextUnit1.ObjectNameText = "gMode_TargetMode";
            this.dtgLabelTextUnit1.ObjectNameUnit = "";
            this.dtgLabelTextUnit1.PasswordChar = '\0';
            this.dtgLabelTextUnit1.ReadOnly = true;
            this.dtgLabelTextUnit1.RegisterStatusText = false;
            this.dtgLabelTextUnit1.RegisterStatusUnit = false;
            this.dtgLabelTextUnit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit1.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.DTGS_MANUAL;
            this.dtgLabelTextUnit1.SetPrecision = 0;
            this.dtgLabelTextUnit1.ShowIcon = true;
            this.dtgLabelTextUnit1.Size = new System.Drawing.Size(371, 20);
            this.dtgLabelTextUnit1.SuppressResize = true;
            this.dtgLabelTextUnit1.TabIndex = 16;
            this.dtgLabelTextUnit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLabelTextUnit1.TextWidth = 154;
            this.dtgLabelTextUnit1.ToolTipIcon = null;
            this.dtgLabelTextUnit1.ToolTipText = "";
            this.dtgLabelTextUnit1.UnitTextId = "";
            this.dtgLabelTextUnit1.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit1.VisibleLabel = true;
            this.dtgLabelTextUnit1.VisibleUnit = true;
            this.dtgLabelTextUnit1.WidthLabel = 180;
            this.dtgLabelTextUnit1.WidthUnit = 0;
            this.dtgLabelTextUnit1.WordWrap = true;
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
            this.dtgLabelTextUnit2.CaptionLabel = "DTM_SIMULATION_ONOFF";
            this.dtgLabelTextUnit2.CaptionUnit = null;
            this.dtgLabelTextUnit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit2.CycleTimeText = ((short)(0));
            this.dtgLabelTextUnit2.CycleTimeUnit = ((short)(0));
            this.dtgLabelTextUnit2.HideSelection = true;
            this.dtgLabelTextUnit2.LabelTextId = "DTM_SIMULATION_ONOFF";
            this.dtgLabelTextUnit2.LeftLabel = 0;
            this.dtgLabelTextUnit2.LeftText = 210;
            this.dtgLabelTextUnit2.LeftUnit = 371;
            this.dtgLabelTextUnit2.Lines = new string[0];
            this.dtgLabelTextUnit2.Location = new System.Drawing.Point(49, 206);
            this.dtgLabelTextUnit2.MaxLength = 32767;
            this.dtgLabelTextUnit2.MaxLimt = "";
            this.dtgLabelTextUnit2.MinLimt = "";
            this.dtgLabelTextUnit2.Multiline = false;
            this.dtgLabelTextUnit2.Name = "dtgLabelTextUnit2";
            this.dtgLabelTextUnit2.ObjectNameDispVal = "";
            this.dtgLabelTextUnit2.ObjectNameText = "SIM_SELECT";
            this.dtgLabelTextUnit2.ObjectNameUnit = "";
            this.dtgLabelTextUnit2.PasswordChar = '\0';
            this.dtgLabelTextUnit2.ReadOnly = false;
            this.dtgLabelTextUnit2.RegisterStatusText = false;
            this.dtgLabelTextUnit2.RegisterStatusUnit = false;
            this.dtgLabelTextUnit2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit2.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.DTGS_AUTOMATIC;
            this.dtgLabelTextUnit2.SetPrecision = 2;
            this.dtgLabelTextUnit2.ShowIcon = true;
            this.dtgLabelTextUnit2.Size = new System.Drawing.Size(378, 20);
            this.dtgLabelTextUnit2.SuppressResize = true;
            this.dtgLabelTextUnit2.TabIndex = 17;
            this.dtgLabelTextUnit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLabelTextUnit2.TextWidth = 155;
            this.dtgLabelTextUnit2.ToolTipIcon = null;
            this.dtgLabelTextUnit2.ToolTipText = "";
            this.dtgLabelTextUnit2.UnitTextId = "";
            this.dtgLabelTextUnit2.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit2.VisibleLabel = true;
            this.dtgLabelTextUnit2.VisibleUnit = true;
            this.dtgLabelTextUnit2.WidthLabel = 180;
            this.dtgLabelTextUnit2.WidthUnit = 5;
            this.dtgLabelTextUnit2.WordWrap = true;
            // 
            // chkSwitch2
            // 
            this.chkSwitch2.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkSwitch2.CaptionTextID = "DTM_SWITCH_POINT_2";
            this.chkSwitch2.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSwitch2.CheckBoxText = "DTM_SWITCH_POINT_2";
            this.chkSwitch2.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkSwitch2.CycleTimeCheck = 0;
            this.chkSwitch2.Image = null;
            this.chkSwitch2.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSwitch2.ImageList = null;
            this.chkSwitch2.Location = new System.Drawing.Point(8, 158);
            this.chkSwitch2.Name = "chkSwitch2";
            this.chkSwitch2.ObjectNameCheck = "Switch_Point_1_Chk";
            this.chkSwitch2.RegisterStatus = false;
            this.chkSwitch2.SetIcon = DRAVEVIO.DTM500.Library.ChkParameterIcon.DTGS_AUTOMATIC;
            this.chkSwitch2.ShowIcon = true;
            this.chkSwitch2.Size = new System.Drawing.Size(222, 17);
            this.chkSwitch2.TabIndex = 14;
            this.chkSwitch2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSwitch2.ToolTipIcon = null;
            this.chkSwitch2.ToolTipText = "";
            this.chkSwitch2.CheckStateChanged += new System.EventHandler(this.chkSwitch2_CheckStateChanged);
            // 
            // chkSwitch1
            // 
            this.chkSwitch1.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkSwitch1.CaptionTextID = "DTM_SWITCH_POINT_1";
            this.chkSwitch1.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSwitch1.CheckBoxText = "DTM_SWITCH_POINT_1";
            this.chkSwitch1.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkSwitch1.CycleTimeCheck = 0;
            this.chkSwitch1.Image = null;
            this.chkSwitch1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSwitch1.ImageList = null;
            this.chkSwitch1.Location = new System.Drawing.Point(8, 131);
            this.chkSwitch1.Name = "chkSwitch1";
            this.chkSwitch1.ObjectNameCheck = "Switch_Point_0_Chk";
            this.chkSwitch1.RegisterStatus = false;
            this.chkSwitch1.SetIcon = DRAVEVIO.DTM500.Library.ChkParameterIcon.DTGS_AUTOMATIC;
            this.chkSwitch1.ShowIcon = true;
            this.chkSwitch1.Size = new System.Drawing.Size(222, 17);
            this.chkSwitch1.TabIndex = 12;
            this.chkSwitch1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSwitch1.ToolTipIcon = null;
            this.chkSwitch1.ToolTipText = "";
            this.chkSwitch1.CheckStateChanged += new System.EventHandler(this.chkSwitch1_CheckStateChanged);
            // 
            // chkAlarmViaOutput
            // 
            this.chkAlarmViaOutput.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkAlarmViaOutput.CaptionTextID = "DTM_ALARM_VIA_ALARM_OUTPUT";
            this.chkAlarmViaOutput.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAlarmViaOutput.CheckBoxText = "DTM_ALARM_VIA_ALARM_OUTPUT";
            this.chkAlarmViaOutput.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAlarmViaOutput.CycleTimeCheck = 0;
            this.chkAlarmViaOutput.Image = null;
            this.chkAlarmViaOutput.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAlarmViaOutput.ImageList = null;
            this.chkAlarmViaOutput.Location = new System.Drawing.Point(8, 104);
            this.chkAlarmViaOutput.Name = "chkAlarmViaOutput";
            this.chkAlarmViaOutput.ObjectNameCheck = "Alarm_Output_Chk";
            this.chkAlarmViaOutput.RegisterStatus = false;
            this.chkAlarmViaOutput.SetIcon = DRAVEVIO.DTM500.Library.ChkParameterIcon.DTGS_AUTOMATIC;
            this.chkAlarmViaOutput.ShowIcon = true;
            this.chkAlarmViaOutput.Size = new System.Drawing.Size(197, 17);
            this.chkAlarmViaOutput.TabIndex = 10;
            this.chkAlarmViaOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAlarmViaOutput.ToolTipIcon = null;
            this.chkAlarmViaOutput.ToolTipText = "";
            this.chkAlarmViaOutput.CheckStateChanged += new System.EventHandler(this.chkAlarmViaOutput_CheckStateChanged);
            // 
            // chkAlarmViaAnlogFeedBack
            // 
            this.chkAlarmViaAnlogFeedBack.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkAlarmViaAnlogFeedBack.CaptionTextID = "DTM_ALARM_VIA_ANALOG_FEEDBACK";
            this.chkAlarmViaAnlogFeedBack.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAlarmViaAnlogFeedBack.CheckBoxText = "DTM_ALARM_VIA_ANALOG_FEEDBACK";
            this.chkAlarmViaAnlogFeedBack.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkAlarmViaAnlogFeedBack.CycleTimeCheck = 0;
            this.chkAlarmViaAnlogFeedBack.Image = null;
            this.chkAlarmViaAnlogFeedBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAlarmViaAnlogFeedBack.ImageList = null;
            this.chkAlarmViaAnlogFeedBack.Location = new System.Drawing.Point(8, 76);
            this.chkAlarmViaAnlogFeedBack.Name = "chkAlarmViaAnlogFeedBack";
            this.chkAlarmViaAnlogFeedBack.ObjectNameCheck = "Analog_FeedBack_Chk";
            this.chkAlarmViaAnlogFeedBack.RegisterStatus = false;
            this.chkAlarmViaAnlogFeedBack.SetIcon = DRAVEVIO.DTM500.Library.ChkParameterIcon.DTGS_AUTOMATIC;
            this.chkAlarmViaAnlogFeedBack.ShowIcon = true;
            this.chkAlarmViaAnlogFeedBack.Size = new System.Drawing.Size(208, 17);
            this.chkAlarmViaAnlogFeedBack.TabIndex = 8;
            this.chkAlarmViaAnlogFeedBack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAlarmViaAnlogFeedBack.ToolTipIcon = null;
            this.chkAlarmViaAnlogFeedBack.ToolTipText = "";
            this.chkAlarmViaAnlogFeedBack.CheckStateChanged += new System.EventHandler(this.chkAlarmViaAnlogFeedBack_CheckStateChanged);
            // 
            // chkSimulatedPosition
            // 
            this.chkSimulatedPosition.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkSimulatedPosition.CaptionTextID = "DTM_SIMULATED_POSITION";
            this.chkSimulatedPosition.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSimulatedPosition.CheckBoxText = "DTM_SIMULATED_POSITION";
            this.chkSimulatedPosition.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkSimulatedPosition.CycleTimeCheck = 0;
            this.chkSimulatedPosition.Image = null;
            this.chkSimulatedPosition.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSimulatedPosition.ImageList = null;
            this.chkSimulatedPosition.Location = new System.Drawing.Point(8, 23);
            this.chkSimulatedPosition.Name = "chkSimulatedPosition";
            this.chkSimulatedPosition.ObjectNameCheck = "Sim_Position_Chk";
            this.chkSimulatedPosition.RegisterStatus = false;
            this.chkSimulatedPosition.SetIcon = DRAVEVIO.DTM500.Library.ChkParameterIcon.DTGS_AUTOMATIC;
            this.chkSimulatedPosition.ShowIcon = true;
            this.chkSimulatedPosition.Size = new System.Drawing.Size(197, 17);
            this.chkSimulatedPosition.TabIndex = 5;
            this.chkSimulatedPosition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSimulatedPosition.ToolTipIcon = null;
            this.chkSimulatedPosition.ToolTipText = "";
            this.chkSimulatedPosition.CheckStateChanged += new System.EventHandler(this.chkSimulatedPosition_CheckStateChanged_1);
            // 
            // txtSp2
            // 
            this.txtSp2.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSp2.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSp2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSp2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtSp2.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtSp2.CaptionLabel = null;
            this.txtSp2.CaptionUnit = null;
            this.txtSp2.ComboWidth = 154;
            this.txtSp2.CycleTimeCombo = 0;
            this.txtSp2.DataSource = null;
            this.txtSp2.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.txtSp2.DropDownHeight = 106;
            this.txtSp2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtSp2.DropDownWidth = 138;
            this.txtSp2.Editable = true;
            this.txtSp2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.txtSp2.FormatInfo = null;
            this.txtSp2.FormattingEnabled = true;
            this.txtSp2.IntegralHeight = true;
            this.txtSp2.ItemHeight = 13;
            this.txtSp2.LabelTextId = "";
            this.txtSp2.LeftCombo = 24;
            this.txtSp2.LeftLabel = 0;
            this.txtSp2.LeftUnit = 0;
            this.txtSp2.Location = new System.Drawing.Point(236, 153);
            this.txtSp2.MaxDropDownItems = 8;
            this.txtSp2.MaxLength = 0;
            this.txtSp2.Name = "txtSp2";
            this.txtSp2.ObjectNameCombo = "Switch_Point_1";
            this.txtSp2.ObjectNameUnit = "Unit";
            this.txtSp2.RegisterStatusCombo = false;
            this.txtSp2.RegisterStatusUnit = false;
            this.txtSp2.SelectedIndex = -1;
            this.txtSp2.SelectedItem = null;
            this.txtSp2.SelectedValue = null;
            this.txtSp2.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.DTGS_AUTOMATIC;
            this.txtSp2.ShowIcon = false;
            this.txtSp2.Size = new System.Drawing.Size(178, 21);
            this.txtSp2.Sorted = false;
            this.txtSp2.SuppressResize = true;
            this.txtSp2.TabIndex = 15;
            this.txtSp2.ToolTipIcon = null;
            this.txtSp2.ToolTipText = "";
            this.txtSp2.UnitTextId = "";
            this.txtSp2.VisibleLabel = false;
            this.txtSp2.VisibleUnit = false;
            this.txtSp2.WidthLabel = 43;
            this.txtSp2.WidthUnit = 21;
            // 
            // txtSp1
            // 
            this.txtSp1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSp1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSp1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSp1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtSp1.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtSp1.CaptionLabel = null;
            this.txtSp1.CaptionUnit = null;
            this.txtSp1.ComboWidth = 154;
            this.txtSp1.CycleTimeCombo = 0;
            this.txtSp1.DataSource = null;
            this.txtSp1.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.txtSp1.DropDownHeight = 106;
            this.txtSp1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtSp1.DropDownWidth = 138;
            this.txtSp1.Editable = true;
            this.txtSp1.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.txtSp1.FormatInfo = null;
            this.txtSp1.FormattingEnabled = true;
            this.txtSp1.IntegralHeight = true;
            this.txtSp1.ItemHeight = 13;
            this.txtSp1.LabelTextId = "";
            this.txtSp1.LeftCombo = 24;
            this.txtSp1.LeftLabel = 0;
            this.txtSp1.LeftUnit = 0;
            this.txtSp1.Location = new System.Drawing.Point(236, 126);
            this.txtSp1.MaxDropDownItems = 8;
            this.txtSp1.MaxLength = 0;
            this.txtSp1.Name = "txtSp1";
            this.txtSp1.ObjectNameCombo = "Switch_Point_0";
            this.txtSp1.ObjectNameUnit = "Unit";
            this.txtSp1.RegisterStatusCombo = false;
            this.txtSp1.RegisterStatusUnit = false;
            this.txtSp1.SelectedIndex = -1;
            this.txtSp1.SelectedItem = null;
            this.txtSp1.SelectedValue = null;
            this.txtSp1.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.DTGS_AUTOMATIC;
            this.txtSp1.ShowIcon = false;
            this.txtSp1.Size = new System.Drawing.Size(178, 21);
            this.txtSp1.Sorted = false;
            this.txtSp1.SuppressResize = true;
            this.txtSp1.TabIndex = 13;
            this.txtSp1.ToolTipIcon = null;
            this.txtSp1.ToolTipText = "";
            this.txtSp1.UnitTextId = "";
            this.txtSp1.VisibleLabel = false;
            this.txtSp1.VisibleUnit = false;
            this.txtSp1.WidthLabel = 43;
            this.txtSp1.WidthUnit = 21;
            // 
            // txtAlarmViaAlarmOutPut
            // 
            this.txtAlarmViaAlarmOutPut.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAlarmViaAlarmOutPut.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAlarmViaAlarmOutPut.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtAlarmViaAlarmOutPut.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtAlarmViaAlarmOutPut.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtAlarmViaAlarmOutPut.CaptionLabel = null;
            this.txtAlarmViaAlarmOutPut.CaptionUnit = null;
            this.txtAlarmViaAlarmOutPut.ComboWidth = 154;
            this.txtAlarmViaAlarmOutPut.CycleTimeCombo = 0;
            this.txtAlarmViaAlarmOutPut.DataSource = null;
            this.txtAlarmViaAlarmOutPut.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.txtAlarmViaAlarmOutPut.DropDownHeight = 106;
            this.txtAlarmViaAlarmOutPut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtAlarmViaAlarmOutPut.DropDownWidth = 138;
            this.txtAlarmViaAlarmOutPut.Editable = true;
            this.txtAlarmViaAlarmOutPut.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.txtAlarmViaAlarmOutPut.FormatInfo = null;
            this.txtAlarmViaAlarmOutPut.FormattingEnabled = true;
            this.txtAlarmViaAlarmOutPut.IntegralHeight = true;
            this.txtAlarmViaAlarmOutPut.ItemHeight = 13;
            this.txtAlarmViaAlarmOutPut.LabelTextId = "";
            this.txtAlarmViaAlarmOutPut.LeftCombo = 24;
            this.txtAlarmViaAlarmOutPut.LeftLabel = 0;
            this.txtAlarmViaAlarmOutPut.LeftUnit = 0;
            this.txtAlarmViaAlarmOutPut.Location = new System.Drawing.Point(236, 99);
            this.txtAlarmViaAlarmOutPut.MaxDropDownItems = 8;
            this.txtAlarmViaAlarmOutPut.MaxLength = 0;
            this.txtAlarmViaAlarmOutPut.Name = "txtAlarmViaAlarmOutPut";
            this.txtAlarmViaAlarmOutPut.ObjectNameCombo = "Alarm_Output";
            this.txtAlarmViaAlarmOutPut.ObjectNameUnit = "Unit";
            this.txtAlarmViaAlarmOutPut.RegisterStatusCombo = false;
            this.txtAlarmViaAlarmOutPut.RegisterStatusUnit = false;
            this.txtAlarmViaAlarmOutPut.SelectedIndex = -1;
            this.txtAlarmViaAlarmOutPut.SelectedItem = null;
            this.txtAlarmViaAlarmOutPut.SelectedValue = null;
            this.txtAlarmViaAlarmOutPut.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.DTGS_AUTOMATIC;
            this.txtAlarmViaAlarmOutPut.ShowIcon = false;
            this.txtAlarmViaAlarmOutPut.Size = new System.Drawing.Size(178, 21);
            this.txtAlarmViaAlarmOutPut.Sorted = false;
            this.txtAlarmViaAlarmOutPut.SuppressResize = true;
            this.txtAlarmViaAlarmOutPut.TabIndex = 11;
            this.txtAlarmViaAlarmOutPut.ToolTipIcon = null;
            this.txtAlarmViaAlarmOutPut.ToolTipText = "";
            this.txtAlarmViaAlarmOutPut.UnitTextId = "";
            this.txtAlarmViaAlarmOutPut.VisibleLabel = false;
            this.txtAlarmViaAlarmOutPut.VisibleUnit = false;
            this.txtAlarmViaAlarmOutPut.WidthLabel = 43;
            this.txtAlarmViaAlarmOutPut.WidthUnit = 21;
            // 
            // txtAlarmViaAnalogFeedBack
            // 
            this.txtAlarmViaAnalogFeedBack.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAlarmViaAnalogFeedBack.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAlarmViaAnalogFeedBack.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtAlarmViaAnalogFeedBack.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtAlarmViaAnalogFeedBack.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtAlarmViaAnalogFeedBack.CaptionLabel = null;
            this.txtAlarmViaAnalogFeedBack.CaptionUnit = null;
            this.txtAlarmViaAnalogFeedBack.ComboWidth = 154;
            this.txtAlarmViaAnalogFeedBack.CycleTimeCombo = 0;
            this.txtAlarmViaAnalogFeedBack.DataSource = null;
            this.txtAlarmViaAnalogFeedBack.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.txtAlarmViaAnalogFeedBack.DropDownHeight = 106;
            this.txtAlarmViaAnalogFeedBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtAlarmViaAnalogFeedBack.DropDownWidth = 138;
            this.txtAlarmViaAnalogFeedBack.Editable = true;
            this.txtAlarmViaAnalogFeedBack.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.txtAlarmViaAnalogFeedBack.FormatInfo = null;
            this.txtAlarmViaAnalogFeedBack.FormattingEnabled = true;
            this.txtAlarmViaAnalogFeedBack.IntegralHeight = true;
            this.txtAlarmViaAnalogFeedBack.ItemHeight = 13;
            this.txtAlarmViaAnalogFeedBack.LabelTextId = "";
            this.txtAlarmViaAnalogFeedBack.LeftCombo = 24;
            this.txtAlarmViaAnalogFeedBack.LeftLabel = 0;
            this.txtAlarmViaAnalogFeedBack.LeftUnit = 0;
            this.txtAlarmViaAnalogFeedBack.Location = new System.Drawing.Point(236, 71);
            this.txtAlarmViaAnalogFeedBack.MaxDropDownItems = 8;
            this.txtAlarmViaAnalogFeedBack.MaxLength = 0;
            this.txtAlarmViaAnalogFeedBack.Name = "txtAlarmViaAnalogFeedBack";
            this.txtAlarmViaAnalogFeedBack.ObjectNameCombo = "Analog_FeedBack";
            this.txtAlarmViaAnalogFeedBack.ObjectNameUnit = "Unit";
            this.txtAlarmViaAnalogFeedBack.RegisterStatusCombo = false;
            this.txtAlarmViaAnalogFeedBack.RegisterStatusUnit = false;
            this.txtAlarmViaAnalogFeedBack.SelectedIndex = -1;
            this.txtAlarmViaAnalogFeedBack.SelectedItem = null;
            this.txtAlarmViaAnalogFeedBack.SelectedValue = null;
            this.txtAlarmViaAnalogFeedBack.SetIcon = DRAVEVIO.DTM500.Library.ComboParameterIcon.DTGS_AUTOMATIC;
            this.txtAlarmViaAnalogFeedBack.ShowIcon = false;
            this.txtAlarmViaAnalogFeedBack.Size = new System.Drawing.Size(178, 21);
            this.txtAlarmViaAnalogFeedBack.Sorted = false;
            this.txtAlarmViaAnalogFeedBack.SuppressResize = true;
            this.txtAlarmViaAnalogFeedBack.TabIndex = 9;
            this.txtAlarmViaAnalogFeedBack.ToolTipIcon = null;
            this.txtAlarmViaAnalogFeedBack.ToolTipText = "";
            this.txtAlarmViaAnalogFeedBack.UnitTextId = "";
            this.txtAlarmViaAnalogFeedBack.VisibleLabel = false;
            this.txtAlarmViaAnalogFeedBack.VisibleUnit = false;
            this.txtAlarmViaAnalogFeedBack.WidthLabel = 43;
            this.txtAlarmViaAnalogFeedBack.WidthUnit = 21;
            // 
            // txtAnalogFeedBack
            // 
            this.txtAnalogFeedBack.AcceptsReturn = false;
            this.txtAnalogFeedBack.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAnalogFeedBack.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtAnalogFeedBack.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtAnalogFeedBack.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtAnalogFeedBack.AutoSize = true;
            this.txtAnalogFeedBack.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtAnalogFeedBack.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtAnalogFeedBack.CaptionLabel = null;
            this.txtAnalogFeedBack.CaptionUnit = "mA";
            this.txtAnalogFeedBack.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAnalogFeedBack.CycleTimeText = ((short)(-1));
            this.txtAnalogFeedBack.CycleTimeUnit = ((short)(0));
            this.txtAnalogFeedBack.HideSelection = true;
            this.txtAnalogFeedBack.LabelTextId = "";
            this.txtAnalogFeedBack.LeftLabel = 0;
            this.txtAnalogFeedBack.LeftText = 24;
            this.txtAnalogFeedBack.LeftUnit = 184;
            this.txtAnalogFeedBack.Lines = new string[0];
            this.txtAnalogFeedBack.Location = new System.Drawing.Point(236, 41);
            this.txtAnalogFeedBack.MaxLength = 32767;
            this.txtAnalogFeedBack.MaxLimt = "";
            this.txtAnalogFeedBack.MinLimt = "";
            this.txtAnalogFeedBack.Multiline = false;
            this.txtAnalogFeedBack.Name = "txtAnalogFeedBack";
            this.txtAnalogFeedBack.ObjectNameDispVal = "";
            this.txtAnalogFeedBack.ObjectNameText = "RB_CURR";
            this.txtAnalogFeedBack.ObjectNameUnit = "";
            this.txtAnalogFeedBack.PasswordChar = '\0';
            this.txtAnalogFeedBack.ReadOnly = false;
            this.txtAnalogFeedBack.RegisterStatusText = false;
            this.txtAnalogFeedBack.RegisterStatusUnit = false;
            this.txtAnalogFeedBack.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtAnalogFeedBack.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.DTGS_MANUAL;
            this.txtAnalogFeedBack.SetPrecision = 1;
            this.txtAnalogFeedBack.ShowIcon = true;
            this.txtAnalogFeedBack.Size = new System.Drawing.Size(223, 20);
            this.txtAnalogFeedBack.SuppressResize = false;
            this.txtAnalogFeedBack.TabIndex = 7;
            this.txtAnalogFeedBack.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAnalogFeedBack.TextWidth = 154;
            this.txtAnalogFeedBack.ToolTipIcon = null;
            this.txtAnalogFeedBack.ToolTipText = "";
            this.txtAnalogFeedBack.UnitTextId = "";
            this.txtAnalogFeedBack.UseSystemPasswordChar = false;
            this.txtAnalogFeedBack.VisibleLabel = false;
            this.txtAnalogFeedBack.VisibleUnit = true;
            this.txtAnalogFeedBack.WidthLabel = 70;
            this.txtAnalogFeedBack.WidthUnit = 38;
            this.txtAnalogFeedBack.WordWrap = true;
            // 
            // txtSimulatedPosition
            // 
            this.txtSimulatedPosition.AcceptsReturn = false;
            this.txtSimulatedPosition.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSimulatedPosition.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSimulatedPosition.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtSimulatedPosition.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.txtSimulatedPosition.AutoSize = true;
            this.txtSimulatedPosition.BackColorControl = System.Drawing.SystemColors.Window;
            this.txtSimulatedPosition.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSimulatedPosition.CaptionLabel = null;
            this.txtSimulatedPosition.CaptionUnit = "ENM_HARTUNITS_PERCNT";
            this.txtSimulatedPosition.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSimulatedPosition.CycleTimeText = ((short)(0));
            this.txtSimulatedPosition.CycleTimeUnit = ((short)(0));
            this.txtSimulatedPosition.HideSelection = true;
            this.txtSimulatedPosition.LabelTextId = "";
            this.txtSimulatedPosition.LeftLabel = 0;
            this.txtSimulatedPosition.LeftText = 24;
            this.txtSimulatedPosition.LeftUnit = 184;
            this.txtSimulatedPosition.Lines = new string[0];
            this.txtSimulatedPosition.Location = new System.Drawing.Point(236, 15);
            this.txtSimulatedPosition.MaxLength = 32767;
            this.txtSimulatedPosition.MaxLimt = "";
            this.txtSimulatedPosition.MinLimt = "";
            this.txtSimulatedPosition.Multiline = false;
            this.txtSimulatedPosition.Name = "txtSimulatedPosition";
            this.txtSimulatedPosition.ObjectNameDispVal = "SIM_POSITION_SHOW";
            this.txtSimulatedPosition.ObjectNameText = "SIM_POSITION";
            this.txtSimulatedPosition.ObjectNameUnit = "ENM_HARTUNITS_PERCNT";
            this.txtSimulatedPosition.PasswordChar = '\0';
            this.txtSimulatedPosition.ReadOnly = false;
            this.txtSimulatedPosition.RegisterStatusText = false;
            this.txtSimulatedPosition.RegisterStatusUnit = false;
            this.txtSimulatedPosition.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSimulatedPosition.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.DTGS_AUTOMATIC;
            this.txtSimulatedPosition.SetPrecision = 1;
            this.txtSimulatedPosition.ShowIcon = false;
            this.txtSimulatedPosition.Size = new System.Drawing.Size(223, 20);
            this.txtSimulatedPosition.SuppressResize = false;
            this.txtSimulatedPosition.TabIndex = 6;
            this.txtSimulatedPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSimulatedPosition.TextWidth = 154;
            this.txtSimulatedPosition.ToolTipIcon = null;
            this.txtSimulatedPosition.ToolTipText = "";
            this.txtSimulatedPosition.UnitTextId = "";
            this.txtSimulatedPosition.UseSystemPasswordChar = false;
            this.txtSimulatedPosition.VisibleLabel = false;
            this.txtSimulatedPosition.VisibleUnit = true;
            this.txtSimulatedPosition.WidthLabel = 70;
            this.txtSimulatedPosition.WidthUnit = 38;
            this.txtSimulatedPosition.WordWrap = true;
            // 
            // lblAnlgFdbk
            // 
            this.lblAnlgFdbk.AutoSize = true;
            this.lblAnlgFdbk.Location = new System.Drawing.Point(49, 49);
            this.lblAnlgFdbk.Name = "lblAnlgFdbk";
            this.lblAnlgFdbk.Size = new System.Drawing.Size(143, 13);
            this.lblAnlgFdbk.TabIndex = 7;
            this.lblAnlgFdbk.Text = "DTM_ANALOG_FEEDBACK";
            // 
            // chkSimulation
            // 
            this.chkSimulation.Appearance = System.Windows.Forms.Appearance.Normal;
            this.chkSimulation.CaptionTextID = "DTM_SIMULATION_ONOFF";
            this.chkSimulation.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSimulation.CheckBoxText = "DTM_SIMULATION_ONOFF";
            this.chkSimulation.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.chkSimulation.CycleTimeCheck = 0;
            this.chkSimulation.Image = null;
            this.chkSimulation.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSimulation.ImageList = null;
            this.chkSimulation.Location = new System.Drawing.Point(-3, 21);
            this.chkSimulation.Name = "chkSimulation";
            this.chkSimulation.ObjectNameCheck = "SIM_SELECT";
            this.chkSimulation.RegisterStatus = false;
            this.chkSimulation.SetIcon = DRAVEVIO.DTM500.Library.ChkParameterIcon.DTGS_AUTOMATIC;
            this.chkSimulation.ShowIcon = false;
            this.chkSimulation.Size = new System.Drawing.Size(216, 17);
            this.chkSimulation.TabIndex = 3;
            this.chkSimulation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkSimulation.ToolTipIcon = null;
            this.chkSimulation.ToolTipText = "";
            this.chkSimulation.CheckStateChanged += new System.EventHandler(this.chkSimulation_CheckStateChanged);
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
            this.lblCaption.Location = new System.Drawing.Point(15, 5);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(152, 17);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "DTM_SIMULATION1";
            // 
            // dtgStatusBar1
            // 
            this.dtgStatusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtgStatusBar1.BackgroundImage")));
            this.dtgStatusBar1.ChangeDirectOnDevice = false;
            this.dtgStatusBar1.CommunicationActive = false;
            this.dtgStatusBar1.CommunicationInProgress = false;
            this.dtgStatusBar1.ConnectionState = DRAVEVIO.DTM500.Library.ConnectionState.Offline;
            this.dtgStatusBar1.CustomSequenceRegiser = false;
            this.dtgStatusBar1.DataSetSource = DRAVEVIO.DTM500.Library.DataSource.Device;
            this.dtgStatusBar1.DeviceDiagnosisStatus = DRAVEVIO.DTM500.Library.DeviceDiagnosisStatus.Normal;
            this.dtgStatusBar1.DirectMode = false;
            this.dtgStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dtgStatusBar1.InstanceDataSet = DRAVEVIO.DTM500.Library.InstanceDataSet.Valid;
            this.dtgStatusBar1.IsCommunicationSet = false;
            this.dtgStatusBar1.Location = new System.Drawing.Point(0, 622);
            this.dtgStatusBar1.Margin = new System.Windows.Forms.Padding(0);
            this.dtgStatusBar1.Name = "dtgStatusBar1";
            this.dtgStatusBar1.ProgressBarMaximum = 100;
            this.dtgStatusBar1.ProgressBarMinimum = 0;
            this.dtgStatusBar1.ProgressBarValue = 0;
            this.dtgStatusBar1.SequenceObjects = new string[0];
            this.dtgStatusBar1.Size = new System.Drawing.Size(758, 22);
            this.dtgStatusBar1.TabIndex = 5;
            this.dtgStatusBar1.UserRole = "";
            // 
            // Simulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dtgStatusBar1);
            this.Controls.Add(this.dtgHeaderBar1);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Name = "Simulation";
            this.Size = new System.Drawing.Size(758, 644);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gbxDataSimulation.ResumeLayout(false);
            this.gbxDataSimulation.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Header bar whose menu items and buttons the constructor wires, hides and disables, and
        /// which ApplyUserAccess and IsLaunchedfromMDI change again.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGHeaderBar dtgHeaderBar1;
        /// <summary>
        /// Its ConnectionState decides whether OK and Cancel prompt and reset values. It is hidden
        /// when launched from MDI.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGStatusBar dtgStatusBar1;
        /// <summary>
        /// Panel1 holds the navigation tree and is collapsed by default. MakeTree and
        /// ShowNavigation open or close it.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// OK, Cancel, Apply and Close. ApplyUserAccess shows only Close for guest, watch or locked
        /// users.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGButtonControl dtgButtonControl1;
        /// <summary>
        /// Holds every simulation input. Its Enabled value follows blnEnableControl through
        /// EnableControls.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxDataSimulation;
        /// <summary>
        /// Bound to SIM_POSITION with SIM_POSITION_SHOW as display value, and enabled only while
        /// chkSimulatedPosition is checked.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtSimulatedPosition;
        private System.Windows.Forms.Label lblAnlgFdbk;
        /// <summary>
        /// Switch point selectors bound to Switch_Point_1 and Switch_Point_0, driving bits 3 and 2.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit txtSp2;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit txtSp1;
        /// <summary>
        /// Alarm selectors bound to Alarm_Output and Analog_FeedBack, driving bits 1 and 0.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit txtAlarmViaAlarmOutPut;
        private DRAVEVIO.DTM500.Library.DTGLblCmbUnit txtAlarmViaAnalogFeedBack;
        /// <summary>
        /// Shows RB_CURR and reads from the device only between a confirmed simulation start and
        /// the end or close paths that unregister it.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit txtAnalogFeedBack;
        /// <summary>
        /// Bound to SIM_SELECT. Its CheckStateChanged handler starts and ends simulation unless
        /// blndisregard is set.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGCheckBox chkSimulation;
        /// <summary>
        /// Each of these checkboxes is bound to a check item and enables its own selector input.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGCheckBox chkSimulatedPosition;
        private DRAVEVIO.DTM500.Library.DTGCheckBox chkAlarmViaAnlogFeedBack;
        private DRAVEVIO.DTM500.Library.DTGCheckBox chkAlarmViaOutput;
        private DRAVEVIO.DTM500.Library.DTGCheckBox chkSwitch2;
        private DRAVEVIO.DTM500.Library.DTGCheckBox chkSwitch1;
        /// <summary>
        /// Hidden field bound to Betriebsart_aktiv with cycle time 4. The constructor sets its text
        /// width and total width.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLabelTextUnit12;
        private System.Windows.Forms.Label lblCaption;
        /// <summary>
        /// Editable text field also bound to SIM_SELECT, the same item as chkSimulation.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLabelTextUnit2;
        /// <summary>
        /// Navigation tree filled by MakeTree. The root caption comes from DTM_SIMULATION1.
        /// </summary>
        private Telerik.WinControls.UI.RadTreeView radTreeView1;
        /// <summary>
        /// Hidden helper that registers the bound controls and commits or discards their edits. It
        /// is internal rather than private and is set to null by Cleanup.
        /// </summary>
        internal DRAVEVIO.DTM500.Library.DTGCtrlItemHandler dtgCtrlItemHandler1;
        /// <summary>
        /// Read-only field bound to gMode_TargetMode. It is registered with cycle time 5 when
        /// simulation starts and unregistered when it ends.
        /// </summary>
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLabelTextUnit1;

        #endregion
    }
}
