// Stand-ins for the framework's header bar (a menu bar and a tool bar with print and help) and
// status bar of a view. The designer settings without effect here are plain properties.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGHeaderBar : UserControl
    {
        public DTGHeaderBar()
        {
            HeaderBarMenuStrip = new MenuStrip { Name = "HeaderBarMenuStrip", Dock = DockStyle.Top };
            ToolStripMenuItem file = new ToolStripMenuItem("File");
            file.DropDownItems.Add(NewToolStripMenuItem = new ToolStripMenuItem("New"));
            file.DropDownItems.Add(ImpFileToolStripMenuItem = new ToolStripMenuItem("ImpFile"));
            file.DropDownItems.Add(ExpFileToolStripMenuItem = new ToolStripMenuItem("ExpFile"));
            file.DropDownItems.Add(LoadFromDatabaseToolStripMenuItem = new ToolStripMenuItem("LoadFromDatabase"));
            file.DropDownItems.Add(SaveToDatabaseToolStripMenuItem = new ToolStripMenuItem("SaveToDatabase"));
            file.DropDownItems.Add(PrintToolStripMenuItem = new ToolStripMenuItem("Print"));
            file.DropDownItems.Add(CloseToolStripMenuItem = new ToolStripMenuItem("Close"));
            HeaderBarMenuStrip.Items.Add(file);
            ToolStripMenuItem view = new ToolStripMenuItem("View");
            view.DropDownItems.Add(IdentficationToolStripMenuItem = new ToolStripMenuItem("Identfication"));
            view.DropDownItems.Add(NavigationToolStripMenuItem = new ToolStripMenuItem("Navigation"));
            view.DropDownItems.Add(ToolBarToolStripMenuItem = new ToolStripMenuItem("ToolBar"));
            view.DropDownItems.Add(ViewSettingToolStripMenuItem = new ToolStripMenuItem("ViewSetting"));
            view.DropDownItems.Add(UsToolStripMenuItem = new ToolStripMenuItem("Us"));
            view.DropDownItems.Add(UsDftStngToolStripMenuItem = new ToolStripMenuItem("UsDftStng"));
            view.DropDownItems.Add(UsCrtnStngAllToolStripMenuItem = new ToolStripMenuItem("UsCrtnStngAll"));
            HeaderBarMenuStrip.Items.Add(view);
            ToolStripMenuItem help = new ToolStripMenuItem("Help");
            help.DropDownItems.Add(HelpDTMToolStripMenuItem = new ToolStripMenuItem("HelpDTM"));
            help.DropDownItems.Add(AboutToolStripMenuItem = new ToolStripMenuItem("About"));
            HeaderBarMenuStrip.Items.Add(help);
            HeaderBarToolStripPrintButton = new ToolStripButton("Print") { Name = "HeaderBarToolStripPrintButton" };
            HeaderBarToolStripHelpButton = new ToolStripButton("Help") { Name = "HeaderBarToolStripHelpButton" };
            HeaderBarToolStripSeparator4 = new ToolStripSeparator();
            HeaderBarToolStripPrintButton.Click += delegate { Raise(PrintButtonClick); };
            HeaderBarToolStripHelpButton.Click += delegate { Raise(HelpButtonClick); };
            ToolStrip tools = new ToolStrip { Dock = DockStyle.Top };
            tools.Items.AddRange(new ToolStripItem[] { HeaderBarToolStripPrintButton, HeaderBarToolStripSeparator4, HeaderBarToolStripHelpButton });
            Controls.Add(tools);
            Controls.Add(HeaderBarMenuStrip);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public event EventHandler PrintButtonClick;
        public event EventHandler HelpButtonClick;
        public event EventHandler HideIdentificationClick;
        public event EventHandler HideNavClick;

        public MenuStrip HeaderBarMenuStrip { get; private set; }
        public ToolStripButton HeaderBarToolStripPrintButton { get; private set; }
        public ToolStripButton HeaderBarToolStripHelpButton { get; private set; }
        public ToolStripSeparator HeaderBarToolStripSeparator4 { get; private set; }
        public ToolStripMenuItem NewToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ImpFileToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ExpFileToolStripMenuItem { get; private set; }
        public ToolStripMenuItem LoadFromDatabaseToolStripMenuItem { get; private set; }
        public ToolStripMenuItem SaveToDatabaseToolStripMenuItem { get; private set; }
        public ToolStripMenuItem PrintToolStripMenuItem { get; private set; }
        public ToolStripMenuItem CloseToolStripMenuItem { get; private set; }
        public ToolStripMenuItem IdentficationToolStripMenuItem { get; private set; }
        public ToolStripMenuItem NavigationToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ToolBarToolStripMenuItem { get; private set; }
        public ToolStripMenuItem ViewSettingToolStripMenuItem { get; private set; }
        public ToolStripMenuItem UsToolStripMenuItem { get; private set; }
        public ToolStripMenuItem UsDftStngToolStripMenuItem { get; private set; }
        public ToolStripMenuItem UsCrtnStngAllToolStripMenuItem { get; private set; }
        public ToolStripMenuItem HelpDTMToolStripMenuItem { get; private set; }
        public ToolStripMenuItem AboutToolStripMenuItem { get; private set; }
        public bool CheckDataBase { get; set; }
        public bool CheckDevice { get; set; }
        public bool CheckFromDevice { get; set; }
        public bool CheckIdentificationButton { get; set; }
        public bool CheckNavigationButton { get; set; }
        public bool CheckToDevice { get; set; }
        public bool EnableButtonAdjustSetValue { get; set; }
        public bool EnableButtonCalibration { get; set; }
        public bool EnableButtonDataBase { get; set; }
        public bool EnableButtonDevReset { get; set; }
        public bool EnableButtonDevice { get; set; }
        public bool EnableButtonDiagnosis { get; set; }
        public bool EnableButtonLoadFromDatabase { get; set; }
        public bool EnableButtonNew { get; set; }
        public bool EnableButtonObserve { get; set; }
        public bool EnableButtonOptions { get; set; }
        public bool EnableButtonSaveToDatabase { get; set; }
        public bool EnableButtonSimulation { get; set; }
        public bool EnableButtonTrend { get; set; }
        public bool EnableEditMenus { get; set; }
        public bool EnableFromDeviceButton { get; set; }
        public bool EnableIdentificationButton { get; set; }
        public bool EnableNavigationButton { get; set; }
        public bool EnableSepratorFirst { get; set; }
        public bool EnableSepratorSecond { get; set; }
        public bool EnableToDeviceButton { get; set; }
        public bool ShowMenuAndIdent { get; set; }
        public bool ShowMenuAndTool { get; set; }
        public bool ShowOnlyMenuBar { get; set; }
        public bool ShowOnlyToolBar { get; set; }
        public bool VisibleButtonAdjustSetValue { get; set; }
        public bool VisibleButtonCalibration { get; set; }
        public bool VisibleButtonDataBase { get; set; }
        public bool VisibleButtonDevReset { get; set; }
        public bool VisibleButtonDevice { get; set; }
        public bool VisibleButtonDiagnosis { get; set; }
        public bool VisibleButtonFromDevice { get; set; }
        public bool VisibleButtonLoadFromDatabase { get; set; }
        public bool VisibleButtonNew { get; set; }
        public bool VisibleButtonObserve { get; set; }
        public bool VisibleButtonOptions { get; set; }
        public bool VisibleButtonSaveToDatabase { get; set; }
        public bool VisibleButtonSimulation { get; set; }
        public bool VisibleButtonToDevice { get; set; }
        public bool VisibleButtonTrend { get; set; }
        public bool VisibleSepratorFirst { get; set; }
        public bool VisibleSepratorSecond { get; set; }
        public string ToolTipFromDevice { get; set; }
        public string ToolTipHelpButton { get; set; }
        public string ToolTipHideIdentification { get; set; }
        public string ToolTipHideNavigation { get; set; }
        public string ToolTipLoadFromDatabase { get; set; }
        public string ToolTipNew { get; set; }
        public string ToolTipPrintButton { get; set; }
        public string ToolTipSaveToDatabase { get; set; }
        public string ToolTipTextAdjustSetVal { get; set; }
        public string ToolTipTextCalibration { get; set; }
        public string ToolTipTextDataBase { get; set; }
        public string ToolTipTextDesc { get; set; }
        public string ToolTipTextDescValue { get; set; }
        public string ToolTipTextDevice { get; set; }
        public string ToolTipTextDeviceDataSet { get; set; }
        public string ToolTipTextDeviceReset { get; set; }
        public string ToolTipTextDeviceValue { get; set; }
        public string ToolTipTextDiagnosis { get; set; }
        public string ToolTipTextObserve { get; set; }
        public string ToolTipTextOptionButton { get; set; }
        public string ToolTipTextSimulation { get; set; }
        public string ToolTipTextTag { get; set; }
        public string ToolTipTextTagValue { get; set; }
        public string ToolTipTextTrend { get; set; }
        public string ToolTipToDevice { get; set; }
    }

    /// <summary>The status bar of a view: data source, progress and the connection state, which it follows from the connect item.</summary>
    public class DTGStatusBar : DTGBoundControl
    {
        private readonly ProgressBar progress = new ProgressBar { Dock = DockStyle.Right, Width = 150 };
        private readonly Label state = new Label { Dock = DockStyle.Fill };
        private ConnectionState connectionState;

        public DTGStatusBar()
        {
            Controls.Add(state);
            Controls.Add(progress);
        }

        public ConnectionState ConnectionState
        {
            get { return connectionState; }
            set { connectionState = value; state.Text = value.ToString(); }
        }

        public int ProgressBarMaximum { get { return progress.Maximum; } set { progress.Maximum = value; } }
        public int ProgressBarMinimum { get { return progress.Minimum; } set { progress.Minimum = value; } }
        public int ProgressBarValue { get { return progress.Value; } set { progress.Value = value; } }
        public bool ChangeDirectOnDevice { get; set; }
        public bool CommunicationActive { get; set; }
        public bool CommunicationInProgress { get; set; }
        public bool CustomSequenceRegiser { get; set; }
        public DataSource DataSetSource { get; set; }
        public DeviceDiagnosisStatus DeviceDiagnosisStatus { get; set; }
        public bool DirectMode { get; set; }
        public InstanceDataSet InstanceDataSet { get; set; }
        public bool IsCommunicationSet { get; set; }
        public string[] SequenceObjects { get; set; }
        public string UserRole { get; set; }

        protected override string ObjectName { get { return "&&private&&Connect"; } }
        protected override object EditedValue { get { return null; } }
        protected override void RefreshTexts() { }

        protected override void ShowItemValue(object value)
        {
            ConnectionState = Convert.ToInt32(value) == (int)ConnectState.Connected ? ConnectionState.Online : ConnectionState.Offline;
        }
    }
}
