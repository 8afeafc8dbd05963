using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;

namespace JALTAVAN
{
    /// <summary>
    /// The Diagnosis view, the ActiveX view of the Diagnosis menu. It holds the overview and the
    /// configuration panels side by side, registers them with the applet item manager, starts them
    /// (InitializeOverview, InitializeConfig) and is the IResource parent they forward to.
    /// </summary>
    public sealed class Diagnosis : UserControl, IDtmActiveXControl, IView, IResource
    {
        private readonly DiagnosisOverview overview = new DiagnosisOverview();
        private readonly DiagnosisConfiguration configuration = new DiagnosisConfiguration();
        private IFDTManagerCallback objFDTManagerRef;
        private IAlwaysView objAlwaysView;
        private IAppletItemManager objAppManager;

        public Diagnosis()
        {
            AutoScroll = true;
            configuration.Location = new Point(overview.Width, 0);
            Controls.Add(overview);
            Controls.Add(configuration);
            Size = new Size(overview.Width + configuration.Width, overview.Height);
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
            return true;
        }

        bool IDtmActiveXControl.PrepareToRelease()
        {
            if (objAppManager != null)
            {
                foreach (IView panel in new IView[] { overview, configuration })
                {
                    panel.Destroy();
                    objAppManager.fncUnRegisterView(panel);
                }
                objAppManager.fncUnRegisterView(this);
            }
            return true;
        }

        #endregion

        #region IView

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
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
