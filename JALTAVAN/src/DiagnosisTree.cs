using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;

namespace JALTAVAN
{
    /// <summary>
    /// The diagnosis tree that the overview and the configuration panels hold. It reads the
    /// diagnosis configuration file (ConfigFileName, in the DTM's installation folder) and builds
    /// the health node with its groups (DiagTreeConstants) and, under the group each names as its
    /// Parent, the diagnosis entries of the file that the panel's type shows, each through its
    /// DiagNodeProperties. In the overview an entry is shown while its value is not 0, with its
    /// cause and action, and its status is carried up to the health node; in the configuration
    /// an entry with an enable item gets a check box, and a click on one is reported through
    /// OnConfigureNodeClicked.
    /// </summary>
    public sealed class DiagnosisTree : UserControl, IView
    {
        private static readonly string[,] groups =
        {
            { DiagTreeConstants.NODE_ELECTRONICS, DiagTreeConstants.RES_ELECTRONICS },
            { DiagTreeConstants.NODE_SENSORACTUARORS, DiagTreeConstants.RES_SENSORACTUATORS },
            { DiagTreeConstants.NODE_INSTALLATIONSTARTUP, DiagTreeConstants.RES_INSTALLATIONSTARTUP },
            { DiagTreeConstants.NODE_PROCESS, DiagTreeConstants.RES_PROCESS },
            { DiagTreeConstants.NODE_OPERATINGCONDITIONS, DiagTreeConstants.RES_OPERATINGCONDITIONS },
            { DiagTreeConstants.NODE_OTHERS, DiagTreeConstants.RES_OTHERS }
        };

        private readonly RadTreeView tree = new RadTreeView { Dock = DockStyle.Fill, Name = "tree" };
        private readonly List<DiagNodeProperties> entries = new List<DiagNodeProperties>();
        private DTGSVItems svItems;
        private Enum_DiagnosisControlType controlType;
        /// <summary>True while the tree itself sets check states or refreshes the entries.</summary>
        private bool updating;

        public DiagnosisTree()
        {
            // One blank placeholder icon for each Enum_ImageListIconIndex value.
            ImageList icons = new ImageList();
            for (int i = 0; i <= (int)Enum_ImageListIconIndex.Fail; i++)
                icons.Images.Add(new Bitmap(16, 16));
            tree.ImageList = icons;
            tree.BeforeCheck += (sender, e) => e.Cancel = !updating && !((RadTreeNode)e.Node).ShowCheckBox;
            tree.AfterCheck += TreeAfterCheck;
            Controls.Add(tree);
        }

        public string ConfigFileName { get; set; }

        /// <summary>Raised when the user checks or unchecks an entry of the configuration.</summary>
        public event EventHandler<EventArgs> OnConfigureNodeClicked;

        /// <summary>Raised for each overview entry that has a value, with that value.</summary>
        public event UpdateDiagRecording UpdateDiagRecordingHandler;

        /// <summary>
        /// Builds the tree from the configuration file; the tree must be registered with the item
        /// manager first, as the entries register their items through it.
        /// </summary>
        public void Initialize(IAlwaysView alwaysView, Enum_DiagnosisControlType controlType)
        {
            this.controlType = controlType;
            bool configure = controlType == Enum_DiagnosisControlType.Configure;
            int icon = (int)(configure ? Enum_ImageListIconIndex.NotModified : Enum_ImageListIconIndex.OK);
            RadTreeNode health = NewNode(DiagTreeConstants.NODE_HEALTH,
                alwaysView.LoadResString(configure ? DiagTreeConstants.RES_DIAGNOSISSETTINGS : DiagTreeConstants.RES_HEALTH), icon);
            for (int i = 0; i < groups.GetLength(0); i++)
                health.Nodes.Add(NewNode(groups[i, 0], alwaysView.LoadResString(groups[i, 1]), icon));
            tree.Nodes.Clear();
            tree.Nodes.Add(health);

            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(svItems.Dialog.GetInstallationRoot, ConfigFileName));
            updating = true;
            foreach (XmlNode node in document.DocumentElement.SelectNodes("DiagObject"))
            {
                DiagNodeProperties entry = new DiagNodeProperties(node, svItems, alwaysView, controlType);
                if (entry.Availability != Enum_Availability.Both
                    && (entry.Availability == Enum_Availability.Configure) != configure)
                    continue;
                RadTreeNode item = NewNode(entry.Name, entry.DisplayText, icon);
                item.Tag = entry;
                item.ToolTipText = entry.NodeToolTip;
                entry.DiagRadTreeNode = item;
                entry.RadTreeNodeDataHandler += OnRadTreeNodeData;
                health.Nodes[entry.ParentName].Nodes.Add(item);
                entry.Register();
                entries.Add(entry);
            }
            updating = false;
            health.ExpandAll();
            RefreshEntries();
        }

