/*
 * Hosts the set value adjustment panel as an FDT ActiveX function. Init registers this control
 * with the frame, and that registration makes the item manager call SetAppletItemManagRef, which
 * creates the DTGSVItems wrapper and registers the item handler. Only after that does Init pass
 * the applet to the panel, register the panel as a view of its own, load texts and read the FDT
 * lock. From then on NotifyChanged keeps the lock current, and the applet's user level and culture
 * events reach the panel until PrepareToRelease unhooks and unregisters everything in reverse
 * order.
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
    /// The Operate function: an ActiveX view that holds the set value adjustment panel. It hands
    /// the panel the start-always applet, registers it with the applet item manager, binds the
    /// panel's controls through its item handler as their IResource parent, and passes the FDT
    /// lock, the user level and the frame language on to the panel.
    /// </summary>
    [ComVisible(true), ProgId("JALTAVAN.Operate")]
    public sealed class Operate : UserControl, IDtmActiveXControl, IView, IResource
    {
        private readonly AdjustSetValue adjustSetValue = new AdjustSetValue();
        private readonly DTGCtrlItemHandler dtgCtrlItemHandler1 = new DTGCtrlItemHandler();
        private IAlwaysView objAlwaysView;
        private IAppletItemManager objAppManager;
        private DTGSVItems svItems;

        public Operate()
        {
            // The control is sized to the panel as constructed; the panel is not docked, so a
            // later change of the panel's size does not resize this control.
            Size = adjustSetValue.Size;
            Controls.Add(adjustSetValue);
            // Help needs Init to have set objAlwaysView and svItems; it opens the panel's help in
            // the applet's country code from the DTM's help file.
            HelpRequested += delegate { new DlgHelp().ShowHelp(adjustSetValue, objAlwaysView.GetCountryCode, svItems.FetchHelpFileName()); };
        }

        /// <summary>
        /// Each step returns false on failure and skips every later step, so the panel is
        /// registered only once this view is.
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
            // Registering this view is what calls SetAppletItemManagRef, which creates svItems;
            // the FDT lock read below depends on it.
            if (objAppManager.fncStartFormbyRef(ref objIView, GetType().ToString()) != GeneralCodes.Ok)
                return false;
            // The panel needs the applet before it registers, loads its texts or applies rights.
            adjustSetValue.SetAlwaysView(objAlwaysView);
            if (objAppManager.fncRegisterView(adjustSetValue) != GeneralCodes.Ok)
                return false;
            // The item handler loads its texts through this control's IResource members, which
            // only reach the applet once objAlwaysView is set.
            adjustSetValue.RefreshStrings(dtgCtrlItemHandler1);
            // Any nonzero value of the lock item locks the panel's actions; 0 unlocks them.
            adjustSetValue.IsFDTLocked(Convert.ToInt32(svItems.GetItemCurrentValue(TZIDCHelper.SVD_FDT_LOCK)) != 0);
            objAlwaysView.UserLevelUpdate += OnUserLevelUpdate;
            objAlwaysView.FrameCultureChanged += OnFrameCultureChanged;
            return true;
        }

        /// <summary>
        /// Undoes Init in reverse: the applet events are unhooked first, so no level or culture
        /// change reaches a panel being torn down. Then the item handler, the panel view and this
        /// view are unregistered, and the svItems wrapper is disposed last.
        /// </summary>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            objAlwaysView.UserLevelUpdate -= OnUserLevelUpdate;
            objAlwaysView.FrameCultureChanged -= OnFrameCultureChanged;
            dtgCtrlItemHandler1.UnRegister();
            objAppManager.fncUnRegisterView(adjustSetValue);
            objAppManager.fncUnRegisterView(this);
            svItems.Dispose();
            return true;
        }

        private void OnUserLevelUpdate(object sender, UserLevelArgs e)
        {
            adjustSetValue.ApplyUserLevel();
        }

        private void OnFrameCultureChanged(object sender, FrameCultureArgs e)
        {
            // Both the panel's own texts and the resource strings of the controls the handler
            // binds are reloaded in the new language.
            adjustSetValue.RefreshStrings(dtgCtrlItemHandler1);
            dtgCtrlItemHandler1.RefreshResourceStrings();
        }

        /// <summary>
        /// The handle given here identifies this view for its item registrations. A failed FDT item
        /// registration returns Nok, which fails this view's registration and with it Init.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
            dtgCtrlItemHandler1.Register(clsAppletItemManager, this);
            return svItems.RegisterFDTItems() ? ViewResult.Ok : ViewResult.Nok;
        }

        /// <summary>A change of the FDT lock locks or unlocks the panel's actions.</summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Changes of other items, and handles the wrapper does not know, leave the lock as it
            // is.
            DTGSVItem item = svItems.GetItemByHandle(lAppletItemHandle);
            if (item != null && item.ItemName == TZIDCHelper.SVD_FDT_LOCK)
                adjustSetValue.IsFDTLocked(Convert.ToInt32(svItems.GetItemCurrentValue(item)) != 0);
            return ViewResult.Ok;
        }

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
