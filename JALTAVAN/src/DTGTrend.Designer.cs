using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DRAVEVIO.DTM500.Library;
using Syncfusion.Windows.Forms.Chart;

namespace JALTAVAN
{
    /// <summary>
    /// The designer half of the trend control: its controls, their layout and handlers, and the
    /// fields and constants the other parts share.
    /// </summary>
    public sealed partial class DTGTrend
    {
        #region Constants
        private const string COMPONENTNAME = "PelvoLix";
        private const string HELP_FILE = "HelpFile";
        private const string TRUE = "TRUE";
        private const string TIME = "Time";
        /// <summary>A stored setting that starts with it holds an invalid value and counts as empty.</summary>
        private const string INVALID_CHAR_CHECK_STRING = "?";
        private const int TEXT_WIDTH = 70;
        private const int VALUE_TIMER_INTERVAL = 10000;
        private const double TEN_PERCENTAGE = 0.1;

        // Time spans in seconds; a month is thirty days and a year twelve of them.
        private const int SECONDS_15 = 15;
        private const int MINUTE = 60;
        private const int HOUR = 60 * MINUTE;
        private const int DAY = 24 * HOUR;
        private const int WEEK = 7 * DAY;
        private const int MONTH = 30 * DAY;
        private const int YEAR = 12 * MONTH;

        /// <summary>The device time stamp: no separator between seconds and milliseconds.</summary>
        private const string DATE_FMT_YEAR = "dd/MM/yy HH:mm:ssfff";
        private const string DATE_FMT_YEAR_1 = "dd/MM/yy HH:mm:ss";
        private const string DATE_FMT_MSEC = "HH:mm:ss.fff";
        private const string DATE_FMT_SEC = "HH:mm:ss";
        private const string DATE_FMT_MONTH = "dd/MM HH:mm";
        private const string DATE_FMT_MONTH_DAY = "MMM-dd";
        private const string DATE_FMT_MON_YEAR = "MMM-yy";

        // Element and attribute names of the trend configuration.
        private const string TREND = "Trend";
        private const string CURVES = "Curves";
        private const string CURVE = "Curve";
        private const string PARAMETERS = "Parameters";
        private const string XMLHELPER_COLOR = "Color";
        private const string XMLHELPER_VISIBLE = "Visible";
        private const string XMLHELPER_FILTER = "Filter";
        private const string XMLHELPER_PARAMETER = "Parameter";
        private const string XMLHELPER_OBJECTNAMEVALUE = "ObjectNameValue";
        private const string XMLHELPER_OBJECTCAPTIONID = "ObjectCaptionId";
        private const string XMLHELPER_OBJECTNAMESTATUS = "ObjectNameStatus";
        private const string XMLHELPER_OBJECTNAMEMIN = "ObjectNameMin";
        private const string XMLHELPER_OBJECTNAMEMAX = "ObjectNameMax";
        private const string XMLHELPER_OBJECTNAMEUNIT = "ObjectNameUnit";
        private const string XMLHELPER_CYCLETIMEVALUE = "CycleTimeValue";
        private const string XMLHELPER_SHADOW = "Shadow";
        private const string XMLHELPER_PRECISION = "Precision";
        private const string XMLHELPER_TIMESTAMP = "TimeStamp";
        private const string XMLHELPER_TIMESTAMPOBJECT = "TimeStampObject";
        private const string XMLHELPER_LOGSETTINGS = "LogSettings";
        private const string XMLHELPER_LOGFILESUBNAME = "LogFileSubName";
        private const string XMLHELPER_LOGINTERVAL = "LogInterval";
        private const string XMLHELPER_FLUSHINTERVAL = "FlushInterval";

