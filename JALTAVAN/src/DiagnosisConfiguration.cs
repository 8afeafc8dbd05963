/*
 * Hosts the diagnosis configuration page: it localizes its captions, shows or hides the friction
 * and stiction sections by device software revision and year, and keeps a tree of alarm checkboxes
 * in step with an alarm bit mask. The host first calls IView.SetAppletItemManagRef, which creates
 * dtgItems and registers the items. It then calls InitializeConfig, which wires the tree and
 * host-view events, applies user access and copies Alarm_Config_Bits into
 * Alarm_Config_Bits_Temporary. A configure click writes the tree state into Alarm_Config_Bits, a
 * full download writes it into the temporary copy, a full upload pushes the stored bits back into
 * the tree, and CleanUp writes the temporary copy back into Alarm_Config_Bits. Visibility changes
 * register or unregister six live reference-value controls, and IView.Destroy releases dtgItems
 * and the tree.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace JALTAVAN
{
    public sealed partial class DiagnosisConfiguration : UserControl, IView, IResource, IContextHelp
    {
        /// <summary>
        /// Log source name used by InitializeConfig and IView.SetAppletItemManagRef; the event
        /// handlers and the alarm methods pass their own source strings to DebugTrace.LogError
        /// instead.
        /// </summary>
        private const string COMPONENT_NAME = "DRAVEVIO DTM TZIDC-HART->Diagnosis->Configuration";
        /// <summary>
        /// Item wrapper built in IView.SetAppletItemManagRef and disposed and set to null in
        /// IView.Destroy; every item read and write on this page goes through it, so those methods
        /// depend on it being set.
        /// </summary>
        private DTGSVItems dtgItems;

        /// <summary>
        /// Reference to AlwaysView
        /// </summary>
        private IAlwaysView objAlwaysView;

        /// <summary>
        /// Reference to AppletItemManager
        /// </summary>    
        private IAppletItemManager objAppManager;

        /// <summary>
        /// Reference to the parent of this control
        /// </summary>
        internal IResource objResource;

        /// <summary>
        /// it stores Software Revision 
        /// </summary>
        private int intSoftwareRev;

        /// <summary>
        /// Reference BitArray for updating alarm configuration values
        /// </summary>
        private System.Collections.BitArray arrConfigAlarmBits = new System.Collections.BitArray(8);

        /// <summary>
        /// it stores the software year
        /// </summary>
        private int objSoftwareYear;

        /// <summary>
        /// Designer component container, released only in Dispose when disposing is true.
        /// </summary>
        private IContainer components;
        private GroupBox gbxPositioningLoopMmonitoring;
        private GroupBox gbxGeneralSettings;
        private ImageList imglstIcons;
        private DTGLabelTextUnit dtgPosTimeoutTime;
        private DTGLabelTextUnit dtgDetPosTimeDown;
        private DTGLabelTextUnit dtgDetPosTimeUp;
        private DTGCheckBox dtgAlarmBellOn;
        /// <summary>
        /// Alarm tree whose checkbox nodes, looked up by caption text, are both the source and the
        /// target of the alarm bit mask; its Enabled state follows the user level checked in
        /// ApplyUserAccess.
        /// </summary>
        private DiagnosisTree digConfigTree;
        private GroupBox gbxFrictionDetection;
        private GroupBox gbxStictionDetection;
        private Label lblLowAlarmLimit;
        private DTGLabelTextUnit dtgLblTxtKpUpLowAlarm;
        private Label lblLowWarnLimit;
        private Label lblHighAlarmLimit;
        private Label lblHighWarnLimit;
        private Label lblActualValue;
        private DTGLabelTextUnit dtgLblTxtDNOffsetLowWarn;
        private DTGLabelTextUnit dtgLblTxtUpOffsetLowWarn;
        private DTGLabelTextUnit dtgLblTxtKpDNLowWarn;
        private DTGLabelTextUnit dtgLblTxtKpUpLowWarn;
        private DTGLabelTextUnit dtgLblTxtDNOffsetLowAlarm;
        private DTGLabelTextUnit dtgLblTxtUpOffsetLowAlarm;
        private DTGLabelTextUnit dtgLblTxtKpDNLowAlarm;
        private DTGLabelTextUnit dtgLblTxtDNOffsetHighAlarm;
        private DTGLabelTextUnit dtgLblTxtUpOffsetHighAlarm;
        private DTGLabelTextUnit dtgLblTxtKpDNHighAlarm;
        private DTGLabelTextUnit dtgLblTxtKpUpHighAlarm;
        private DTGLabelTextUnit dtgLblTxtDNOffsetHighWarn;
        private DTGLabelTextUnit dtgLblTxtUpOffsetHighWarn;
        private DTGLabelTextUnit dtgLblTxtKpDNHighWarn;
        private DTGLabelTextUnit dtgLblTxtKpUpHighWarn;
        /// <summary>
        /// The six actual-value controls (the offset, KP and TV up and down values) are disabled in
        /// UpdateDisplay and made read-only in ToggleDisplay, and they are bound to device objects
        /// only while this control is visible.
        /// </summary>
        private DTGLabelTextUnit dtgOffsetDN;
        private DTGLabelTextUnit dtgOffsetUp;
        private DTGLabelTextUnit dtgKPDNVal;
        private DTGLabelTextUnit dtgKPUPVal;
        private DTGLabelTextUnit dtgLblTxtTVDNHighAlarm;
        private DTGLabelTextUnit dtgLblTxtTVUPHighAlarm;
        private DTGLabelTextUnit dtgLblTxtTVDNHighWarn;
        private DTGLabelTextUnit dtgLblTxtTVUPHighWarn;
        private DTGLabelTextUnit dtgTVDN;
        private DTGLabelTextUnit dtgTVup;
        private DTGLabelTextUnit dtgLblTxtTVDNLowWarn;
        private DTGLabelTextUnit dtgLblTxtTVUPLowWarn;
        private DTGLabelTextUnit dtgLblTxtTVDNLowAlarm;
        private Label lblHighAlarmLimit_stiction;
        private Label lblHighWarnLimit_stiction;
        private Label lblActualValue_stiction;
        private Label lblLowWarnLimit_stiction;
        private Label lblLowAlarmLimit_stiction;
        private DTGLabelTextUnit dtgLblTxtTVUPLowAlarm;

        /// <summary>
        /// Constructor
        /// </summary>
        public DiagnosisConfiguration()
        {
            // Only builds the designer controls; captions, event wiring and user access are
            // applied later by InitializeConfig.
            InitializeComponent();
        }

        /// <summary>
        /// Enables the alarm tree for the maintenance and engineer user levels and disables it for
        /// every other level. With no view set yet it returns early and leaves the tree's Enabled
        /// state as it was.
        /// </summary>
        internal void ApplyUserAccess()
        {
            if (null == objAlwaysView)
            {
                return;
            }

            if ((objAlwaysView.UserLevel == SV4USER.SV4_USER_MAINTENANCE)
                || (objAlwaysView.UserLevel == SV4USER.SV4_USER_ENGINEER))
            {
                digConfigTree.Enabled = true;
            }
            else
            {
                digConfigTree.Enabled = false;
            }
        }

        /// <summary>
        /// Binds the page to the host view. IView.SetAppletItemManagRef must already have run,
        /// because the last step reads and writes through dtgItems. A NullReferenceException in any
        /// step is logged and swallowed, so the steps after the failing one are skipped and the
        /// caller is not told.
        /// </summary>
        internal void InitializeConfig(IAlwaysView objAlwaysView)
        {
            try
            {
                // Must be assigned before UpdateDisplay, which dereferences objAlwaysView for
                // every caption it loads.
                this.objAlwaysView = objAlwaysView;
                UpdateDisplay();
                digConfigTree.OnConfigureNodeClicked += new EventHandler<EventArgs>(diagConfigTree_OnConfigureNodeClicked);
                this.objAlwaysView.FullDownloadCompleted += objAlwaysView_FullDownloadCompleted;
                this.objAlwaysView.FullUploadCompleted += objAlwaysView_FullUploadCompleted;
                // Assigned ahead of the tree's Initialize call, so the tree already has this file
                // name when it is initialized with the Configure control type.
                digConfigTree.ConfigFileName = "DRAVEVIO TZIDC-HART DiagnosisConfig.xml";
                digConfigTree.Initialize(objAlwaysView, Enum_DiagnosisControlType.Configure);
                // Checkbox enabling runs before ApplyUserAccess, which may then disable the whole
                // tree for users below maintenance level.
                digConfigTree.EnableDisableCheckbox();
                //Applying User Access filter.
                ApplyUserAccess();
                //Alarm_Config_Bits_Temporary keeps a copy of Alarm_Config_Bits
                dtgItems.PutItemValue("Alarm_Config_Bits_Temporary", dtgItems.GetItemCurrentValue("Alarm_Config_Bits", true));
            }
            catch (NullReferenceException ex)
            {
                // Only NullReferenceException is caught here; an exception of any other type
                // propagates to the caller of InitializeConfig.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in InitializeConfig :" + ex.Message);
                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method Sets the alwayview
        /// </summary>
        /// <param name="alwaysView">First parameter sets AlwaysView reference</param>
        internal void SetAlwaysView(IAlwaysView alwaysView)
        {
            // Replaces the view reference without re-running UpdateDisplay and without moving the
            // event subscriptions made in InitializeConfig; CleanUp unsubscribes from whichever
            // view is set when it runs.
            objAlwaysView = alwaysView;
        }

        /// <summary>
        /// This method Sets the Language Text
        /// </summary>
        internal void UpdateDisplay()
        {
            // Every caption, tooltip and label is fetched by resource key from the host view, so
            // calling this again re-reads all keys; objAlwaysView must be non-null or the first
            // line throws.
            gbxPositioningLoopMmonitoring.Text = objAlwaysView.LoadResString("DTM_POSITIONINGLOOPMONITORING");
            gbxGeneralSettings.Text = objAlwaysView.LoadResString("DTM_DIAG_GEN_SETTINGS");
            dtgAlarmBellOn.CheckBoxText = objAlwaysView.LoadResString("DTM_DIAG_ALRM_BELLON");
            gbxFrictionDetection.Text = objAlwaysView.LoadResString("DTM_FRICTION_DETECTION");
            gbxStictionDetection.Text = objAlwaysView.LoadResString("DTM_STICTION_DETECTION");
            dtgLblTxtKpUpLowAlarm.CaptionLabel = objAlwaysView.LoadResString("DTM_KP_VALUE_UP");
            dtgLblTxtKpDNLowAlarm.CaptionLabel = objAlwaysView.LoadResString("DTM_KP_VALUE_DOWN");
            dtgLblTxtUpOffsetLowAlarm.CaptionLabel = objAlwaysView.LoadResString("DTM_OFFSET_UP");
            dtgLblTxtDNOffsetLowAlarm.CaptionLabel = objAlwaysView.LoadResString("DTM_OFFSET_DN");
            dtgLblTxtTVUPLowAlarm.CaptionLabel = objAlwaysView.LoadResString("DTM_TV_VALUE_UP_MSEC");
            dtgLblTxtTVDNLowAlarm.CaptionLabel = objAlwaysView.LoadResString("DTM_TV_VALUE_DOWN_MSEC");
            dtgLblTxtKpUpLowAlarm.ToolTipText = objAlwaysView.LoadResString("KP_UP_LOW_LIMIT");
            dtgLblTxtKpDNLowAlarm.ToolTipText = objAlwaysView.LoadResString("KP_DN_LOW_WARN");
            dtgLblTxtUpOffsetLowAlarm.ToolTipText = objAlwaysView.LoadResString("OFFSET_UP_LOW_WARN");
            dtgLblTxtKpUpLowWarn.ToolTipText = objAlwaysView.LoadResString("KP_UP_LOW_WARN_LIMIT");
            dtgLblTxtKpDNLowWarn.ToolTipText = objAlwaysView.LoadResString("KP_DN_LOW_WARN");
            dtgLblTxtKpUpHighWarn.ToolTipText = objAlwaysView.LoadResString("KP_UP_HIGH_WARN_LIMIT");
            dtgLblTxtKpDNHighWarn.ToolTipText = objAlwaysView.LoadResString("KP_DN_HIGH_WARN");
            dtgLblTxtDNOffsetLowAlarm.ToolTipText = objAlwaysView.LoadResString("DTM_OFFSET_DN");
            dtgLblTxtTVUPLowAlarm.ToolTipText = objAlwaysView.LoadResString("TV_UP_LOW_ALARM");
            dtgLblTxtTVDNLowAlarm.ToolTipText = objAlwaysView.LoadResString("TV_DN_LOW_ALARM");
            dtgLblTxtUpOffsetLowWarn.ToolTipText = objAlwaysView.LoadResString("OFFSET_UP_LOW_WARN");
            dtgLblTxtDNOffsetLowWarn.ToolTipText = objAlwaysView.LoadResString("OFFSET_DN_LOW_WARN");
            dtgLblTxtUpOffsetHighWarn.ToolTipText = objAlwaysView.LoadResString("OFFSET_UP_HIGH_WARN");
            dtgLblTxtDNOffsetHighWarn.ToolTipText = objAlwaysView.LoadResString("OFFSET_DN_HIGH_WARN");
            dtgLblTxtDNOffsetHighAlarm.ToolTipText = objAlwaysView.LoadResString("OFFSET_DN_HIGH_ALARM");
            dtgLblTxtUpOffsetHighAlarm.ToolTipText = objAlwaysView.LoadResString("OFFSET_UP_HIGH_WARN");
            dtgLblTxtKpUpHighAlarm.ToolTipText = objAlwaysView.LoadResString("KP_UP_HIGH_LIMIT");
            dtgLblTxtKpDNHighAlarm.ToolTipText = objAlwaysView.LoadResString("KP_DN_HIGH_WARN");
            dtgLblTxtTVUPLowWarn.ToolTipText = objAlwaysView.LoadResString("TV_UP_LOW_WARN");
            dtgLblTxtTVDNLowWarn.ToolTipText = objAlwaysView.LoadResString("TV_DN_LOW_WARN");
            dtgLblTxtTVUPHighWarn.ToolTipText = objAlwaysView.LoadResString("TV_UP_HIGH_WARN");
            dtgLblTxtTVDNHighWarn.ToolTipText = objAlwaysView.LoadResString("TV_DN_HIGH_WARN");
            dtgLblTxtTVUPHighAlarm.ToolTipText = objAlwaysView.LoadResString("TV_UP_HIGH_ALARM");
            dtgLblTxtTVDNHighAlarm.ToolTipText = objAlwaysView.LoadResString("TV_DN_HIGH_ALARM");
            dtgKPUPVal.ToolTipText = objAlwaysView.LoadResString("KP_UP_ACTUAL");
            dtgKPDNVal.ToolTipText = objAlwaysView.LoadResString("KP_DN_ACTUAL");
            dtgOffsetUp.ToolTipText = objAlwaysView.LoadResString("TV_DN");
            dtgOffsetDN.ToolTipText = objAlwaysView.LoadResString("TV_DN");
            dtgTVup.ToolTipText = objAlwaysView.LoadResString("TV_UP");
            dtgTVDN.ToolTipText = objAlwaysView.LoadResString("TV_DN");
            lblLowAlarmLimit.Text = objAlwaysView.LoadResString("RES_LOW_ALARM_LIMIT");
            lblLowWarnLimit.Text = objAlwaysView.LoadResString("RES_LOW_WARN_LIMIT");
            lblActualValue.Text = objAlwaysView.LoadResString("RES_ACTUAL_REFERENCE_VALUE");
            lblHighWarnLimit.Text = objAlwaysView.LoadResString("RES_HIGH_WARN_LIMIT");
            lblHighAlarmLimit.Text = objAlwaysView.LoadResString("RES_HIGH_ALARM_LIMIT");
            lblLowAlarmLimit_stiction.Text = objAlwaysView.LoadResString("RES_LOW_ALARM_LIMIT");
            lblLowWarnLimit_stiction.Text = objAlwaysView.LoadResString("RES_LOW_WARN_LIMIT");
            lblActualValue_stiction.Text = objAlwaysView.LoadResString("RES_ACTUAL_REFERENCE_VALUE");
            lblHighWarnLimit_stiction.Text = objAlwaysView.LoadResString("RES_HIGH_WARN_LIMIT");
            lblHighAlarmLimit_stiction.Text = objAlwaysView.LoadResString("RES_HIGH_ALARM_LIMIT");
            // The six actual-value controls are switched off for input; they only show the values
            // bound in RegisterDiagConfigReferenceValues.
            dtgKPUPVal.Enabled = false;
            dtgKPDNVal.Enabled = false;
            dtgTVDN.Enabled = false;
            dtgTVup.Enabled = false;
            dtgOffsetDN.Enabled = false;
            dtgOffsetUp.Enabled = false;
        }

        /// <summary>
        /// This method is called while closing the Viewer
        /// </summary>
        /// <returns>Success or failure result of Destroy method</returns>
        ViewResult IView.Destroy()
        {
            // Unregisters the tree from the item manager before disposing the wrapper, undoing the
            // fncRegisterView call in IView.SetAppletItemManagRef; the null check lets a repeated
            // Destroy skip this block.
            if (dtgItems != null)
            {
                dtgItems.AppletItemManager.fncUnRegisterView(digConfigTree);
                dtgItems.Dispose();
                dtgItems = null;
            }
            // Tree cleanup and clearing of objAlwaysView run even when dtgItems was never created.
            digConfigTree.CleanUp();
            objAlwaysView = null;
            return ViewResult.VIEW_OK;
        }

        /// <summary>
        /// Hiding needs no work here; the reference-value bindings are dropped through the
        /// VisibleChanged handler instead.
        /// </summary>
        ViewResult IView.Hide()
        {
            return ViewResult.VIEW_OK;
        }

        /// <summary>
        /// This method is called whenever the SVReadItem value has changed
        /// and the applet need to process the new information 
        /// </summary>
        /// <param name="lAppletItemHandle">Applet Item Manager handle</param>
        /// <param name="bShadowValue">Determines weather the value is shadow</param>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Resolves the manager handle to an item; a handle with no matching item returns
            // VIEW_INVALID.
            var objSVItem = dtgItems.GetItemByHandle(lAppletItemHandle);
            try
            {
                if (objSVItem == null)
                {
                    return ViewResult.VIEW_INVALID;
                }

                // Only SOFTW_REV changes are acted on; every other registered item falls through
                // and returns VIEW_OK.
                switch (objSVItem.ItemName)
                {
                    case "SOFTW_REV":
                        //Retrieve the Software Revision value.
                        intSoftwareRev = Convert.ToInt32(dtgItems.GetItemCurrentValue("SOFTW_REV", true), objAlwaysView.CurrentFrameCulture);
                        //Update display based upon Software Revision value.
                        if (InvokeRequired)
                        {
                            // Notifications may arrive off the UI thread, so ToggleDisplay is
                            // queued with BeginInvoke. The call returns before the layout changes,
                            // and an exception inside the queued ToggleDisplay is raised on the UI
                            // thread, not caught by the catch below.
                            BeginInvoke(new MethodInvoker(ToggleDisplay));
                        }
                        else
                        {
                            ToggleDisplay();
                        }
                        break;
                }

                return ViewResult.VIEW_OK;
            }
            catch (Exception)
            {
                // Any exception caught here, such as a failed conversion of SOFTW_REV, is
                // swallowed and reported as VIEW_OK.
                return ViewResult.VIEW_OK;
            }
        }
        /// <summary>
        /// This method Toggles
        /// </summary>
        private void ToggleDisplay()
        {
            var Yeardate = Convert.ToInt32(dtgItems.GetItemCurrentValue("softwareDateStr", true), objAlwaysView.CurrentFrameCulture);
            // softwareYear carries two ASCII digit bytes in its low-order bytes. For example,
            // 0x3231 gives the bytes 31 32 00 00 on a little-endian machine, the chars '1' and
            // '2', the string "12" and a year value of 12.
            objSoftwareYear = Convert.ToInt32(dtgItems.GetItemCurrentValue("softwareYear", true), objAlwaysView.CurrentFrameCulture);
            byte[] valueBytes = BitConverter.GetBytes(objSoftwareYear);
            char[] chars = System.Text.Encoding.ASCII.GetChars(valueBytes);
            var strsoftwareyear = chars[0] + chars[1].ToString();
            var softwareYear = 0;
            // When both bytes are zero the year stays 0, which hides the extra sections; any other
            // pair that is not two digits makes Convert.ToInt32 throw.
            if (!strsoftwareyear.Contains("\0\0"))
            {
                softwareYear = Convert.ToInt32(strsoftwareyear);
            }
            // Both conditions must hold. Year 12 with revision 30 shows the friction and stiction
            // groups, while year 12 with revision 29, or year 9 with revision 40, hides them.
            if (softwareYear >= 10 && (intSoftwareRev >= 30))
            {
                gbxFrictionDetection.Visible = true;
                gbxFrictionDetection.Enabled = true;
                gbxStictionDetection.Visible = true;
                gbxStictionDetection.Enabled = true;
                // ReadOnly here and Enabled false from UpdateDisplay together keep the six actual
                // values from being edited.
                dtgKPUPVal.ReadOnly = true;
                dtgKPDNVal.ReadOnly = true;
                dtgOffsetUp.ReadOnly = true;
                dtgOffsetDN.ReadOnly = true;
                dtgTVup.ReadOnly = true;
                dtgTVDN.ReadOnly = true;
                // The control grows to fit the two extra group boxes; the else branch sets it back
                // to the shorter height without them.
                Size = new Size(579, 795);
            }
            else
            {
                gbxFrictionDetection.Visible = false;
                gbxFrictionDetection.Enabled = false;
                gbxStictionDetection.Visible = false;
                gbxStictionDetection.Enabled = false;
                Size = new Size(579, 458);
            }
        }
        /// <summary>
        /// This method sets the AppletItemManager reference
        /// </summary>
        /// <param name="lViewHandle">View handle</param>
        /// <param name="clsAppletItemManager">Argument contains AppletItemManager Reference </param>
        /// <returns>Success or failure of SetAppletItemManagReference method </returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // Must run before InitializeConfig, since it creates dtgItems and stores
            // objAppManager, which later steps and RegisterDiagConfigReferenceValues use.
            try
            {
                /* create a new DTGSVItems object instance and pass the AppletItemManager reference to it.  */
                dtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);

                /* save the AppletItemManager reference in a local variable.
                   This is necessary to inform AppletItemManager whenever the
                   user switches focus between two views.  */
                objAppManager = clsAppletItemManager;
                //yeardate integer
                if (dtgItems.Register(DataTypeId.CT_INT, "softwareDateStr", true, DTGSVItemType.SVI_RESOURCE) == null)
                {
                    // A failed registration is only logged, and setup goes on with the remaining
                    // items.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to                                               Register softwareDateStr");
                }
                //SoftRevision
                if (dtgItems.Register(DataTypeId.CT_INT, "softwareRevisionStr", true, DTGSVItemType.SVI_RESOURCE) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to                                               Register softwareRevisionStr");
                }
                //yeardate char
                if (dtgItems.Register(DataTypeId.CT_INT, "softwareYear", true, DTGSVItemType.SVI_RESOURCE) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to                                               Register softwareYear");
                }
                //Software revision - numeric
                if (dtgItems.Register(DataTypeId.CT_INT, "SOFTW_REV", true, DTGSVItemType.SVI_RESOURCE) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to                                               Register SOFTW_REV");
                }
                // Alarm_Config_Bits_Temporary is the only item registered with false as the third
                // argument; it holds the snapshot that CleanUp writes back into Alarm_Config_Bits.
                if (dtgItems.Register(DataTypeId.CT_INT, "Alarm_Config_Bits_Temporary", false, DTGSVItemType.SVI_RESOURCE) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Alarm_Config_Bits_Temporary");
                }
                if (dtgItems.Register(DataTypeId.CT_INT, "Alarm_Config_Bits", true, DTGSVItemType.SVI_RESOURCE) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Alarm_Config_Bits");
                }
                if (dtgItems == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items                            using DTGSVItems ");
                    return ViewResult.VIEW_INVALID;
                }
                // Registers the tree with the item manager; IView.Destroy removes this
                // registration before disposing dtgItems.
                clsAppletItemManager.fncRegisterView(digConfigTree);
                return ViewResult.VIEW_OK;
            }
            catch (NullReferenceException ex)
            {
                // A NullReferenceException during setup is logged with its stack trace and
                // reported as VIEW_INVALID; other exception types are not caught here.
                DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IView.                       SetAppletItemManagRef :" + ex.Message);

                DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + ex.StackTrace);
                return ViewResult.VIEW_INVALID;
            }
        }

        /// <summary>
        /// This method is called whenever the user switches focus to this view.
        /// </summary>
        /// <returns>Result of Show method</returns>
        ViewResult IView.Show()
        {
            // Focus switches need no work on this page.
            return ViewResult.VIEW_OK;
        }

        /// <summary>
        /// Resource lookups are forwarded to the parent control, which must implement IResource. A
        /// parent of another type raises InvalidCastException, and a missing parent raises
        /// NullReferenceException.
        /// </summary>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            return ((IResource)Parent).GetIconFromResource(ResourceId);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            return ((IResource)Parent).GetImageFromResource(ResourceId);
        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            return ((IResource)Parent).GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// The easy-setup and MDI members of IResource are accepted and ignored on this page.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {
        }
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
            }
        }
        /// <summary>
        /// Audit trail and parameter data state notifications are no-ops here.
        /// </summary>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        /// <summary>
        /// Leaves NextControlIndex, IsLastControl and IsError exactly as the caller passed them.
        /// </summary>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        int IContextHelp.ContextHelpID
        {
            // Fixed help index returned for context help on this page.
            get { return Constants.DIAGNOSIS_CONFIG_HELPINDEX; }
        }
        /// <summary>
        /// Visible changed event
        /// </summary>
        private void DiagnosisConfiguration_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Showing the page creates the live reference-value bindings and hiding it removes
                // them, so those bindings exist only while the page is visible.
                if (this.Visible == true)
                {
                    RegisterDiagConfigReferenceValues();
                }
                else
                {
                    UnregisterDiagConfigReferenceValues();
                }
            }
            catch (Exception ev)
            {
                // A failure is logged under the source name given here and otherwise ignored;
                // controls registered before the failing one stay registered.
                DebugTrace.LogError("Resetload counters", "Failed to Register " + ev.Message);
            }
        }

        /// <summary>
        /// This method is called when configure button is clicked
        /// </summary>
        private void diagConfigTree_OnConfigureNodeClicked(object sender, EventArgs e)
        {
            try
            {
                // The click may be raised off the UI thread, so the save is queued there; the tree
                // state is read when the queued call runs, not when the click arrived.
                if (InvokeRequired)
                {
                    MethodInvoker methodInvokerDelegate = (() => SaveAlarmConfiguration("Alarm_Config_Bits"));
                    BeginInvoke(methodInvokerDelegate);
                }
                else
                {
                    // Writes the current tree state straight into Alarm_Config_Bits.
                    SaveAlarmConfiguration("Alarm_Config_Bits");
                }
            }
            catch (Exception ex)
            {
                DebugTrace.LogError("diagConfigTree_OnConfigureNodeClicked", ex.Message);
            }
        }
        /// <summary>
        /// This method is called when all data are downloaded from device
        /// </summary>
        private void objAlwaysView_FullDownloadCompleted(object sender, EventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    // After a full download, the current tree state becomes the new snapshot in
                    // Alarm_Config_Bits_Temporary, so CleanUp later restores this state rather
                    // than the one copied in InitializeConfig.
                    MethodInvoker methodInvokerDelegate = (() => SaveAlarmConfiguration("Alarm_Config_Bits_Temporary"));
                    BeginInvoke(methodInvokerDelegate);
                }
                else
                {
                    SaveAlarmConfiguration("Alarm_Config_Bits_Temporary");
                }
            }
            catch (Exception ex)
            {
                DebugTrace.LogError("objAlwaysView_FullDownloadCompleted", ex.Message);
            }
        }
        /// <summary>
        /// when is raised event will be triggered to update the selected checkbox in tree.
        /// </summary>
        private void objAlwaysView_FullUploadCompleted(object sender, EventArgs e)
        {
            // No try block is needed here, because UpdateCheckState catches and logs its own
            // exceptions.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(UpdateCheckState));
            }
            else
            {
                UpdateCheckState();
            }
        }
        /// <summary>
        /// This method is called in full upload complete
        /// </summary>
        private void UpdateCheckState()
        {
            try
            {
                // The 32-bit value becomes a 32-bit BitArray that replaces the 8-bit one, and bit
                // i drives the i-th node. A value of 5 sets bits 0 and 2, which checks Leakage
                // Detected and Position Out of Working Range and clears the other five nodes.
                int valArray = Convert.ToInt32(dtgItems.GetItemCurrentValue("Alarm_Config_Bits", true));
                byte[] valueBytes = BitConverter.GetBytes(valArray);
                this.arrConfigAlarmBits = new System.Collections.BitArray(valueBytes);
                // Nodes are found by caption text, so these seven strings, spelling included, must
                // stay identical to the ones read back in SaveAlarmConfiguration.
                digConfigTree.SetCheckState("Leakage Detected", arrConfigAlarmBits[0]);
                digConfigTree.SetCheckState("Setpoint Invalid", arrConfigAlarmBits[1]);
                digConfigTree.SetCheckState("Position Out of Working Range", arrConfigAlarmBits[2]);
                digConfigTree.SetCheckState("Positioner Inactive", arrConfigAlarmBits[3]);
                digConfigTree.SetCheckState("Positioning Time Out", arrConfigAlarmBits[4]);
                digConfigTree.SetCheckState("Movement Counter Exceeded", arrConfigAlarmBits[5]);
                // Bit 7 and above stay in arrConfigAlarmBits without a node;
                // SaveAlarmConfiguration carries bit 7 through unchanged.
                digConfigTree.SetCheckState("Total Travel Counter Exeeded", arrConfigAlarmBits[6]);
            }
            catch (Exception ex)
            {
                DebugTrace.LogError("Diagnosis Configuration", ex.ToString());
            }
        }
        /// <summary>
        /// This method is used to save the alarm configuration
        /// </summary>
        internal void SaveAlarmConfiguration(string ObjectToBeSaved)  
        {
            try
            {
                // Bits 0 to 6 are overwritten from the tree. Bit 7 keeps whatever the last
                // UpdateCheckState or save left there, and it starts false.
                bool isChecked = false;
                isChecked = digConfigTree.GetCheckState("Leakage Detected");
                arrConfigAlarmBits[0] = isChecked;
                isChecked = digConfigTree.GetCheckState("Setpoint Invalid");
                arrConfigAlarmBits[1] = isChecked;
                isChecked = digConfigTree.GetCheckState("Position Out of Working Range");
                arrConfigAlarmBits[2] = isChecked;
                isChecked = digConfigTree.GetCheckState("Positioner Inactive");
                arrConfigAlarmBits[3] = isChecked;
                isChecked = digConfigTree.GetCheckState("Positioning Time Out");
                arrConfigAlarmBits[4] = isChecked;
                isChecked = digConfigTree.GetCheckState("Movement Counter Exceeded");
                arrConfigAlarmBits[5] = isChecked;
                isChecked = digConfigTree.GetCheckState("Total Travel Counter Exeeded");
                arrConfigAlarmBits[6] = isChecked;
                // The byte array is sized by bit count, which is more than needed, and CopyTo
                // packs eight bits per byte, so valueBytes[0] holds bits 0 to 7. With Leakage
                // Detected and Positioning Time Out checked and bit 7 clear, that byte is 1 + 16 =
                // 17, the value written. Bits 8 and above from an uploaded value are not part of
                // it.
                byte[] valueBytes = new byte[arrConfigAlarmBits.Length];
                arrConfigAlarmBits.CopyTo(valueBytes, 0);
                int valueBytesToInt = Convert.ToInt32(valueBytes[0]);
                // ObjectToBeSaved selects the target item: Alarm_Config_Bits after a configure
                // click, or Alarm_Config_Bits_Temporary after a full download.
                TZIDCHelper.Write_SVD_Value(dtgItems, DataTypeId.CT_INT, ObjectToBeSaved, false, DTGSVItemType.SVI_RESOURCE, valueBytesToInt);
            }
            catch (Exception ex)
            {
                DebugTrace.LogError("Diagnosis Configuration", ex.ToString());
            }
        }
        /// <summary>
        /// This method is used to register diagnosis configuration
        /// </summary>
        private void RegisterDiagConfigReferenceValues()
        {
            // Each reference-value control gets its device object name and a cycle time of 10
            // before Register. Registration uses objAppManager, stored in
            // IView.SetAppletItemManagRef, and objResource as set on this control.
            IRegUnregister reg = dtgKPUPVal;
            dtgKPUPVal.ObjectNameText = "upkp";
            dtgKPUPVal.CycleTimeText = 10;
            reg.Register(objAppManager, objResource);
            reg = dtgKPDNVal;
            dtgKPDNVal.ObjectNameText = "dnkp";
            dtgKPDNVal.CycleTimeText = 10;
            reg.Register(objAppManager, objResource);
            reg = dtgOffsetUp;
            dtgOffsetUp.ObjectNameText = "upoffset";
            dtgOffsetUp.CycleTimeText = 10;
            reg.Register(objAppManager, objResource);
            reg = dtgOffsetDN;
            dtgOffsetDN.ObjectNameText = "dnoffset";
            dtgOffsetDN.CycleTimeText = 10;
            reg.Register(objAppManager, objResource);
            reg = dtgTVup;
            dtgTVup.ObjectNameText = "uptv";
            dtgTVup.CycleTimeText = 10;
            reg.Register(objAppManager, objResource);
            reg = dtgTVDN;
            dtgTVDN.ObjectNameText = "dntv";
            dtgTVDN.CycleTimeText = 10;
            reg.Register(objAppManager, objResource);
        }
        /// <summary>
        /// This method is used to unregister diagnosis configuration
        /// </summary>
        private void UnregisterDiagConfigReferenceValues()
        {
            // Releases the same six bindings, in the same order in which
            // RegisterDiagConfigReferenceValues created them.
            IRegUnregister unreg = dtgKPUPVal;
            unreg.UnRegister();
            unreg = dtgKPDNVal;
            unreg.UnRegister();
            unreg = dtgOffsetUp;
            unreg.UnRegister();
            unreg = dtgOffsetDN;
            unreg.UnRegister();
            unreg = dtgTVup;
            unreg.UnRegister();
            unreg = dtgTVDN;
            unreg.UnRegister();
        }
        /// <summary>
        /// This method restores the alarm configuration and detaches the event handlers
        /// </summary>
        internal void CleanUp()  
        {
            // Restores Alarm_Config_Bits from the snapshot, replacing any configure-click values
            // written since InitializeConfig or the last full download; it goes through dtgItems,
            // so it has to run while dtgItems is still set.
            int value = 0;
            // value starts at 0 and is passed by ref, so 0 is written unless
            // GetItemCurrentUIntValue assigns it.
            dtgItems.GetItemCurrentUIntValue("Alarm_Config_Bits_Temporary", ref value);
            TZIDCHelper.Write_SVD_Value(dtgItems, DataTypeId.CT_INT, "Alarm_Config_Bits", false, DTGSVItemType.SVI_RESOURCE, value);
            if (digConfigTree != null)
            {
                // Removing a new delegate for the same method and target detaches the handler
                // added in InitializeConfig, because delegates compare by target and method.
                digConfigTree.OnConfigureNodeClicked -= new EventHandler<EventArgs>(diagConfigTree_OnConfigureNodeClicked);
            }

            if (objAlwaysView != null)
            {
                // Detaches both host-view handlers, so later full downloads and uploads no longer
                // reach this page.
                objAlwaysView.FullDownloadCompleted -= new EventHandler<EventArgs>(objAlwaysView_FullDownloadCompleted);
                objAlwaysView.FullUploadCompleted -= new EventHandler<EventArgs>(objAlwaysView_FullUploadCompleted);
            }
        }

        /// <summary>
        /// Releases the resources used by this control
        /// </summary>
        /// <param name="disposing">true to release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; base.Dispose then
            // disposes the child controls.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
