using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;

namespace JALTAVAN
{
    /// <summary>
    /// The Diagnosis view, the ActiveX view of the Diagnosis menu. It holds the overview and the
    /// configuration panels side by side, registers them with the applet item manager, starts them
    /// (InitializeOverview, InitializeConfig), binds the configuration panel's controls through its
    /// item handler, is the IResource parent they forward to, passes the user level and the frame
    /// language on to them, shows the help topic of the panel that asks for it and cleans the
    /// configuration up when released.
    /// </summary>
    public sealed class Diagnosis : UserControl, IDtmActiveXControl, IView, IResource
    {
        private readonly DiagnosisOverview overview = new DiagnosisOverview();
        private readonly DiagnosisConfiguration configuration = new DiagnosisConfiguration();
        private readonly DTGCtrlItemHandler dtgCtrlItemHandler1 = new DTGCtrlItemHandler();
        private DTGSVItems svItems;
        private IFDTManagerCallback objFDTManagerRef;
        private IAlwaysView objAlwaysView;
        private IAppletItemManager objAppManager;

        public Diagnosis()
        {
            AutoScroll = true;
            configuration.Location = new Point(overview.Width, 0);
            Controls.Add(overview);
            Controls.Add(configuration);
            Size = new Size(overview.Width + configuration.Width, Math.Max(overview.Height, configuration.Height));
            foreach (Control panel in new Control[] { overview, configuration })
            {
                Control asking = panel;
                asking.HelpRequested += (sender, e) =>
                {
                    new DlgHelp().ShowHelp(asking, objAlwaysView.GetCountryCode, svItems.FetchHelpFileName());
                    e.Handled = true;
                };
            }
        }

        #region IDtmActiveXControl

        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            objFDTManagerRef = dtm as IFDTManagerCallback;
            if (objFDTManagerRef == null)
                return false;
            objAlwaysView = (IAlwaysView)objFDTManagerRef.FetchStartAlwaysView();
            IView view = this;
            if (!objFDTManagerRef.InvokeSVAppletRegisterView(ref view, invokeId, functionCall))
                return false;
            objAppManager = objFDTManagerRef.FetchAppletItemmanager();
            if (objAppManager.fncStartFormbyRef(ref view, "JALTAVAN.Diagnosis") != GeneralCodes.OK)
                return false;
            // The panels register their items and trees when registered, then build on them.
            configuration.objResource = this;
            objAppManager.fncRegisterView(overview);
            objAppManager.fncRegisterView(configuration);
            overview.InitializeOverview(objAlwaysView);
            configuration.InitializeConfig(objAlwaysView);
            dtgCtrlItemHandler1.Register(objAppManager, this);
            // The panels have no Apply button: the bell box's state is taken into its item at once, a box's edit when the box is left.
            ((DTGCheckBox)configuration.Controls.Find("dtgAlarmBellOn", true)[0]).CheckStateChanged += delegate { dtgCtrlItemHandler1.CommitDataChanges(); };
            foreach (Control group in configuration.Controls)
                foreach (DTGLabelTextUnit box in group.Controls.OfType<DTGLabelTextUnit>())
                    box.Leave += delegate { dtgCtrlItemHandler1.CommitDataChanges(); };
            objAlwaysView.UserLevelUpdate += OnUserLevelUpdate;
            objAlwaysView.FrameCultureChanged += OnFrameCultureChanged;
            return true;
        }

        bool IDtmActiveXControl.PrepareToRelease()
        {
            if (objAppManager != null)
            {
                objAlwaysView.UserLevelUpdate -= OnUserLevelUpdate;
                objAlwaysView.FrameCultureChanged -= OnFrameCultureChanged;
                // Rolls back an alarm configuration that was not downloaded, before the panel drops its items.
                configuration.CleanUp();
                dtgCtrlItemHandler1.UnRegister();
                foreach (IView panel in new IView[] { overview, configuration })
                {
                    panel.Destroy();
                    objAppManager.fncUnRegisterView(panel);
                }
                objAppManager.fncUnRegisterView(this);
                svItems.Dispose();
            }
            return true;
        }

        private void OnUserLevelUpdate(object sender, UserLevelArgs e)
        {
            configuration.ApplyUserAccess();
        }

        private void OnFrameCultureChanged(object sender, FrameCultureArgs e)
        {
            overview.UpdateDisplay(objAlwaysView);
            configuration.UpdateDisplay();
            dtgCtrlItemHandler1.RefreshResourceStrings();
        }

        #endregion

        #region IView

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.OK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Destroy()
        {
            return ViewResult.OK;
        }

        #endregion

        #region IResource

        Icon IResource.GetIconFromResource(string ResourceId)
        {
            return (Icon)objAlwaysView.LoadResIcon(ResourceId);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            return (Image)objAlwaysView.LoadResImage(ResourceId);
        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            return objAlwaysView.LoadResString(ResourceId);
        }

        bool IResource.IsLaunchedfromMDI
        {
            set { }
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        #endregion
    }
}