        // Toolbar item names and their embedded bitmaps.
        private const string LEFT = "Left";
        private const string RIGHT = "Right";
        private const string ZOOM_IN = "ZoomIn";
        private const string ZOOM_OUT = "ZoomOut";
        private const string PRINT = "Print";
        private const string LOAD = "Load";
        private const string HISTORY = "History";
        private const string AUTO_SCROLL = "AutoScroll";
        private const string COMPARE = "Compare";
        private const string BMP_BACK = "Back.bmp";
        private const string BMP_FRONT = "Front.bmp";
        private const string BMP_ZOOM_IN = "ZoomIn.bmp";
        private const string BMP_ZOOM_OUT = "ZoomOut.bmp";
        private const string BMP_PRINT = "Print.bmp";
        private const string BMP_LOAD = "Load.bmp";
        private const string BMP_COMPARE = "Compare.bmp";
        private const string BMP_HISTORY_ON = "HistoryOn.bmp";
        private const string BMP_HISTORY_OFF = "HistoryOff.bmp";
        private const string BMP_PAUSE = "Pause.bmp";
        private const string BMP_PLAY = "Play.bmp";

        // Resource ids of the texts and icons.
        private const string TREND_VALUES = "DTM_TREND_VALUES";
        private const string TREND_AREA = "DTM_TREND_AREA";
        private const string TREND_LOG = "DTM_TREND_LOG";
        private const string TREND_FILE_PATH = "DTM_TREND_FILE_PATH";
        private const string TREND_AUTO_SAVE = "DTM_TREND_AUTO_SAVE";
        private const string RES_SCROLL_LEFT = "DTM_TREND_SCROLL_LEFT";
        private const string RES_SCROLL_RIGHT = "DTM_TREND_SCROLL_RIGHT";
        private const string RES_ZOOM_IN = "DTM_TREND_ZOOM_IN";
        private const string RES_ZOOM_OUT = "DTM_TREND_ZOOM_OUT";
        private const string RES_PRINT = "DTM_TREND_PRINT";
        private const string RES_HISTORY = "DTM_TREND_HISTORY";
        private const string RES_ONLINE = "DTM_TREND_ONLINE";
        private const string RES_LOAD = "DTM_TREND_LOAD";
        private const string RES_COMPARE = "DTM_TREND_COMPARE";
        private const string RES_AUTO_SCROLL_START = "DTM_TREND_AUTO_SCROLL_START";
        private const string RES_AUTO_SCROLL_STOP = "DTM_TREND_AUTO_SCROLL_STOP";
        private const string RES_MINMAX = "DTM_TREND_MINMAX";
        private const string RES_MINMAX_RANGE = "DTM_TREND_MINMAX_RANGE";
        private const string RES_ACCESS = "DTM_TREND_ACCESS";
        private const string RES_ACCESS_ERROR = "DTM_TREND_ACCESS_ERROR";
        private const string RES_FILE_WRITE_ERROR = "DTM_TREND_FILE_WRITE_ERROR";
        private const string RES_DTGTREND_CONFIG = "DTM_TREND_CONFIG_MISMATCH";
        private const string RES_LOAD_TREND = "DTM_TREND_LOAD_TREND";
        private const string RES_SAVE = "DTM_TREND_SAVE";
        private const string RES_SAVE_PATH = "DTM_TREND_SAVE_PATH";
        private const string RES_LOG_FILE = "DTM_TREND_LOG_FILE";
        private const string LOADTREND = "DTM_TREND_LOAD_TREND";
        private const string CSVFILES = "DTM_TREND_CSV_FILES";
        private const string STATUS_GOOD = "DTM_STATUS_GOOD";
        private const string RES_DEVICE_OFF_SPEC = "DTM_STATUS_OFF_SPEC";
        private const string RES_DEVICE_UNDER_TEST = "DTM_STATUS_FUNCTION_CHECK";
        private const string RES_DEVICE_MAINT_REQUIRED = "DTM_STATUS_MAINTENANCE";
        private const string RES_DEVICE_FAILURE = "DTM_STATUS_FAILURE";

