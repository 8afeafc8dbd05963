/*
 * Implements a trend-chart user control that shows up to five curves in a Syncfusion chart, each
 * fed by a value text box, plus min/max range boxes and a log/auto-save area. Register creates a
 * DTGTrendView that receives a back reference to this control and is registered with the applet
 * item manager; UnRegister releases it along with the curve objects chosen in the five combo
 * boxes. History toggles between live trending and an analysis mode in which the update timer
 * stops, the value boxes are unregistered and existing series are hidden. The RefreshCombo methods
 * rebind one curve slot when its combo selection changes, using the shared objCurveProp array
 * indexed by the selected combo item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;
//Using Syncfusion Dlls
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;
using System.Resources;
using DRAVEVIO.DTM500;
using DRAVEVIO.DTM500.Library;

namespace JALTAVAN
{
	public sealed partial class DTGTrend : System.Windows.Forms.UserControl, IRegUnregister, IContextHelp
	{
		/// <summary>
		/// Five X and five Y grid divisions; the Y value is the divisor in the RefreshCombo range
		/// interval, so a 0..100 range gives a step of 20.
		/// </summary>
		private int intXAxisIntervals = 5;
		private int intYAxisIntervals = 5;
		/// <summary>
		/// The zoom values below are built with int arithmetic and then widened; the largest,
		/// 60*60*24*30*12 = 31,104,000, still fits in an int.
		/// </summary>
		private double dblTimeScope = 3600;
		private double dblZoomMilliSecond = 1000;
		private double dblZoomSecond = 60;
		private double dblZoomSeconds_15 = 15;
		private double dblZoomMinute = 60 * 60;
		private double dblZoomHour = 60 * 60 * 24;
		private double dblZoomDay = 60 * 60 * 24 * 30;
		private double dblZoomMonth = 60 * 60 * 24 * 30 * 12;

		private bool blnAutoScroll = true;

		/// <summary>
		/// Per-slot text for the five curves: current value, unit, and the min/max strings that the
		/// analysis-mode RefreshCombo methods parse into Y-axis ranges.
		/// </summary>
		private string[] arr_m_Value = new string[5];
		private string[] arr_m_Unit = new string[5];
		private string[] arr_m_DevMinValue = new string[5];
		private string[] arr_m_DevMaxValue = new string[5];
		private string[] arr_m_DevStatusValue = new string[20];

		/// <summary>
		/// Five curve slots, matching the five combo boxes, value text boxes and colour arrays
		/// declared here.
		/// </summary>
		internal int intCurveCount = 5;
		private Color[] arrclrCurveColor = new Color[5];
		/// <summary>
		/// History and compare curves use fixed palettes filled in the constructor, unlike
		/// arrclrCurveColor, which the constructor leaves unset.
		/// </summary>
		private Color[] arrclrHistoryCurveColor = new Color[5];
		private Color[] arrclrCompareCurveColor = new Color[5];
		private Color clrBackColor = Color.Gray;
		private Color clrAreaColor = Color.Gray;
		private Color clrGridColor = Color.Black;
		private int intLogInterval = 10;
		private bool blnIsFirstRecord = true;

		/// <summary>
		/// LCID 1033 fixes the culture used for every number parse and format in this control,
		/// whatever the user's locale is.
		/// </summary>
		internal CultureInfo objCurrentCultureInfo = new CultureInfo(1033);
		/// <summary>
		/// Indexed by a curve combo's SelectedIndex, so its entries must stay in the same order as
		/// the combo items.
		/// </summary>
		internal TrendCurveProp[] objCurveProp = new TrendCurveProp[1];
		internal string strPath = "";
		private string strTrendConfigFileName = "";
		private string strLogFileName = "";
		private int intImageIndex1 = -1;
		private int intImageIndex2 = -1;
		private int intImageIndex3 = -1;
		private int intImageIndex4 = -1;
		private int intImageIndex5 = -1;
		/// <summary>
		/// Per-slot memory of the last combo selection, one entry per curve slot.
		/// </summary>
		private int[] arrPrevComboIndex = new int[5];
		private ChartAxisLayout caxlayout1 = new ChartAxisLayout();
		private ChartAxisLayout caxlayout2 = new ChartAxisLayout();
		private string[] m_CustomTimeValues = new string[5];
		internal string strObjectTime = string.Empty;
		internal string strTimeValue = string.Empty;
		/// <summary>
		/// History sets blnFirstCall back to true on each return to live mode.
		/// </summary>
		private bool blnFirstLoad = true;
		private bool blnAutoScrollActive = true;
		private bool blnFirstCall = true;

		private DialogResult drResult = DialogResult.OK;

		private string[] arrstrCurveNames = new string[5];
		private string[] arrstrCompareCurves = new string[5];

		private DateTime dtHistoryStartTime = System.DateTime.Now;

		/// <summary>
		/// The order matters: InitializeComponent must create the designer controls before the
		/// timer, chart and text boxes below are touched.
		/// </summary>
		public DTGTrend()
		{
			//
			// Required for designer support
			//
			InitializeComponent();
			// tmrValues is configured but not started here.
			tmrValues.Interval = VALUE_TIMER_INTERVAL;

			// The chart is built before anything else reads chartControl1, such as the toolbar
			// AutoSize setting further down.
			InitChart();
			this.dtTimeOld = System.DateTime.Now;

			// The dialog helper is obtained through its static GetInstance accessor, while a new
			// ComDlg is created for each control.
			this.objDlg = Dlg.GetInstance;
			this.objComDlg = new ComDlg();

			// Walking the array's own bounds (0 to 4) replaces the default nulls with empty
			// strings, so value and unit text can be used without null checks.
			for (int intTrendVal = this.arr_m_Value.GetLowerBound(0);
				intTrendVal <= this.arr_m_Value.GetUpperBound(0);
				intTrendVal++)
			{
				this.arr_m_Value[intTrendVal] = string.Empty;
				this.arr_m_Unit[intTrendVal] = string.Empty;
			}
			this.SetWidth();
			this.arrclrHistoryCurveColor[0] = Color.FromName("Blue");
			this.arrclrHistoryCurveColor[1] = Color.FromName("Yellow");
			this.arrclrHistoryCurveColor[2] = Color.FromName("Red");
			this.arrclrHistoryCurveColor[3] = Color.FromName("Green");
			this.arrclrHistoryCurveColor[4] = Color.FromName("SlateGray");
			this.arrclrCompareCurveColor[0] = Color.Black;
			this.arrclrCompareCurveColor[1] = Color.Brown;
			this.arrclrCompareCurveColor[2] = Color.DarkOrange;
			this.arrclrCompareCurveColor[3] = Color.DeepPink;
			this.arrclrCompareCurveColor[4] = Color.Navy;
			this.chartControl1.ToolBar.AutoSize = false;
			// Each of the five value boxes has its space constraint switched on.
			this.dtgtxtValue1.UseSpaceConstraint(true);
			this.dtgtxtValue2.UseSpaceConstraint(true);
			this.dtgtxtValue3.UseSpaceConstraint(true);
			this.dtgtxtValue4.UseSpaceConstraint(true);
			this.dtgtxtValue5.UseSpaceConstraint(true);
		}

		/// <summary>
		/// For each caption, the designer text is kept when the resource lookup returns null or
		/// empty, for example when no parent is attached yet.
		/// </summary>
		private void LoadStrings()
		{
			string strText;
			strText = TextFromResource(TREND_VALUES);
			if (!string.IsNullOrEmpty(strText))
			{
				this.grpTrendValues.Text = strText;
			}

			strText = TextFromResource(TREND_AREA);
			if (!string.IsNullOrEmpty(strText))
			{
				this.grpTrendArea.Text = strText;
			}

			strText = TextFromResource(TREND_LOG);
			if (!string.IsNullOrEmpty(strText))
			{
				this.groupBox1.Text = strText;
			}

			strText = TextFromResource(TREND_FILE_PATH);
			if (!string.IsNullOrEmpty(strText))
			{
				this.lblFilePath.Text = strText;
			}

			strText = TextFromResource(TREND_AUTO_SAVE);
			if (!string.IsNullOrEmpty(strText))
			{
				this.chkAutoSave.Text = strText;
			}
		}//LoadStrings

		/// <summary>
		/// Returns an empty string when the id is null or empty or when objParent is null;
		/// otherwise it returns whatever the parent resolves for the id.
		/// </summary>
		internal string TextFromResource(string ResourceId)
		{
			string TextFromResource = string.Empty;
			if (!string.IsNullOrEmpty(ResourceId))
			{
				if (objParent != null)
				{
					TextFromResource = objParent.GetTextFromResource(ResourceId);
				}
			}
			return TextFromResource;
		}//TextFromResource



		#region IRegUnregister Members
		/// <summary>
		/// If a view already exists, it is torn down first, so that the old view's registrations
		/// are released before a new view replaces it.
		/// </summary>
		private GeneralCodes Register()
		{
			try
			{
				GeneralCodes generalCodes = GeneralCodes.E_FAIL;
				if (objTrendView != null)
				{
					this.UnRegister();
				}
				objTrendView = new DTGTrendView();
				// The view receives a reference to this control before RegisterControlItem runs.
				objTrendView.SetControlRef = this;
				generalCodes = objTrendView.RegisterControlItem(this.objAppletItemManager);
				// On failure, RegisterStatus is cleared and the view's code is returned at once,
				// so cmbXAxisFormat is left as it was.
				if (generalCodes != GeneralCodes.OK)
				{
					RegisterStatus = false;
					return generalCodes;
				}
				else
				{
					RegisterStatus = true;
				}

				// Disabled only after a successful registration.
				cmbXAxisFormat.Enabled = false;

				return generalCodes;
			}
			catch (NullReferenceException ex)
			{
				objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
				throw;
			}

		}//Register

		/// <summary>
		/// Both status flags are cleared first, even when there is no view to release.
		/// </summary>
		private GeneralCodes UnRegister()
		{
			GeneralCodes generalCodes = GeneralCodes.E_FAIL;
			ConnectStatus = false;
			RegisterStatus = false;
			// UnRegister all trend value objects registered, if any objects are registered
			if (objTrendView != null)
			{
				// Each slot's curve is released by its combo's current SelectedIndex, so this must
				// run before any combo selection is changed.
				objTrendView.UnregisterTrendObject(cmbCurve1.SelectedIndex);
				objTrendView.UnregisterTrendObject(cmbCurve2.SelectedIndex);
				objTrendView.UnregisterTrendObject(cmbCurve3.SelectedIndex);
				objTrendView.UnregisterTrendObject(cmbCurve4.SelectedIndex);
				objTrendView.UnregisterTrendObject(cmbCurve5.SelectedIndex);
				objTrendView.UnregisterCustimeTimeObject();
				objTrendView.UnRegisterControlItem();
			}
			if (objTrendView != null)
			{
				objTrendView = null;
			}
			// Returns the value it was initialised with, since no branch reassigns generalCodes.
			return generalCodes;
		}
		#endregion IRegUnregister Members

		/// <summary>
		/// The compare file is loaded at most once, and only when the chart has at least one
		/// series; after a successful load, blnCanCompare is cleared.
		/// </summary>
		private void Compare()
		{
			if (this.chartControl1.Series.Count > 0 && !blnCompareFileLoaded)
			{
				blnCompareFileLoaded = this.LoadDataFile();
			}
			if (blnCompareFileLoaded)
			{
				blnCanCompare = false;
			}
			this.chartControl1.Refresh();
		}//Compare


		/// <summary>
		/// Each call flips blnAnalysisMode, and the branch taken depends on the new value: true
		/// enters analysis mode, false returns to live trending. CancelZoom runs in both
		/// directions.
		/// </summary>
		private void History()
		{
			blnAnalysisMode = !blnAnalysisMode;
			CancelZoom();
			if (blnAnalysisMode)
			{
				// tmrUpdate is stopped so that live updates do not add points while in analysis
				// mode.
				this.tmrUpdate.Stop();
				cmbXAxisFormat.Enabled = false;
				// With custom time active, the value controls stay registered.
				if (!this.blnCustomTime)
				{
					this.UnRegisterTrendValueControls();
				}
				// Toolbar positions 5 and 6 are the history and load/pause buttons; only their
				// images and tooltips change, depending on the mode.
				Syncfusion.Windows.Forms.Chart.ChartToolBarItem HistoryItem = this.chartControl1.ToolBar.Items[5] as Syncfusion.Windows.Forms.Chart.ChartToolBarItem;
				HistoryItem.Image = new Bitmap(this.GetType(), BMP_HISTORY_OFF);
				SetToolTip(ref HistoryItem);

				Syncfusion.Windows.Forms.Chart.ChartToolBarItem LoadItem = this.chartControl1.ToolBar.Items[6] as Syncfusion.Windows.Forms.Chart.ChartToolBarItem;
				LoadItem.Image = new Bitmap(this.GetType(), BMP_LOAD);
				SetToolTip(ref LoadItem);
				this.ShowOnlyTrendArea();

				// The series are hidden rather than removed.
				foreach (Syncfusion.Windows.Forms.Chart.ChartSeries serSeries in this.chartControl1.Series)
				{
					serSeries.Visible = false;
				}
			}
			else
			{
				this.ShowTrendValues();
				// ResetCurves runs before new series are created below.
				ResetCurves();
				this.SetDateTimeFormat();
				cmbXAxisFormat.Enabled = true;
				blnAutoScroll = true;
				blnFirstCall = true;
				this.RemoveCompareButton();

				Syncfusion.Windows.Forms.Chart.ChartToolBarItem HistoryItem = this.chartControl1.ToolBar.Items[5] as Syncfusion.Windows.Forms.Chart.ChartToolBarItem;
				HistoryItem.Image = new Bitmap(this.GetType(), BMP_HISTORY_ON);
				SetToolTip(ref HistoryItem);

				// Item 6 goes back to the pause icon, and blnAutoScrollActive is set to match it.
				Syncfusion.Windows.Forms.Chart.ChartToolBarItem PauseItem = this.chartControl1.ToolBar.Items[6] as Syncfusion.Windows.Forms.Chart.ChartToolBarItem;
				PauseItem.Image = new Bitmap(this.GetType(), BMP_PAUSE);
				blnAutoScrollActive = true;
				SetToolTip(ref PauseItem);
				if (!this.blnCustomTime)
				{
					// Off the UI thread, the min/max unregistration is posted with BeginInvoke, so
					// it runs later and may finish after the rest of this method.
					if (this.InvokeRequired)
					{
						this.BeginInvoke(new MethodInvoker(this.UnRegisterTrendMinMaxControls));
					}
					else
					{
						this.UnRegisterTrendMinMaxControls();
					}
				}

				// Shows the value box and picture box for slots 1 through intConfigCurveCount; for
				// a count outside 1 to 5, no case matches and nothing is made visible here.
				switch (this.intConfigCurveCount)
				{
					case 1:
						this.dtgtxtValue1.Visible = true;
						this.pictureBox1.Visible = true;
						break;
					case 2:
						this.dtgtxtValue1.Visible = true;
						this.dtgtxtValue2.Visible = true;
						this.pictureBox1.Visible = true;
						this.pictureBox2.Visible = true;
						break;
					case 3:
						this.dtgtxtValue1.Visible = true;
						this.dtgtxtValue2.Visible = true;
						this.dtgtxtValue3.Visible = true;
						this.pictureBox1.Visible = true;
						this.pictureBox2.Visible = true;
						this.pictureBox3.Visible = true;
						break;
					case 4:
						this.dtgtxtValue1.Visible = true;
						this.dtgtxtValue2.Visible = true;
						this.dtgtxtValue3.Visible = true;
						this.dtgtxtValue4.Visible = true;
						this.pictureBox1.Visible = true;
						this.pictureBox2.Visible = true;
						this.pictureBox3.Visible = true;
						this.pictureBox4.Visible = true;
						break;
					case 5:
						this.dtgtxtValue1.Visible = true;
						this.dtgtxtValue2.Visible = true;
						this.dtgtxtValue3.Visible = true;
						this.dtgtxtValue4.Visible = true;
						this.dtgtxtValue5.Visible = true;
						this.pictureBox1.Visible = true;
						this.pictureBox2.Visible = true;
						this.pictureBox3.Visible = true;
						this.pictureBox4.Visible = true;
						this.pictureBox5.Visible = true;
						break;
				}

				// One line series is added per configured curve, coloured from arrclrCurveColor by
				// slot; with a count of 3, series "test 0" to "test 2" are appended.
				for (int intCurveCount = 0; intCurveCount < this.intConfigCurveCount; intCurveCount++)
				{
					ChartSeries csCurve = new ChartSeries("test " + intCurveCount.ToString(objCurrentCultureInfo));
					csCurve.Type = ChartSeriesType.Line;
					csCurve.Style.Interior = new BrushInfo(PatternStyle.Solid, arrclrCurveColor[intCurveCount], arrclrCurveColor[intCurveCount]);
					this.chartControl1.Series.Add(csCurve);
				}
				foreach (Syncfusion.Windows.Forms.Chart.ChartSeries serSeries1 in this.chartControl1.Series)
				{
					serSeries1.Visible = true;
				}

				// The trend controls are registered only on the UI thread; the flag passed in is
				// the inverse of blnCustomTime.
				if (!this.InvokeRequired)
				{
					this.RegisterTrendControls(!blnCustomTime);
				}

				// The update timer restarts only when blnTimerEnabled is set.
				if (this.blnTimerEnabled)
				{
					this.tmrUpdate.Start();
				}
				this.chartControl1.Refresh();

				// redraw chart and set the axis ranges
				chartControl1.Redraw(true);
			}
		}//History

		/// <summary>
		/// Rebinds curve slot 5 to the object chosen in cmbCurve5; with no selection (-1), nothing
		/// happens.
		/// </summary>
		private void RefreshCombo5()
		{
			int index = this.cmbCurve5.SelectedIndex;
			if (index == -1)
			{
				return;
			}
			try
			{
				double minRange;
				double maxRange;
				double dblNumber;
				IRegUnregister objRegUnReg;
				// In live mode, the old value box is unregistered and disposed, and a fresh one is
				// created for slot 5. Its properties are all set before Register, so the new
				// registration uses the selected curve's settings.
				if (!blnAnalysisMode)
				{
					objRegUnReg = this.dtgtxtValue5;
					objRegUnReg.UnRegister();
					this.dtgtxtValue5.Dispose();
					this.CreateTextBox(ref this.dtgtxtValue5, 5);
					objRegUnReg = this.dtgtxtValue5;
					this.dtgtxtValue5.ObjectNameText = this.objCurveProp[index].ObjectNameValue;
					this.dtgtxtValue5.CycleTimeText = Convert.ToInt16(this.objCurveProp[index].CycleTimeValue, this.objCurrentCultureInfo);
					this.dtgtxtValue5.CycleTimeUnit = Convert.ToInt16(this.objCurveProp[index].CycleTimeValue, this.objCurrentCultureInfo);
					this.dtgtxtValue5.ObjectNameUnit = TextFromResource(this.objCurveProp[index].ObjectNameUnit);
					this.dtgtxtValue5.SetPrecision = this.objCurveProp[index].Precision;
					objRegUnReg.Register(this.objAppletItemManager, this.objParent);
				}
				else
				{
					// If parsing fails, TryParse leaves 0 in the out variable, so a missing min or
					// max string becomes 0 before CheckNAN runs.
					double.TryParse(this.arr_m_DevMinValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out minRange);
					CheckNAN(ref minRange);
					double.TryParse(this.arr_m_DevMaxValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out maxRange);
					CheckNAN(ref maxRange);

					// A numeric ObjectNameMin is treated as a literal bound, and the box shows
					// minRange; otherwise the text is an object name, so the box is rebound to it
					// through UnRegister and Register.
					if (double.TryParse(this.objCurveProp[index].ObjectNameMin, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblNumber))
					{
						this.dtgtxtMinRange5.Text = minRange.ToString(objCurrentCultureInfo);
					}
					else
					{
						this.dtgtxtMinRange5.ObjectNameText = this.objCurveProp[index].ObjectNameMin;
						objRegUnReg = this.dtgtxtMinRange5;
						objRegUnReg.UnRegister();
						this.dtgtxtMinRange5.SetPrecision = this.objCurveProp[index].Precision;
						objRegUnReg.Register(this.objAppletItemManager, this.objParent);
					}
					// The same decision is made for the upper bound, using ObjectNameMax.
					if (double.TryParse(this.objCurveProp[index].ObjectNameMax, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblNumber))
					{
						this.dtgtxtMaxRange5.Text = maxRange.ToString(objCurrentCultureInfo);
					}
					else
					{
						this.dtgtxtMaxRange5.ObjectNameText = this.objCurveProp[index].ObjectNameMax;
						objRegUnReg = this.dtgtxtMaxRange5;
						objRegUnReg.UnRegister();
						this.dtgtxtMaxRange5.SetPrecision = this.objCurveProp[index].Precision;
						objRegUnReg.Register(this.objAppletItemManager, this.objParent);
					}
					// Slot 5 is chart series index 4. Points are cleared first, so no old samples
					// are drawn against the new range; for min 0 and max 50, the interval is 50/5
					// = 10.
					this.chartControl1.Series[4].Points.Clear();
					this.chartControl1.Series[4].YAxis.Range.Min = minRange;
					this.chartControl1.Series[4].YAxis.Range.Max = maxRange;
					this.chartControl1.Series[4].YAxis.Range.Interval = (maxRange - minRange) / this.intYAxisIntervals;
					this.chartControl1.Series[4].YAxis.Title = arr_m_Unit[index];
					// The series colour is taken from the slot's colour picture box.
					this.chartControl1.Series[4].Style.Interior = new BrushInfo(PatternStyle.Solid, this.picCurve5Color.BackColor, this.picCurve5Color.BackColor);
				}
			}
			catch (InvalidCastException iex)
			{
				objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, iex.Message + iex.StackTrace);
			}
			catch (ArgumentException argex)
			{
				objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, argex.Message + argex.StackTrace);
			}
		}//RefereshCombo5

		/// <summary>
		/// Rebinds curve slot 4 to cmbCurve4's selection, in the same way as RefreshCombo5; with no
		/// selection (-1), nothing happens.
		/// </summary>
		private void RefreshCombo4()
		{
			int index = this.cmbCurve4.SelectedIndex;
			if (index == -1)
			{
				return;
			}
			try
			{
				double minRange;
				double maxRange;
				double dblNumber;
				IRegUnregister objRegUnReg;
				// The value box is recreated as slot 4, and all its properties are set before it
				// registers.
				if (!blnAnalysisMode)
				{
					objRegUnReg = this.dtgtxtValue4;
					objRegUnReg.UnRegister();
					this.dtgtxtValue4.Dispose();
					this.CreateTextBox(ref this.dtgtxtValue4, 4);
					objRegUnReg = this.dtgtxtValue4;
					this.dtgtxtValue4.ObjectNameText = this.objCurveProp[index].ObjectNameValue;
					this.dtgtxtValue4.CycleTimeText = Convert.ToInt16(this.objCurveProp[index].CycleTimeValue, this.objCurrentCultureInfo);
					this.dtgtxtValue4.CycleTimeUnit = Convert.ToInt16(this.objCurveProp[index].CycleTimeValue, this.objCurrentCultureInfo);
					this.dtgtxtValue4.ObjectNameUnit = TextFromResource(this.objCurveProp[index].ObjectNameUnit);
					this.dtgtxtValue4.SetPrecision = this.objCurveProp[index].Precision;
					objRegUnReg.Register(this.objAppletItemManager, this.objParent);
				}
				else
				{
					// A failed parse gives 0 here as well, which then goes through CheckNAN.
					double.TryParse(this.arr_m_DevMinValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out minRange);
					CheckNAN(ref minRange);
					double.TryParse(this.arr_m_DevMaxValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out maxRange);
					CheckNAN(ref maxRange);

					// A numeric bound fills the text with the parsed range value; otherwise the
					// min box is rebound to the named object.
					if (double.TryParse(this.objCurveProp[index].ObjectNameMin, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblNumber))
					{
						this.dtgtxtMinRange4.Text = minRange.ToString(objCurrentCultureInfo);
					}
					else
					{
						this.dtgtxtMinRange4.ObjectNameText = this.objCurveProp[index].ObjectNameMin;
						objRegUnReg = this.dtgtxtMinRange4;
						objRegUnReg.UnRegister();
						this.dtgtxtMinRange4.SetPrecision = this.objCurveProp[index].Precision;
						objRegUnReg.Register(this.objAppletItemManager, this.objParent);
					}
					if (double.TryParse(this.objCurveProp[index].ObjectNameMax, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblNumber))
					{
						this.dtgtxtMaxRange4.Text = maxRange.ToString(objCurrentCultureInfo);
					}
					else
					{
						this.dtgtxtMaxRange4.ObjectNameText = this.objCurveProp[index].ObjectNameMax;
						objRegUnReg = this.dtgtxtMaxRange4;
						objRegUnReg.UnRegister();
						this.dtgtxtMaxRange4.SetPrecision = this.objCurveProp[index].Precision;
						objRegUnReg.Register(this.objAppletItemManager, this.objParent);
					}
					// Slot 4 is chart series index 3, so the chart must already hold at least four
					// series in analysis mode.
					this.chartControl1.Series[3].Points.Clear();
					this.chartControl1.Series[3].YAxis.Range.Min = minRange;
					this.chartControl1.Series[3].YAxis.Range.Max = maxRange;
					this.chartControl1.Series[3].YAxis.Range.Interval = (maxRange - minRange) / this.intYAxisIntervals;
					this.chartControl1.Series[3].YAxis.Title = arr_m_Unit[index];
					this.chartControl1.Series[3].Style.Interior = new BrushInfo(PatternStyle.Solid, this.picCurve4Color.BackColor, this.picCurve4Color.BackColor);
				}
			}
			catch (InvalidCastException iex)
			{
				objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, iex.Message + iex.StackTrace);
			}
			catch (ArgumentException argex)
			{
				objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, argex.Message + argex.StackTrace);
			}
		}//RefereshCombo4

		/// <summary>
		/// Rebinds curve slot 3 to cmbCurve3's selection, with the same live and analysis branches
		/// as the other slots; -1 returns at once.
		/// </summary>
		private void RefreshCombo3()
		{
			int index = this.cmbCurve3.SelectedIndex;
			if (index == -1)
			{
				return;
			}
			try
			{
				double minRange;
				double maxRange;
				double dblNumber;
				IRegUnregister objRegUnReg;

				if (!blnAnalysisMode)
				{
					// The old box is unregistered before it is disposed, and the replacement
					// registers only after its object name, cycle time, unit and precision are
					// set.
					objRegUnReg = this.dtgtxtValue3;
					objRegUnReg.UnRegister();
					this.dtgtxtValue3.Dispose();
					this.CreateTextBox(ref this.dtgtxtValue3, 3);
					objRegUnReg = this.dtgtxtValue3;
					this.dtgtxtValue3.ObjectNameText = this.objCurveProp[index].ObjectNameValue;
					this.dtgtxtValue3.CycleTimeText = Convert.ToInt16(this.objCurveProp[index].CycleTimeValue, this.objCurrentCultureInfo);
					this.dtgtxtValue3.CycleTimeUnit = Convert.ToInt16(this.objCurveProp[index].CycleTimeValue, this.objCurrentCultureInfo);
					this.dtgtxtValue3.ObjectNameUnit = TextFromResource(this.objCurveProp[index].ObjectNameUnit);
					this.dtgtxtValue3.SetPrecision = this.objCurveProp[index].Precision;
					objRegUnReg.Register(this.objAppletItemManager, this.objParent);
				}
				else
				{
					// The min and max strings come from the device arrays at the combo index and
					// fall back to 0 when unparsable.
					double.TryParse(this.arr_m_DevMinValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out minRange);
					CheckNAN(ref minRange);
					double.TryParse(this.arr_m_DevMaxValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out maxRange);
					CheckNAN(ref maxRange);

					if (double.TryParse(this.objCurveProp[index].ObjectNameMin, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblNumber))
					{
						this.dtgtxtMinRange3.Text = minRange.ToString(objCurrentCultureInfo);
					}
					else
					{
						this.dtgtxtMinRange3.ObjectNameText = this.objCurveProp[index].ObjectNameMin;
						objRegUnReg = this.dtgtxtMinRange3;
						objRegUnReg.UnRegister();
						this.dtgtxtMinRange3.SetPrecision = this.objCurveProp[index].Precision;
						objRegUnReg.Register(this.objAppletItemManager, this.objParent);
					}
					if (double.TryParse(this.objCurveProp[index].ObjectNameMax, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblNumber))
					{
						this.dtgtxtMaxRange3.Text = maxRange.ToString(objCurrentCultureInfo);
					}
					else
					{
						this.dtgtxtMaxRange3.ObjectNameText = this.objCurveProp[index].ObjectNameMax;
						objRegUnReg = this.dtgtxtMaxRange3;
						objRegUnReg.UnRegister();
						this.dtgtxtMaxRange3.SetPrecision = this.objCurveProp[index].Precision;
						objRegUnReg.Register(this.objAppletItemManager, this.objParent);
					}
					// Slot 3 is series index 2; for min -10 and max 40, the interval is 50/5 = 10.
					this.chartControl1.Series[2].Points.Clear();
					this.chartControl1.Series[2].YAxis.Range.Min = minRange;
					this.chartControl1.Series[2].YAxis.Range.Max = maxRange;
					this.chartControl1.Series[2].YAxis.Range.Interval = (maxRange - minRange) / this.intYAxisIntervals;
					this.chartControl1.Series[2].YAxis.Title = arr_m_Unit[index];
					this.chartControl1.Series[2].Style.Interior = new BrushInfo(PatternStyle.Solid, this.picCurve3Color.BackColor, this.picCurve3Color.BackColor);
				}
			}
			catch (InvalidCastException iex)
			{
				objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, iex.Message + iex.StackTrace);
			}
			catch (ArgumentException argex)
			{
				objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, argex.Message + argex.StackTrace);
			}
		}//RefereshCombo3

		/// <summary>
		/// Rebinds curve slot 2 to cmbCurve2's selection; a selection of -1 leaves everything
		/// unchanged.
		/// </summary>
		private void RefreshCombo2()
		{
			int index = this.cmbCurve2.SelectedIndex;
			if (index == -1)
			{
				return;
			}
			try
			{
				double minRange;
				double maxRange;
				double dblNumber;
				IRegUnregister objRegUnReg;
				if (!blnAnalysisMode)
				{
					// In live mode, the previous value box is released and disposed, and a new
					// slot-2 box is built and registered with the selected curve's settings.
					objRegUnReg = this.dtgtxtValue2;
					objRegUnReg.UnRegister();
					this.dtgtxtValue2.Dispose();
					this.CreateTextBox(ref this.dtgtxtValue2, 2);

					objRegUnReg = this.dtgtxtValue2;
					this.dtgtxtValue2.ObjectNameText = this.objCurveProp[index].ObjectNameValue;
					this.dtgtxtValue2.CycleTimeText = Convert.ToInt16(this.objCurveProp[index].CycleTimeValue, this.objCurrentCultureInfo);
					this.dtgtxtValue2.CycleTimeUnit = Convert.ToInt16(this.objCurveProp[index].CycleTimeValue, this.objCurrentCultureInfo);
					this.dtgtxtValue2.ObjectNameUnit = TextFromResource(this.objCurveProp[index].ObjectNameUnit);
					this.dtgtxtValue2.SetPrecision = this.objCurveProp[index].Precision;
					objRegUnReg.Register(this.objAppletItemManager, this.objParent);
				}
				else
				{
					double.TryParse(this.arr_m_DevMinValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out minRange);
					CheckNAN(ref minRange);
					double.TryParse(this.arr_m_DevMaxValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out maxRange);
					CheckNAN(ref maxRange);
					// The literal-or-object-name test uses ObjectNameMin, but the number shown
					// comes from arr_m_DevMinValue through minRange.
					if (double.TryParse(this.objCurveProp[index].ObjectNameMin, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblNumber))
					{
						this.dtgtxtMinRange2.Text = minRange.ToString(objCurrentCultureInfo);
					}
					else
					{
						this.dtgtxtMinRange2.ObjectNameText = this.objCurveProp[index].ObjectNameMin;
						objRegUnReg = this.dtgtxtMinRange2;
						objRegUnReg.UnRegister();
						this.dtgtxtMinRange2.SetPrecision = this.objCurveProp[index].Precision;
						objRegUnReg.Register(this.objAppletItemManager, this.objParent);
					}
					if (double.TryParse(this.objCurveProp[index].ObjectNameMax, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblNumber))
					{
						this.dtgtxtMaxRange2.Text = maxRange.ToString(objCurrentCultureInfo);
					}
					else
					{
						this.dtgtxtMaxRange2.ObjectNameText = this.objCurveProp[index].ObjectNameMax;
						objRegUnReg = this.dtgtxtMaxRange2;
						objRegUnReg.UnRegister();
						this.dtgtxtMaxRange2.SetPrecision = this.objCurveProp[index].Precision;
						objRegUnReg.Register(this.objAppletItemManager, this.objParent);
					}
					// Slot 2 is series index 1; its Y axis is rescaled into five steps between
					// minRange and maxRange.
					this.chartControl1.Series[1].Points.Clear();
					this.chartControl1.Series[1].YAxis.Range.Min = minRange;
					this.chartControl1.Series[1].YAxis.Range.Max = maxRange;
					this.chartControl1.Series[1].YAxis.Range.Interval = (maxRange - minRange) / this.intYAxisIntervals;
					this.chartControl1.Series[1].YAxis.Title = arr_m_Unit[index];
					this.chartControl1.Series[1].Style.Interior = new BrushInfo(PatternStyle.Solid, this.picCurve2Color.BackColor, this.picCurve2Color.BackColor);
				}
			}
			catch (InvalidCastException iex)
			{
				objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, iex.Message + iex.StackTrace);
			}
			catch (ArgumentException argex)
			{
				objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, argex.Message + argex.StackTrace);
			}
		}//RefereshCombo2
	}
}
