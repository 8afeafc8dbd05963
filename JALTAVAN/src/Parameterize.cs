/*
 * Hosts the maintenance counter panel, with a button bar beneath it, as an FDT ActiveX function.
 * Registration through the frame makes the item manager call SetAppletItemManagRef, which
 * registers the item handler with this control as its resource parent. Init then stores the invoke
 * id that the buttons need to close the window, and loads the panel's texts. OK and Apply commit
 * the handler's pending edits and Cancel discards them; OK and Cancel then ask the frame to close
 * this window. PrepareToRelease unhooks the culture event and unregisters in reverse.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;

namespace JALTAVAN
{
    /// <summary>
    /// The Parameterize function: an ActiveX view that holds the maintenance counter panel. Its
    /// item handler binds the panel's limit fields as their IResource parent; OK and Apply write
    /// the edits to the dataset (a download takes them to the device), Cancel drops them.
    /// </summary>
    [ComVisible(true), ProgId("JALTAVAN.Parameterize")]
    public sealed class Parameterize : UserControl, IDtmActiveXControl, IView, IResource
    {
        private readonly Maintenance_counter maintenanceCounter = new Maintenance_counter();
        private readonly DTGCtrlItemHandler dtgCtrlItemHandler1 = new DTGCtrlItemHandler();
        private readonly DTGButtonControl dtgButtonControl1 = new DTGButtonControl();
        private IAlwaysView objAlwaysView;
        private IAppletItemManager objAppManager;
        private DTGSVItems svItems;
        /// <summary>
        /// The invoke id from Init; OK and Cancel hand it to CloseActivex to close this window.
        /// </summary>
        private string strInvokeID;

        public Parameterize()
        {
            // Button 1 acts as OK, button 2 as Apply and button 3 as Cancel; button 4 is hidden.
            dtgButtonControl1.Button2Text = "Apply";
            dtgButtonControl1.Button3Text = "Cancel";
            dtgButtonControl1.ShowButton4 = false;
            // The bar sits directly below the panel, as wide as the panel and 33 high; the
            // control's size then spans both, e.g. a 300 by 200 panel gives a 300 by 233 control.
            dtgButtonControl1.SetBounds(0, maintenanceCounter.Height, maintenanceCounter.Width, 33);
            // The commit comes before the close, so the edits are written while the item handler
            // is still registered.
            dtgButtonControl1.Button1Click += delegate { dtgCtrlItemHandler1.CommitDataChanges(); svItems.CloseActivex(strInvokeID); };
            dtgButtonControl1.Button2Click += delegate { dtgCtrlItemHandler1.CommitDataChanges(); };
            dtgButtonControl1.Button3Click += delegate { dtgCtrlItemHandler1.DiscardDataChanges(); svItems.CloseActivex(strInvokeID); };
            Size = new Size(maintenanceCounter.Width, dtgButtonControl1.Bottom);
            Controls.Add(maintenanceCounter);
            Controls.Add(dtgButtonControl1);
            // Help needs Init to have set objAlwaysView and svItems.
            HelpRequested += delegate { new DlgHelp().ShowHelp(maintenanceCounter, objAlwaysView.GetCountryCode, svItems.FetchHelpFileName()); };
        }

        /// <summary>
        /// Each failed step returns false and skips the later ones; strInvokeID is set only once
        /// both registrations have succeeded.
        /// </summary>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            IFDTManagerCallback objFDTManagerRef = dtm as IFDTManagerCallback;
            if (objFDTManagerRef == null)
                return false;
            objAlwaysView = (IAlwaysView)objFDTManagerRef.FetchStartAlwaysView();
            IView objIView = this;
            if (!objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall))
                return false;
            objAppManager = objFDTManagerRef.FetchAppletItemmanager();
            if (objAppManager.fncStartFormbyRef(ref objIView, GetType().ToString()) != GeneralCodes.Ok)
                return false;
            strInvokeID = invokeId;
            // The panel takes its texts straight from the applet, and is refreshed the same way on
            // a culture change.
            maintenanceCounter.RefreshStrings(objAlwaysView);
            objAlwaysView.FrameCultureChanged += OnFrameCultureChanged;
            return true;
        }

        /// <summary>
        /// Unhooks the culture event before unregistering the item handler and this view; the
        /// svItems wrapper is disposed last.
        /// </summary>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            objAlwaysView.FrameCultureChanged -= OnFrameCultureChanged;
            dtgCtrlItemHandler1.UnRegister();
            objAppManager.fncUnRegisterView(this);
            svItems.Dispose();
            return true;
        }

        private void OnFrameCultureChanged(object sender, FrameCultureArgs e)
        {
            maintenanceCounter.RefreshStrings(objAlwaysView);
            dtgCtrlItemHandler1.RefreshResourceStrings();
        }

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
            // A failed handler registration returns Nok, which fails this view's registration and
            // with it Init.
            return dtgCtrlItemHandler1.Register(clsAppletItemManager, this) == GeneralCodes.Ok ? ViewResult.Ok : ViewResult.Nok;
        }

        /// <summary>
        /// This view reacts to no item changes.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong) { return ViewResult.Ok; }
        ViewResult IView.Show() { return ViewResult.Ok; }
        ViewResult IView.Hide() { return ViewResult.Ok; }
        ViewResult IView.Destroy() { return ViewResult.Ok; }

        #region IResource Members

        string IResource.GetTextFromResource(string ResourceId)
        {
            // Before Init the resource id itself is returned as the text, and icons and images are
            // null.
            return objAlwaysView == null ? ResourceId : objAlwaysView.LoadResString(ResourceId);
        }

        Icon IResource.GetIconFromResource(string ResourceId)
        {
            return objAlwaysView == null ? null : (Icon)objAlwaysView.LoadResIcon(ResourceId);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            return objAlwaysView == null ? null : (Image)objAlwaysView.LoadResImage(ResourceId);
        }

        /// <summary>
        /// These members take no part in this function and do nothing.
        /// </summary>
        bool IResource.IsLaunchedfromMDI { set { } }
        void IResource.IsLaunchedFromEasySetUp() { }
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo) { }
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState) { }
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError) { }

        #endregion
    }
}