        // Ranges of the status codes (FetchStatusType).
        private const int EXPANDED_BAD_MAX1 = 39;
        private const int EXPANDED_UNCERTAIN_MIN1 = 64;
        private const int EXPANDED_GOOD_MAX1 = 191;
        private const int EXPANDED_GOOD_MIN2 = 192;
        private const int EXPANDED_GOOD_MAX2 = 255;
        private const int CONDENSED_FAIL_MIN1 = 36;
        private const int CONDENSED_FAIL_VAL2 = 40;
        private const int CONDENSED_MAINT_MIN1 = 24;
        private const int CONDENSED_MAINT_MAX1 = 35;
        private const int CONDENSED_MAINT_MIN2 = 104;
        private const int CONDENSED_MAINT_MAX2 = 107;
        private const int CONDENSED_OUTOFSCOPE_MIN1 = 120;
        private const int CONDENSED_FUNCHK_MAX1 = 63;
        private const int CONDENSED_FUNCHK_MIN2 = 188;
        private const int CONDENSED_FUNCHK_MAX2 = 191;
        private const int CONDENSED_GOOD_MAX1 = 143;
        private const int CONDENSED_GOOD_MIN2 = 164;
        private const int CONDENSED_GOOD_MAX2 = 167;
        private const int CONDENSED_GOOD_MIN3 = 192;
        private const int CONDENSED_GOOD_MAX3 = 255;
        #endregion

        #region Fields
        private DTGTrendView objTrendView;
        private IAppletItemManager objAppletItemManager;
        private IResource objParent;
        internal IDlg objDlg;
        private ICComDlg objComDlg;
        private XmlDocument xdocTrendConfigXml;
        private ArrayList arlFileredValues;
        private int intConfigCurveCount;
        private int intTimeBase = 1;
        private int intStatusType;
        private int intHelpContextId;
        private enmStatusType enmStatusTypeValue;
        private string strObjectNameTrend;
        private string strCaptionID;
        private string strToolTipTextID;
        private string strSavePath;
        private string strTrendLogFileName;
        private string strLogFileSubName;
        internal string strLogInstanceInfo;
        internal string strFilterObject;
        private string strStartTime;
        private DateTime dtStartTime;
        private DateTime dtEndTime;
        private DateTime dtTimeOld;
        internal bool blnShadow;
        internal short shCycleTime;
        internal bool blnWrongdateFormat;
        private bool blnAnalysisMode;
        private bool blnCustomTime;
        private bool blnRegistered;
        private bool blnInitializationInProcess;
        private bool blnConfigurationChanged;
        private bool blnRecursion;
        private bool blnCanCompare;
        private bool blnFileLoaded;
        private bool blnCompareFileLoaded;
        private bool blnDrawGrid;
        private bool blnAutoSave;
        private bool blnEnableZoom;
        private bool blnNoTrendData = true;
        private bool blnConnectStatus;
        private bool blnRegisterStatus;
        private bool blnTimerEnabled;
        private bool blnLoading;
        private bool blnblnRecursionPrint;
        private ChartToolBarItem chTBItemHistory;
        private ChartToolBarItem chTBItemAutoScroll;
        private ChartToolBarItem chTBItemCompare;
        private PrintDialog pdPrintDialog;
        private PrintPreviewDialog ppdPrintPreviewDlg;
        #endregion