        private static RadTreeNode NewNode(string name, string text, int icon)
        {
            return new RadTreeNode(text) { Name = name, ImageIndex = icon, SelectedImageIndex = icon };
        }

        private void OnRadTreeNodeData(RadTreeNode node, int value)
        {
            if (UpdateDiagRecordingHandler != null)
                UpdateDiagRecordingHandler(node, value);
        }

        /// <summary>Shows the check boxes of the configuration: on each entry that has an enable item.</summary>
        public void EnableDisableCheckbox()
        {
            tree.CheckBoxes = true;
            foreach (DiagNodeProperties entry in entries)
                entry.DiagRadTreeNode.ShowCheckBox = entry.svItemEnable != null;
        }

        /// <summary>Whether the entry of this name is checked; false for no such entry.</summary>
        public bool GetCheckState(string name)
        {
            DiagNodeProperties entry = Find(name);
            return entry != null && entry.DiagRadTreeNode.Checked;
        }

        /// <summary>Checks or unchecks the entry of this name, as its unmodified state.</summary>
        public void SetCheckState(string name, bool isChecked)
        {
            DiagNodeProperties entry = Find(name);
            if (entry == null)
                return;
            updating = true;
            entry.DiagRadTreeNode.Checked = isChecked;
            updating = false;
            entry.InitialCheckState = isChecked;
            entry.SetModifiedState(controlType == Enum_DiagnosisControlType.Configure);
        }

        private DiagNodeProperties Find(string name)
        {
            return entries.Find(e => e.Name == name);
        }

        private void TreeAfterCheck(object sender, TreeViewEventArgs e)
        {
            DiagNodeProperties entry = e.Node.Tag as DiagNodeProperties;
            if (updating || entry == null)
                return;
            entry.SetModifiedState(controlType == Enum_DiagnosisControlType.Configure);
            if (OnConfigureNodeClicked != null)
                OnConfigureNodeClicked(this, EventArgs.Empty);
        }

        /// <summary>Shows each entry by its value and enable state (the overview; the configuration ignores it).</summary>
        private void RefreshEntries()
        {
            updating = true;
            try
            {
                foreach (DiagNodeProperties entry in entries)
                    entry.SetMessageNodesForOverview();
            }
            finally
            {
                updating = false;
            }
        }

        /// <summary>Unregisters the entries' items and empties the tree.</summary>
        public void CleanUp()
        {
            foreach (DiagNodeProperties entry in entries)
                entry.UnRegister();
            entries.Clear();
            tree.Nodes.Clear();
        }

        #region IView

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            svItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
            return ViewResult.OK;
        }

        /// <summary>An entry's item changed (its DiagNodeProperties has the new value already): the entries are shown anew.</summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            if (updating || svItems == null || svItems.GetItemByHandle(lAppletItemHandle) == null)
                return ViewResult.OK;
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(RefreshEntries));
            else
                RefreshEntries();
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
            CleanUp();
            return ViewResult.OK;
        }

        #endregion
    }
}
