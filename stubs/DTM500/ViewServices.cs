// Stand-ins for the host services that the views reach through the framework: a sequence request
// of the FDT manager (NormalSequenceRequest), the applet behind the applet item manager
// (prpApplet, which disconnects), the FDT operation items by which a view asks the frame to open
// another view (the About view), the release of the DTM (its prepare-to-release item), and the
// framework's About view (DTGAbout: the DTM's name and version).
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Jigfdt.Fdt100;

namespace DRAVEVIO.DTM500.Library
{
    public partial interface IFDTManagerCallback
    {
        bool NormalSequenceRequest(string invokeId, string sequenceName);
    }

    /// <summary>The DTM applet that the applet item manager serves.</summary>
    public partial interface IApplet
    {
        void Disconnect();
    }

    public partial interface IAppletItemManager
    {
        IApplet prpApplet { get; }
    }

    public sealed partial class AppletItemManager
    {
        public IApplet prpApplet { get; internal set; }
    }

    public sealed partial class FdtManager : IApplet
    {
        public const string InvokeIdItem = "&&private_FDT&&FDT_InvokeId";
        public const string ViewNameItem = "&&private_FDT&&ActiveX_Viewname";
        public const string OperationItem = "&&private_FDT&&FDT_Operation";
        public const string OpenActiveXControlRequest = "IFdtActiveX::OpenActiveXControlRequest";
        public const string PrepareToReleaseItem = "&&private&&PreparetoRelease";

        /// <summary>Raised when a view asked the frame to open a view: the view's name, the view made and initialised, its invoke id.</summary>
        public event Action<string, object, string> ActiveXControlRequested;

        /// <summary>Makes the host's FDT operation items and serves as the item manager's applet.</summary>
        private void StartViewServices()
        {
            Items.prpApplet = this;
            Items.GetOrCreate(InvokeIdItem, DataTypeId.String);
            Items.GetOrCreate(ViewNameItem, DataTypeId.String);
            Items.GetOrCreate(OperationItem, DataTypeId.String);
            Items.GetOrCreate(PrepareToReleaseItem, DataTypeId.Integer);
            Items.ItemChanged += OnOperation;
        }

        /// <summary>An open request names the view in the view name item; the operation item is cleared so that the next request is seen.</summary>
        private void OnOperation(AppletItem item)
        {
            if (item.Name != OperationItem || (string)item.Value != OpenActiveXControlRequest)
                return;
            Items.SetValue(item, string.Empty);
            string name = (string)Items.Find(ViewNameItem).Value;
            string invokeId;
            object view = Open(name, name, out invokeId);
            if (ActiveXControlRequested != null)
                ActiveXControlRequested(name, view, invokeId);
        }

        public bool NormalSequenceRequest(string invokeId, string sequenceName)
        {
            return Items.Device.StartSequence(sequenceName) == GeneralCodes.OK;
        }

        /// <summary>Tells the DTM's views that the DTM is released: they close their windows.</summary>
        public void PrepareToRelease()
        {
            Items.SetValue(PrepareToReleaseItem, 1);
        }
    }

    /// <summary>The framework's About view: the DTM's name and version.</summary>
    public partial class DTGAbout : UserControl, IDtmActiveXControl
    {
        private readonly Label text = new Label { Name = "AboutText", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public DTGAbout()
        {
            Controls.Add(text);
            Size = new Size(360, 120);
        }

        public bool Init(string invokeId, string functionCall, IDtm dtm)
        {
            FdtManager fdt = dtm as FdtManager;
            if (fdt == null)
                return false;
            AssemblyName dtmName = fdt.StartAlways.GetType().Assembly.GetName();
            text.Text = dtmName.Name + " " + dtmName.Version;
            return true;
        }

        public bool PrepareToRelease()
        {
            return true;
        }
    }
}