        #region Component Designer generated code
        private IContainer components = null;
        private GroupBox grpTrendValues;
        private GroupBox grpTrendArea;
        private GroupBox groupBox1;
        private ChartControl chartControl1;
        private Label lblScale;
        private ComboBox cmbXAxisFormat;
        private CheckBox chkVisibleCurve1;
        private CheckBox chkVisibleCurve2;
        private CheckBox chkVisibleCurve3;
        private CheckBox chkVisibleCurve4;
        private CheckBox chkVisibleCurve5;
        private PictureBox picCurve1Color;
        private PictureBox picCurve2Color;
        private PictureBox picCurve3Color;
        private PictureBox picCurve4Color;
        private PictureBox picCurve5Color;
        private ComboBox cmbCurve1;
        private ComboBox cmbCurve2;
        private ComboBox cmbCurve3;
        private ComboBox cmbCurve4;
        private ComboBox cmbCurve5;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private DTGLabelTextUnit dtgtxtValue1;
        private DTGLabelTextUnit dtgtxtValue2;
        private DTGLabelTextUnit dtgtxtValue3;
        private DTGLabelTextUnit dtgtxtValue4;
        private DTGLabelTextUnit dtgtxtValue5;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private DTGIntermediateTextBox dtgtxtMinRange1;
        private DTGIntermediateTextBox dtgtxtMinRange2;
        private DTGIntermediateTextBox dtgtxtMinRange3;
        private DTGIntermediateTextBox dtgtxtMinRange4;
        private DTGIntermediateTextBox dtgtxtMinRange5;
        private DTGIntermediateTextBox dtgtxtMaxRange1;
        private DTGIntermediateTextBox dtgtxtMaxRange2;
        private DTGIntermediateTextBox dtgtxtMaxRange3;
        private DTGIntermediateTextBox dtgtxtMaxRange4;
        private DTGIntermediateTextBox dtgtxtMaxRange5;
        private Label lblFilePath;
        private Label lblPath;
        private Button btnPath;
        private CheckBox chkAutoSave;
        private ImageList imlIcons;
        private ToolTip ttpTrend;
        private ToolTip toolTip1;
        private Timer tmrUpdate;
        private Timer tmrValues;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                tmrUpdate.Stop();
                tmrValues.Stop();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support. One row of controls per curve: visibility, colour,
        /// parameter, status, value with unit, minimum and maximum.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.grpTrendValues = new GroupBox();
            this.grpTrendArea = new GroupBox();
            this.groupBox1 = new GroupBox();
            this.chartControl1 = new ChartControl();
            this.lblScale = new Label();
            this.cmbXAxisFormat = new ComboBox();
            this.lblFilePath = new Label();
            this.lblPath = new Label();
            this.btnPath = new Button();
            this.chkAutoSave = new CheckBox();
            this.imlIcons = new ImageList(this.components);
            this.ttpTrend = new ToolTip(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.tmrUpdate = new Timer(this.components);
            this.tmrValues = new Timer(this.components);
            CheckBox[] visible = { this.chkVisibleCurve1 = new CheckBox(), this.chkVisibleCurve2 = new CheckBox(), this.chkVisibleCurve3 = new CheckBox(), this.chkVisibleCurve4 = new CheckBox(), this.chkVisibleCurve5 = new CheckBox() };
            PictureBox[] colors = { this.picCurve1Color = new PictureBox(), this.picCurve2Color = new PictureBox(), this.picCurve3Color = new PictureBox(), this.picCurve4Color = new PictureBox(), this.picCurve5Color = new PictureBox() };
            ComboBox[] curves = { this.cmbCurve1 = new ComboBox(), this.cmbCurve2 = new ComboBox(), this.cmbCurve3 = new ComboBox(), this.cmbCurve4 = new ComboBox(), this.cmbCurve5 = new ComboBox() };
            PictureBox[] states = { this.pictureBox1 = new PictureBox(), this.pictureBox2 = new PictureBox(), this.pictureBox3 = new PictureBox(), this.pictureBox4 = new PictureBox(), this.pictureBox5 = new PictureBox() };
            DTGLabelTextUnit[] values = { this.dtgtxtValue1 = new DTGLabelTextUnit(), this.dtgtxtValue2 = new DTGLabelTextUnit(), this.dtgtxtValue3 = new DTGLabelTextUnit(), this.dtgtxtValue4 = new DTGLabelTextUnit(), this.dtgtxtValue5 = new DTGLabelTextUnit() };
            Label[] minLabels = { this.label1 = new Label(), this.label2 = new Label(), this.label3 = new Label(), this.label4 = new Label(), this.label5 = new Label() };
            Label[] maxLabels = { this.label6 = new Label(), this.label7 = new Label(), this.label8 = new Label(), this.label9 = new Label(), this.label10 = new Label() };
            DTGIntermediateTextBox[] mins = { this.dtgtxtMinRange1 = new DTGIntermediateTextBox(), this.dtgtxtMinRange2 = new DTGIntermediateTextBox(), this.dtgtxtMinRange3 = new DTGIntermediateTextBox(), this.dtgtxtMinRange4 = new DTGIntermediateTextBox(), this.dtgtxtMinRange5 = new DTGIntermediateTextBox() };
            DTGIntermediateTextBox[] maxs = { this.dtgtxtMaxRange1 = new DTGIntermediateTextBox(), this.dtgtxtMaxRange2 = new DTGIntermediateTextBox(), this.dtgtxtMaxRange3 = new DTGIntermediateTextBox(), this.dtgtxtMaxRange4 = new DTGIntermediateTextBox(), this.dtgtxtMaxRange5 = new DTGIntermediateTextBox() };
            this.grpTrendValues.SuspendLayout();
            this.grpTrendArea.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTrendValues: the scale and one row per curve, at the rows CreateTextBox uses
            // 
            int[] rows = { 57, 85, 111, 139, 166 };
            for (int i = 0; i < 5; i++)
            {
                string n = (i + 1).ToString();
                visible[i].Name = "chkVisibleCurve" + n;
                visible[i].SetBounds(8, rows[i] + 2, 16, 16);
                colors[i].Name = "picCurve" + n + "Color";
                colors[i].SetBounds(28, rows[i] + 2, 16, 16);
                curves[i].Name = "cmbCurve" + n;
                curves[i].DropDownStyle = ComboBoxStyle.DropDownList;
                curves[i].SetBounds(50, rows[i], 180, 21);
                curves[i].Enabled = i == 0;
                states[i].Name = "pictureBox" + n;
                states[i].SetBounds(236, rows[i] + 2, 16, 16);
                states[i].SizeMode = PictureBoxSizeMode.StretchImage;
                values[i].Name = "dtgtxtValue" + n;
                values[i].SetBounds(258, rows[i], 160, 20);
                values[i].VisibleLabel = false;
                values[i].LeftText = 0;
                values[i].LeftUnit = TEXT_WIDTH + 4;
                values[i].WidthUnit = 60;
                values[i].ReadOnly = true;
                values[i].TextAlign = HorizontalAlignment.Right;
                values[i].CycleTimeText = -1;
                minLabels[i].Name = "label" + n;
                minLabels[i].Text = "Min";
                minLabels[i].SetBounds(422, rows[i] + 3, 30, 16);
                mins[i].Name = "dtgtxtMinRange" + n;
                mins[i].SetBounds(452, rows[i], 60, 20);
                maxLabels[i].Name = "label" + (i + 6).ToString();
                maxLabels[i].Text = "Max";
                maxLabels[i].SetBounds(518, rows[i] + 3, 30, 16);
                maxs[i].Name = "dtgtxtMaxRange" + n;
                maxs[i].SetBounds(548, rows[i], 60, 20);
                this.grpTrendValues.Controls.AddRange(new Control[] { visible[i], colors[i], curves[i], states[i], values[i], minLabels[i], mins[i], maxLabels[i], maxs[i] });
            }
            this.lblScale.Name = "lblScale";
            this.lblScale.SetBounds(8, 25, 60, 16);
            this.lblScale.Visible = false;
            this.cmbXAxisFormat.Name = "cmbXAxisFormat";
            this.cmbXAxisFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbXAxisFormat.SetBounds(70, 22, 160, 21);
            this.cmbXAxisFormat.Visible = false;
            this.cmbXAxisFormat.SelectedIndexChanged += new EventHandler(this.cmbXAxisFormat_SelectedIndexChanged);
            this.grpTrendValues.Controls.Add(this.lblScale);
            this.grpTrendValues.Controls.Add(this.cmbXAxisFormat);
            this.grpTrendValues.Dock = DockStyle.Top;
            this.grpTrendValues.Name = "grpTrendValues";
            this.grpTrendValues.Size = new Size(645, 196);
            this.grpTrendValues.Text = "Trend values";
            this.grpTrendValues.MouseHover += new EventHandler(this.fraLegend_MouseHover);
            this.chkVisibleCurve1.Click += new EventHandler(this.chkVisibleCurve1_Click);
            this.chkVisibleCurve2.Click += new EventHandler(this.chkVisibleCurve2_Click);
            this.chkVisibleCurve3.Click += new EventHandler(this.chkVisibleCurve3_Click);
            this.chkVisibleCurve4.Click += new EventHandler(this.chkVisibleCurve4_Click);
            this.chkVisibleCurve5.Click += new EventHandler(this.chkVisibleCurve5_Click);
            this.cmbCurve1.SelectedIndexChanged += new EventHandler(this.cmbCurve1_SelectedIndexChanged);
            this.cmbCurve2.SelectedIndexChanged += new EventHandler(this.cmbCurve2_SelectedIndexChanged);
            this.cmbCurve3.SelectedIndexChanged += new EventHandler(this.cmbCurve3_SelectedIndexChanged);
            this.cmbCurve4.SelectedIndexChanged += new EventHandler(this.cmbCurve4_SelectedIndexChanged);
            this.cmbCurve5.SelectedIndexChanged += new EventHandler(this.cmbCurve5_SelectedIndexChanged);
            this.cmbCurve1.EnabledChanged += new EventHandler(this.cmbCurve1_EnabledChanged);
            this.cmbCurve2.EnabledChanged += new EventHandler(this.cmbCurve2_EnabledChanged);
            this.cmbCurve3.EnabledChanged += new EventHandler(this.cmbCurve3_EnabledChanged);
            this.cmbCurve4.EnabledChanged += new EventHandler(this.cmbCurve4_EnabledChanged);
            this.cmbCurve5.EnabledChanged += new EventHandler(this.cmbCurve5_EnabledChanged);
            this.cmbCurve1.MouseHover += new EventHandler(this.cmbCurve1_MouseHover);
            this.cmbCurve2.MouseHover += new EventHandler(this.cmbCurve2_MouseHover);
            this.cmbCurve3.MouseHover += new EventHandler(this.cmbCurve3_MouseHover);
            this.cmbCurve4.MouseHover += new EventHandler(this.cmbCurve4_MouseHover);
            this.cmbCurve5.MouseHover += new EventHandler(this.cmbCurve5_MouseHover);
            this.pictureBox1.MouseEnter += new EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox2.MouseEnter += new EventHandler(this.pictureBox2_MouseEnter);
            this.pictureBox3.MouseEnter += new EventHandler(this.pictureBox3_MouseEnter);
            this.pictureBox4.MouseEnter += new EventHandler(this.pictureBox4_MouseEnter);
            this.pictureBox5.MouseEnter += new EventHandler(this.pictureBox5_MouseEnter);
            this.dtgtxtMinRange1.Leave += new EventHandler(this.dtgtxtMinRange1_Leave);
            this.dtgtxtMinRange2.Leave += new EventHandler(this.dtgtxtMinRange2_Leave);
            this.dtgtxtMinRange3.Leave += new EventHandler(this.dtgtxtMinRange3_Leave);
            this.dtgtxtMinRange4.Leave += new EventHandler(this.dtgtxtMinRange4_Leave);
            this.dtgtxtMinRange5.Leave += new EventHandler(this.dtgtxtMinRange5_Leave);
            this.dtgtxtMaxRange1.Leave += new EventHandler(this.dtgtxtMaxRange1_Leave);
            this.dtgtxtMaxRange2.Leave += new EventHandler(this.dtgtxtMaxRange2_Leave);
            this.dtgtxtMaxRange3.Leave += new EventHandler(this.dtgtxtMaxRange3_Leave);
            this.dtgtxtMaxRange4.Leave += new EventHandler(this.dtgtxtMaxRange4_Leave);
            this.dtgtxtMaxRange5.Leave += new EventHandler(this.dtgtxtMaxRange5_Leave);
            // 
            // grpTrendArea: the chart
            // 
            this.chartControl1.Dock = DockStyle.Fill;
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.MouseHover += new EventHandler(this.FrameSV4Plotter_MouseHover);
            this.grpTrendArea.Controls.Add(this.chartControl1);
            this.grpTrendArea.Dock = DockStyle.Fill;
            this.grpTrendArea.Name = "grpTrendArea";
            this.grpTrendArea.Text = "Trend";
            this.grpTrendArea.MouseHover += new EventHandler(this.FrameHistograph_MouseHover);
            // 
            // groupBox1: the log file path and auto save
            // 
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.SetBounds(8, 22, 70, 16);
            this.lblFilePath.Text = "File path";
            this.lblPath.Name = "lblPath";
            this.lblPath.BorderStyle = BorderStyle.Fixed3D;
            this.lblPath.SetBounds(80, 20, 380, 20);
            this.btnPath.Name = "btnPath";
            this.btnPath.SetBounds(466, 18, 30, 23);
            this.btnPath.Text = "...";
            this.btnPath.Click += new EventHandler(this.btnPath_Click);
            this.btnPath.MouseHover += new EventHandler(this.btnPath_MouseHover);
            this.chkAutoSave.Name = "chkAutoSave";
            this.chkAutoSave.SetBounds(506, 20, 120, 20);
            this.chkAutoSave.Text = "Auto save";
            this.chkAutoSave.CheckedChanged += new EventHandler(this.chAutoSave_CheckedChanged);
            this.groupBox1.Controls.AddRange(new Control[] { this.lblFilePath, this.lblPath, this.btnPath, this.chkAutoSave });
            this.groupBox1.Dock = DockStyle.Bottom;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(645, 50);
            this.groupBox1.Text = "Log";
            this.groupBox1.MouseHover += new EventHandler(this.fraBottom_MouseHover);
            // 
            // timers, icons, tool tips
            // 
            this.tmrUpdate.Interval = 1000;
            this.tmrUpdate.Tick += new EventHandler(this.tmrUpdate_Tick);
            this.tmrValues.Tick += new EventHandler(this.TimerValues_Tick);
            this.imlIcons.ColorDepth = ColorDepth.Depth32Bit;
            this.imlIcons.ImageSize = new Size(16, 16);
            // 
            // DTGTrend
            // 
            this.Controls.Add(this.grpTrendArea);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpTrendValues);
            this.Name = "PelvoLix";
            this.Size = new Size(645, 430);
            this.EnabledChanged += new EventHandler(this.DTGTrend_EnabledChanged);
            this.MouseHover += new EventHandler(this.fraTop_MouseHover);
            this.lblScale.MouseHover += new EventHandler(this.fraCycletime_MouseHover);
            this.grpTrendValues.ResumeLayout(false);
            this.grpTrendArea.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }

    /// <summary>
    /// The settings of one curve parameter from the trend configuration.
    /// </summary>
    internal sealed class TrendCurveProp
    {
        internal string ObjectNameValue;
        internal string ObjectCaptionId;
        internal string ObjectNameStatus;
        internal string ObjectNameMin;
        internal string ObjectNameMax;
        internal string ObjectNameUnit;
        internal string CycleTimeValue;
        internal bool Shadow;
        internal int Precision;
    }

    /// <summary>
    /// The custom time spans in the order of the X axis format combo box: one second in 100 ms
    /// steps, 15 seconds, a minute, an hour, a day, a month and a year.
    /// </summary>
    internal enum CustomTimeIndex
    {
        Millisecond = 0,
        Seconds_15 = 1,
        Second = 2,
        Minute = 3,
        Hour = 4,
        Day = 5,
        Month = 6
    }
}
