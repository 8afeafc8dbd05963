/*
 * Connects the trend control to its host applet and handles the user's edits to up to five chart
 * curves. Register records the host managers, builds the trend configuration path from the help
 * file location and runs InitiliseTrend on the UI thread. UnRegister saves the current view
 * settings and unregisters the controls. The checkbox handlers show or hide one chart series each,
 * keeping at least one visible and adding or removing a vertical axis for that series. The
 * combobox handlers re-bind a curve to a newly chosen parameter and reset its Y-axis range, unit
 * title and colour. blnInitializationInProcess and blnRegistered gate the combobox handlers until
 * initialisation has finished, and every edit sets blnConfigurationChanged.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using WinColor = System.Drawing.Color;

using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;
using DRAVEVIO.DTM500.Library;

namespace JALTAVAN
{
	public sealed partial class DTGTrend : System.Windows.Forms.UserControl, DRAVEVIO.DTM500.Library.IRegUnregister, DRAVEVIO.DTM500.Library.IContextHelp
	{
        #region Applet Interface Methods

        /// <summary>
        /// Host-facing teardown: stores the user's view settings, unregisters the trend controls on
        /// the UI thread, then returns the result of the class's own UnRegister.
        /// </summary>
        GeneralCodes IRegUnregister.UnRegister()
        {
            GeneralCodes intResult = GeneralCodes.E_FAIL;

            // Settings are saved only when a view object exists, it is not on its defaults and
            // trend data was found. GetCurrentSettingsValues must fill the view before
            // UpdateViewSettings sends it on.
            if ((objTrendView != null) && (objTrendView.blnDefaultSettings == false) && (blnNoTrendData == false))
            {
                GetCurrentSettingsValues();

                objTrendView.UpdateViewSettings();
            }
            // Control teardown must run on the thread that owns the control. Off that thread it is
            // only queued with BeginInvoke, so it may still be pending when this method returns.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(UnRegisterTrendControls));
            }
            else
            {
                UnRegisterTrendControls();
            }
            // The E_FAIL default is always replaced here, so the value returned is whatever the
            // class-level UnRegister reports.
            intResult = UnRegister();

            return intResult;
        }
        /// <summary>
        /// Host-facing setup: keeps the applet item manager and parent, builds the trend
        /// configuration file path, loads strings, registers, and then initialises the trend view.
        /// </summary>
        GeneralCodes IRegUnregister.Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            // Raised before any combobox is filled, so SelectedIndexChanged events fired during
            // setup return at once instead of re-binding parameters.
            blnInitializationInProcess = true;
            IDDManager objDDManager = clsAppletItemManager.DDManagInst;
            // Kept in a field so later calls can reach the host after Register returns. The
            // data-dictionary manager is only used locally to look up the help file name.
            objAppletItemManager = clsAppletItemManager;
            
            //To Get the Helpfile path
            objDDManager.GetGeneralFilename(HELP_FILE, out strPath);
            IDlg objIdlg = Dlg.GetInstance;
            // The help file name from the data dictionary is relative. Joining it to the
            // installation root gives a full path, and the directory of that path is reused below.
            strPath = Path.Combine(objIdlg.GetInstallationRoot, strPath);

            // Cuts the path at its last backslash to drop the help file name. The combined path
            // must contain a backslash, because a -1 index would make Substring throw.
            int intIndex = strPath.LastIndexOf("\\");
            strPath = strPath.Substring(0, intIndex);
            // The trend configuration file is expected in the same folder as the help file. For a
            // path of the form folder\help-file, strPath becomes folder\ followed by
            // strTrendConfigFileName.
            strPath = strPath + "\\" + strTrendConfigFileName;
                   
            GeneralCodes intResult = GeneralCodes.E_FAIL;
			objParent = Parent;			
			LoadStrings();
			// The host receives this code even though the trend view may still be initialising on
			// the UI thread.
			intResult = Register();

            // When called off the UI thread, InitiliseTrend is only queued. In that case
            // blnRegistered and blnInitializationInProcess are set after it runs.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    InitiliseTrend();
                    blnRegistered = true;
                    blnInitializationInProcess = false;
                }));
            }
            else
            {
                InitiliseTrend();
                blnRegistered = true;
                blnInitializationInProcess = false;
            }

            return intResult;
        }

        /// <summary>
        /// Builds the trend view in a fixed order: configuration first, then the collections sized
        /// from it, the combos, the plotter, images, saved settings, and finally the combo item
        /// registrations.
        /// </summary>
        private void InitiliseTrend()
        {           
            // Must come first, because objCurveProp and the analysis-mode and default-settings
            // flags used below are read after this call.
            LoadXMLandConfigureTrend();

            // Makes one ArrayList slot for each row in the first dimension of objCurveProp. The
            // slots start as null references until other code fills them.
            objTrendView.arlObjectItemCollection = new ArrayList[objCurveProp.GetLength(0)];

            // Starts with curve 1 checked, which satisfies the click handlers' rule that at least
            // one curve stays visible. Setting Checked in code raises CheckedChanged, not Click,
            // so chkVisibleCurve1_Click does not run here.
            chkVisibleCurve1.Checked = true;
            FillCombobox();
            if ( false == blnAnalysisMode)
            {
                    // The live plotter is prepared only outside analysis mode. The click handlers
                    // likewise leave the chart axes alone in analysis mode.
                    InitPlotter();
            }
            FillImageList();
            // Saved settings are reapplied only under the same condition UnRegister uses to save
            // them, so a defaults view or a view with no trend data is left as configured.
            if ((objTrendView.blnDefaultSettings == false) && (blnNoTrendData == false))
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(SetCurrentSettingsValues));
                }
                else
                {
                    SetCurrentSettingsValues();
                }
            }
            // Runs last, after the combos have been filled and any saved selections have been
            // applied.
            RegUnRegComboItems();

        }

        /// <summary>
        /// Reloads the culture used for number parsing and the UI strings after a host language
        /// change. Returns false only when a NullReferenceException is caught.
        /// </summary>
        bool IRegUnregister.RefreshResourceString()
        {
            try
            {
                // Reads the stored country code into the view's own field by ref, so the field
                // keeps its old value if the read does not succeed.
                GeneralCodes gc = objTrendView.objAppletItemManager.
                            GetUIntValue(objTrendView.intPrivCountryCodeHdl, ref objTrendView.intCountryCode);
                if (gc == GeneralCodes.OK)
                {
                    // Rebuilt only on OK. useUserOverride false makes TryParse in the handlers
                    // follow the culture's standard number format and not the user's custom
                    // Windows settings.
                    objCurrentCultureInfo = new System.Globalization.CultureInfo(objTrendView.intCountryCode, false);
                }
                LoadStrings();
                return true;
            }
            catch (NullReferenceException ex)
            {
                // A null view or item manager ends up here. The error is traced, LoadStrings is
                // skipped and the host gets false.
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                    Severity.ERROR, ex.Message + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Parameter changes need no commit or discard step in this control, so both methods report
        /// success without doing anything.
        /// </summary>
        bool IRegUnregister.CommitParameterChange()
        {
            return true;
        }

        bool IRegUnregister.DiscardParameterChange()
        {
            return true;
        }
        
		/// <summary>
		/// Always tells the host that this control changes parameters, whatever the user has done.
		/// </summary>
		DataState IRegUnregister.ControlDataChanged()
		{
			return DataState.CHANGE_PARAMETER;
		}

        #endregion

        #region "General Context Sensative Help"

        /// <summary>
        /// All six hover handlers show the same resource text, keyed by strToolTipTextID, on
        /// whichever frame raised the event. Each casts sender to Control, so they must only be
        /// attached to controls.
        /// </summary>
        private void FrameSV4Plotter_MouseHover(object sender, System.EventArgs e)
		{
            string strText = TextFromResource(strToolTipTextID);
            ttpTrend.SetToolTip((Control)sender, strText);
		}
		
		private void FrameHistograph_MouseHover(object sender, System.EventArgs e)
		{
            string strText = TextFromResource(strToolTipTextID);
            ttpTrend.SetToolTip((Control)sender, strText);
		}
		
		private void fraLegend_MouseHover(object sender, System.EventArgs e)
		{
            string strText = TextFromResource(strToolTipTextID);
            ttpTrend.SetToolTip((Control)sender, strText);
		}
		
		private void fraTop_MouseHover(object sender, System.EventArgs e)
		{
            string strText = TextFromResource(strToolTipTextID);
            ttpTrend.SetToolTip((Control)sender, strText);
		}

		private void fraBottom_MouseHover(object sender, System.EventArgs e)
		{
            string strText = TextFromResource(strToolTipTextID);

            ttpTrend.SetToolTip((Control)sender, strText);
		}

		private void fraCycletime_MouseHover(object sender, System.EventArgs e)
		{
            string strText = TextFromResource(strToolTipTextID);
            ttpTrend.SetToolTip((Control)sender, strText);
		}

        #endregion

		#region " SV4 event handlers"

        /// <summary>
        /// Runs after the checkbox has toggled, so Checked already holds the new state. Curves 2 to
        /// 5 have handlers with the same pattern and their own control set and series index.
        /// </summary>
        private void chkVisibleCurve1_Click(object sender, System.EventArgs e)
        {
            int intCurveNumber = 0;

            try
            {
                // Unchecked branch: either refuse because this is the last visible curve, or hide
                // the series and disable its input row.
                if (chkVisibleCurve1.Checked == false)
                {
                    // At least one curve must stay visible. If the other four are already
                    // unchecked, the box is re-checked and the method returns early, which skips
                    // the Refresh and leaves blnConfigurationChanged untouched.
                    if (chkVisibleCurve2.Checked == false &&
                        chkVisibleCurve3.Checked == false &&
                        chkVisibleCurve4.Checked == false &&
                        chkVisibleCurve5.Checked == false)
                    {
                        // Re-checking in code raises CheckedChanged, not Click, so this handler
                        // does not run again.
                        chkVisibleCurve1.Checked = true;
                        chartControl1.Series[intCurveNumber].Visible = true;
                        return;
                    }
                    else
                    {
                        // Curve 1 clears and removes its axis only outside analysis mode. The old
                        // samples are dropped, so showing the curve again starts empty.
                        if (false == blnAnalysisMode)
                        {
                            chartControl1.Series[intCurveNumber].Points.Clear();
                            ChartAxis objRemoveChartAxis = chartControl1.Series[intCurveNumber].ActualYAxis;
                            chartControl1.Axes.Remove(objRemoveChartAxis);
                        }


                        // The curve's parameter combo, range boxes and value box are disabled and
                        // its colour swatch hidden while the curve is off.
                        cmbCurve1.Enabled = false;
                        dtgtxtMinRange1.Enabled = false;
                        dtgtxtMaxRange1.Enabled = false;
                        dtgtxtValue1.Enabled = false;

                        pictureBox1.Visible = false;
                        chartControl1.Series[intCurveNumber].Visible = false;

                        // The flag is only ever raised here, never cleared. Every change path in
                        // these handlers sets it.
                        if (false == blnConfigurationChanged)
                        {
                            blnConfigurationChanged = true;
                        }
                    }
                }
                else
                {
                    cmbCurve1.Enabled = true;
                    dtgtxtMinRange1.Enabled = true;
                    dtgtxtMaxRange1.Enabled = true;
                    dtgtxtValue1.Enabled = true;
                    pictureBox1.Visible = true;
                    chartControl1.Series[intCurveNumber].Visible = true;
                    if (false == blnAnalysisMode)
                    {
                        // Showing a curve outside analysis mode builds a fresh vertical axis for
                        // it, because hiding the curve removed the old axis from
                        // chartControl1.Axes.
                        ChartAxis objNewChartAxis = new ChartAxis();
                        objNewChartAxis.Orientation = ChartOrientation.Vertical;
                        int intAddedAxis = chartControl1.Axes.Add(objNewChartAxis);

                        // Axes.Add returns the index of the new axis, which is used to read it
                        // back and attach it to series 0.
                        chartControl1.Series[0].YAxis = (ChartAxis)chartControl1.Axes[intAddedAxis];


                        chartControl1.Series[0].YAxis.LineType.ForeColor = arrclrCurveColor[0];
                        chartControl1.Series[0].YAxis.DrawGrid = false;
                        // RangeType Set fixes the axis to the Min, Max and Interval given below,
                        // so the chart does not work out the range from the data.
                        chartControl1.Series[0].YAxis.RangeType = ChartAxisRangeType.Set;

                        int intCmbIndexRange = cmbCurve1.SelectedIndex;
                        //yaxismin
                        double dblMin;
                        // Parsed with NumberStyles.Any and the current culture's NumberFormat, so
                        // separators follow objCurrentCultureInfo. If the parse fails, TryParse
                        // leaves 0, and the value is then passed to CheckNAN.
                        double.TryParse(dtgtxtMinRange1.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMin);
                        CheckNAN(ref dblMin);

                        chartControl1.Series[0].YAxis.Range.Min = dblMin;

                        //yaxismax
                        double dblMax;
                        double.TryParse(dtgtxtMaxRange1.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMax);
                        CheckNAN(ref dblMax);
                        chartControl1.Series[0].YAxis.Range.Max = dblMax;

                        // Divides the span into intYAxisIntervals steps. For example, Min 0 and
                        // Max 100 with intYAxisIntervals 4 give gridlines every 25. Because the
                        // division is floating point, equal Min and Max give an interval of 0 and
                        // do not throw.
                        chartControl1.Series[0].YAxis.Range.Interval = (dblMax - dblMin) / intYAxisIntervals;
                        // The unit title is taken from the parameter selected in the curve's
                        // combo. A selection must exist here, because index -1 would be out of
                        // range for arr_m_Unit.
                        chartControl1.Series[0].YAxis.Title = arr_m_Unit[intCmbIndexRange];
                        chartControl1.Series[intCurveNumber].Visible = true;
                    }
                    if (false == blnConfigurationChanged)
                    {
                        blnConfigurationChanged = true;
                    }
                }
            }
            catch (InvalidCastException ex)
            {
                // Only cast and argument errors from the chart calls are caught and traced.
                // Execution then continues to the Refresh below.
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }

            // Repaints the chart after any show or hide, including after a caught exception, but
            // not after the last-curve early return.
            chartControl1.Refresh();
        }

        /// <summary>
        /// Handles visibility for curve 2 (series 1) the same way as curve 1.
        /// </summary>
        private void chkVisibleCurve2_Click(object sender, System.EventArgs e)
        {
            int intCurveNumber = 1;
            try
            {
                if (chkVisibleCurve2.Checked == false)
                {
                    if (chkVisibleCurve1.Checked == false &&
                        chkVisibleCurve3.Checked == false &&
                        chkVisibleCurve4.Checked == false &&
                        chkVisibleCurve5.Checked == false)
                    {
                        chkVisibleCurve2.Checked = true;
                        chartControl1.Series[intCurveNumber].Visible = true;
                        return;
                    }
                    else
                    {
                        // In analysis mode the series keeps its points, axis and current
                        // visibility, and only its input row is disabled.
                        if (false == blnAnalysisMode)
                        {
                            chartControl1.Series[intCurveNumber].Points.Clear();
                            ChartAxis objRemoveChartAxis = chartControl1.Series[intCurveNumber].ActualYAxis;
                            chartControl1.Axes.Remove(objRemoveChartAxis);
                            chartControl1.Series[intCurveNumber].Visible = false;
                        }
                        cmbCurve2.Enabled = false;
                        dtgtxtMinRange2.Enabled = false;
                        dtgtxtMaxRange2.Enabled = false;
                        dtgtxtValue2.Enabled = false;
                        pictureBox2.Visible = false;
                        if (false == blnConfigurationChanged)
                        {
                            blnConfigurationChanged = true;
                        }
                    }
                }
                else
                {
                    // Series 1 is made visible before the analysis-mode check, so the curve shows
                    // in both modes. Only live mode rebuilds its axis.
                    chartControl1.Series[1].Visible = true;
                    cmbCurve2.Enabled = true;
                    dtgtxtMinRange2.Enabled = true;
                    dtgtxtMaxRange2.Enabled = true;
                    dtgtxtValue2.Enabled = true;
                    pictureBox2.Visible = true;

                    if (false == blnAnalysisMode)
                    {

                        // Same rebuild as curve 1: a new vertical axis, coloured with
                        // arrclrCurveColor[1], no grid and a fixed range from the curve 2 range
                        // boxes.
                        ChartAxis objNewChartAxis = new ChartAxis();
                        objNewChartAxis.Orientation = ChartOrientation.Vertical;
                        int intAddedAxis = chartControl1.Axes.Add(objNewChartAxis);

                        chartControl1.Series[1].YAxis = (ChartAxis)chartControl1.Axes[intAddedAxis];


                        chartControl1.Series[1].YAxis.LineType.ForeColor = arrclrCurveColor[1];
                        chartControl1.Series[1].YAxis.DrawGrid = false;
                        chartControl1.Series[1].YAxis.RangeType = ChartAxisRangeType.Set;

                        chartControl1.Series[intCurveNumber].Visible = true;


                        int intCmbIndexRange = cmbCurve2.SelectedIndex;
                        double dblMin;
                        double.TryParse(dtgtxtMinRange2.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMin);
                        CheckNAN(ref dblMin);
                        //yaxismin
                        chartControl1.Series[1].YAxis.Range.Min = dblMin;

                        double dblMax;
                        double.TryParse(dtgtxtMaxRange2.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMax);
                        CheckNAN(ref dblMax);
                        //yaxismax
                        chartControl1.Series[1].YAxis.Range.Max = dblMax;

                        chartControl1.Series[1].YAxis.Range.Interval = (dblMax - dblMin) / intYAxisIntervals;
                        chartControl1.Series[1].YAxis.Title = arr_m_Unit[intCmbIndexRange];
                    }
                    if (false == blnConfigurationChanged)
                    {
                        blnConfigurationChanged = true;
                    }
                }
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                       Severity.ERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }

            chartControl1.Refresh();

        }

        /// <summary>
        /// Handles visibility for curve 3 (series 2). Here the configuration flag is raised before
        /// the series is hidden.
        /// </summary>
        private void chkVisibleCurve3_Click(object sender, System.EventArgs e)
        {
            int intCurveNumber = 2;

            try
            {
                if (chkVisibleCurve3.Checked == false)
                {
                    if (chkVisibleCurve1.Checked == false &&
                        chkVisibleCurve2.Checked == false &&
                        chkVisibleCurve4.Checked == false &&
                        chkVisibleCurve5.Checked == false)
                    {
                        chkVisibleCurve3.Checked = true;
                        chartControl1.Series[intCurveNumber].Visible = true;
                        return;
                    }
                    else
                    {
                        // Raised first in this handler, so the hide counts as a change even if the
                        // chart calls below throw.
                        if (false == blnConfigurationChanged)
                        {
                            blnConfigurationChanged = true;
                        }
                        // Outside analysis mode, the points are cleared and the axis removed, so
                        // turning the curve back on starts with an empty trace on a new axis.
                        if (false == blnAnalysisMode)
                        {
                            chartControl1.Series[intCurveNumber].Points.Clear();
                            ChartAxis objRemoveChartAxis = chartControl1.Series[intCurveNumber].ActualYAxis;
                            chartControl1.Series[intCurveNumber].Visible = false;
                            chartControl1.Axes.Remove(objRemoveChartAxis);
                        }
                        cmbCurve3.Enabled = false;
                        dtgtxtMinRange3.Enabled = false;
                        dtgtxtMaxRange3.Enabled = false;
                        dtgtxtValue3.Enabled = false;
                        pictureBox3.Visible = false;

                    }
                }
                else
                {
                    cmbCurve3.Enabled = true;
                    dtgtxtMinRange3.Enabled = true;
                    dtgtxtMaxRange3.Enabled = true;
                    dtgtxtValue3.Enabled = true;
                    pictureBox3.Visible = true;
                    if (false == blnAnalysisMode)
                    {
                       

                        ChartAxis objNewChartAxis = new ChartAxis();
                        objNewChartAxis.Orientation = ChartOrientation.Vertical;
                        int intAddedAxis = chartControl1.Axes.Add(objNewChartAxis);

                        chartControl1.Series[2].YAxis = (ChartAxis)chartControl1.Axes[intAddedAxis];

                        chartControl1.Series[2].YAxis.LineType.ForeColor = arrclrCurveColor[2];
                        chartControl1.Series[2].YAxis.DrawGrid = false;
                        chartControl1.Series[2].YAxis.RangeType = ChartAxisRangeType.Set;

                        chartControl1.Series[intCurveNumber].Visible = true;


                        int intCmbIndexRange = cmbCurve3.SelectedIndex;
                        double dblMin;
                        double.TryParse(dtgtxtMinRange3.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMin);
                        CheckNAN(ref dblMin);
                        //yaxismin
                        chartControl1.Series[2].YAxis.Range.Min = dblMin;

                        double dblMax;
                        double.TryParse(dtgtxtMaxRange3.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMax);
                        CheckNAN(ref dblMax);

                        chartControl1.Series[2].YAxis.Range.Max = dblMax;
                        chartControl1.Series[2].YAxis.Range.Interval = (dblMax - dblMin) / intYAxisIntervals;
                        chartControl1.Series[2].YAxis.Title = arr_m_Unit[intCmbIndexRange];
                    }
                    if (false == blnConfigurationChanged)
                    {
                        blnConfigurationChanged = true;
                    }
                }
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }

            chartControl1.Refresh();
        }

        /// <summary>
        /// Handles visibility for curve 4 (series 3), using the same rules as the other curve
        /// handlers.
        /// </summary>
        private void chkVisibleCurve4_Click(object sender, System.EventArgs e)
        {
            int intCurveNumber = 3;

            try
            {
                if (chkVisibleCurve4.Checked == false)
                {
                    if (chkVisibleCurve1.Checked == false &&
                        chkVisibleCurve2.Checked == false &&
                        chkVisibleCurve3.Checked == false &&
                        chkVisibleCurve5.Checked == false)
                    {
                        chkVisibleCurve4.Checked = true;
                        chartControl1.Series[intCurveNumber].Visible = true;
                        return;
                    }
                    else
                    {
                        // The axis reference is taken from ActualYAxis before the removal. In
                        // analysis mode the series and its axis are left in place.
                        if (false == blnAnalysisMode)
                        {

                            chartControl1.Series[intCurveNumber].Points.Clear();
                            ChartAxis objRemoveChartAxis = chartControl1.Series[intCurveNumber].ActualYAxis;
                            chartControl1.Axes.Remove(objRemoveChartAxis);
                            chartControl1.Series[intCurveNumber].Visible = false;
                        }
                        cmbCurve4.Enabled = false;
                        dtgtxtMinRange4.Enabled = false;
                        dtgtxtMaxRange4.Enabled = false;
                        dtgtxtValue4.Enabled = false;
                        pictureBox4.Visible = false;
                        if (false == blnConfigurationChanged)
                        {
                            blnConfigurationChanged = true;
                        }
                    }
                }
                else
                {

                    cmbCurve4.Enabled = true;
                    dtgtxtMinRange4.Enabled = true;
                    dtgtxtMaxRange4.Enabled = true;
                    dtgtxtValue4.Enabled = true;
                    pictureBox4.Visible = true;
                    if (false == blnAnalysisMode)
                    {                        

                        ChartAxis objNewChartAxis = new ChartAxis();
                        objNewChartAxis.Orientation = ChartOrientation.Vertical;
                        int intAddedAxis = chartControl1.Axes.Add(objNewChartAxis);
                        // Uses series index 3 directly, which matches intCurveNumber for this
                        // handler, and colour arrclrCurveColor[3].
                        chartControl1.Series[3].YAxis = (ChartAxis)chartControl1.Axes[intAddedAxis];

                        chartControl1.Series[3].YAxis.LineType.ForeColor = arrclrCurveColor[3];
                        chartControl1.Series[3].YAxis.DrawGrid = false;
                        chartControl1.Series[3].YAxis.RangeType = ChartAxisRangeType.Set;

                        chartControl1.Series[intCurveNumber].Visible = true;

                        int intCmbIndexRange = cmbCurve4.SelectedIndex;
                        double dblMin;
                        double.TryParse(dtgtxtMinRange4.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMin);
                        CheckNAN(ref dblMin);
                        //yaxismin
                        chartControl1.Series[3].YAxis.Range.Min = dblMin;

                        double dblMax;
                        double.TryParse(dtgtxtMaxRange4.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMax);
                        CheckNAN(ref dblMax);

                        chartControl1.Series[3].YAxis.Range.Max = dblMax;
                        chartControl1.Series[3].YAxis.Range.Interval = (dblMax - dblMin) / intYAxisIntervals;
                        chartControl1.Series[3].YAxis.Title = arr_m_Unit[intCmbIndexRange];
                    }

                    if (false == blnConfigurationChanged)
                    {
                        blnConfigurationChanged = true;
                    }
                }
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }

            chartControl1.Refresh();
        }

        /// <summary>
        /// Handles visibility for curve 5 (series 4), the last of the five checkboxes checked by
        /// the last-curve rule.
        /// </summary>
        private void chkVisibleCurve5_Click(object sender, System.EventArgs e)
        {
            int intCurveNumber = 4;

            try
            {
                if (chkVisibleCurve5.Checked == false)
                {
                    if (chkVisibleCurve1.Checked == false &&
                        chkVisibleCurve2.Checked == false &&
                        chkVisibleCurve3.Checked == false &&
                        chkVisibleCurve4.Checked == false)
                    {
                        // Curve 5 is kept on when curves 1 to 4 are all unchecked.
                        chkVisibleCurve5.Checked = true;
                        chartControl1.Series[intCurveNumber].Visible = true;
                        return;
                    }
                    else
                    {
                        // As with curve 3, the series is hidden before its axis is removed from
                        // the chart.
                        if (false == blnAnalysisMode)
                        {
                            chartControl1.Series[intCurveNumber].Points.Clear();
                            ChartAxis objRemoveChartAxis = chartControl1.Series[intCurveNumber].ActualYAxis;
                            chartControl1.Series[intCurveNumber].Visible = false;
                            chartControl1.Axes.Remove(objRemoveChartAxis);
                        }
                        cmbCurve5.Enabled = false;
                        dtgtxtMinRange5.Enabled = false;
                        dtgtxtMaxRange5.Enabled = false;
                        dtgtxtValue5.Enabled = false;
                        pictureBox5.Visible = false;
                        if (false == blnConfigurationChanged)
                        {
                            blnConfigurationChanged = true;
                        }
                    }
                }
                else
                {
                    cmbCurve5.Enabled = true;
                    dtgtxtMinRange5.Enabled = true;
                    dtgtxtMaxRange5.Enabled = true;
                    dtgtxtValue5.Enabled = true;
                    pictureBox5.Visible = true;

                    if (false == blnAnalysisMode)
                    {
                        ChartAxis objNewChartAxis = new ChartAxis();
                        objNewChartAxis.Orientation = ChartOrientation.Vertical;
                        int intAddedAxis = chartControl1.Axes.Add(objNewChartAxis);

                        chartControl1.Series[4].YAxis = (ChartAxis)chartControl1.Axes[intAddedAxis];

                        chartControl1.Series[4].YAxis.LineType.ForeColor = arrclrCurveColor[4];
                        chartControl1.Series[4].YAxis.DrawGrid = false;
                        chartControl1.Series[4].YAxis.RangeType = ChartAxisRangeType.Set;

                        chartControl1.Series[intCurveNumber].Visible = true;

                        // The range boxes for curve 5 set series 4's axis bounds, with the
                        // interval worked out as in the curve 1 handler.
                        int intCmbIndexRange = cmbCurve5.SelectedIndex;
                        double dblMin;
                        double.TryParse(dtgtxtMinRange5.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMin);
                        CheckNAN(ref dblMin);
                        //yaxismin
                        chartControl1.Series[4].YAxis.Range.Min = dblMin;

                        double dblMax;
                        double.TryParse(dtgtxtMaxRange5.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMax);
                        CheckNAN(ref dblMax);

                        chartControl1.Series[4].YAxis.Range.Max = dblMax;
                        chartControl1.Series[4].YAxis.Range.Interval = (dblMax - dblMin) / intYAxisIntervals;
                        chartControl1.Series[4].YAxis.Title = arr_m_Unit[intCmbIndexRange];
                    }

                    if (false == blnConfigurationChanged)
                    {
                        blnConfigurationChanged = true;
                    }
                }
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }

            chartControl1.Refresh();
        }

        /// <summary>
        /// Re-binds curve 1 to the parameter chosen in its combo and resets series 0's axis from
        /// that parameter's stored limits. The handlers for combos 2 to 4 do the same for series 1
        /// to 3.
        /// </summary>
        private void cmbCurve1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Ignores changes made while Register is filling the combos, and any change before
            // Register has finished initialising.
            if (blnInitializationInProcess == true)
            {
                return;
            }
            else if (blnRegistered == false)
            {
                return;
            }
            
            //Set the variables again if the selected index changed.
            int index = cmbCurve1.SelectedIndex;
            // -1 means the combo has no selection, for example while it is being cleared, so there
            // is no parameter to bind.
            if (index == -1)
            {
                return;
            }
            if (false == blnConfigurationChanged)
            {
                blnConfigurationChanged = true;
            }

            // Both calls take the combo index and the 1-based curve number (1 here), while the
            // chart series index below is 0-based.
            RegUnregParameter(index, 1);
            RegUnregPanelItems(index, 1, false);           
            
            try
            {
                double yaxismin;
                // The parameter's limits are stored as strings in arr_m_DevMinValue and
                // arr_m_DevMaxValue. They are parsed with the current culture, and a failed parse
                // yields 0 before CheckNAN.
                double.TryParse(arr_m_DevMinValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out yaxismin);
                CheckNAN(ref yaxismin);

                double yaxismax;
                double.TryParse(arr_m_DevMaxValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out yaxismax);
                CheckNAN(ref yaxismax);

                // Points of the previous parameter are cleared so they are not drawn against the
                // new parameter's scale.
                chartControl1.Series[0].Points.Clear();
                chartControl1.Series[0].YAxis.Range.Min = yaxismin;
                chartControl1.Series[0].YAxis.Range.Max = yaxismax;
                //if intervals are invalid, then the chart will get hung 
                chartControl1.Series[0].YAxis.Range.Interval = (yaxismax - yaxismin) / intYAxisIntervals;
                // The axis title shows the unit of the newly selected parameter, from the same
                // index into arr_m_Unit.
                chartControl1.Series[0].YAxis.Title = arr_m_Unit[index];
                // Fills the series with the solid colour currently shown in picCurve1Color, so the
                // line matches its legend swatch.
                chartControl1.Series[0].Style.Interior = new BrushInfo(Syncfusion.Drawing.PatternStyle.Solid, picCurve1Color.BackColor,picCurve1Color.BackColor);
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Combo 2 counterpart: re-binds curve 2 and resets series 1 from the chosen parameter's
        /// limits.
        /// </summary>
        private void cmbCurve2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (blnInitializationInProcess == true)
            {
                return;
            }
            else if (blnRegistered == false)
            {
                return;
            }
            //Set the variables again if the selected index changed.
            int index = cmbCurve2.SelectedIndex;
            if (index == -1)
            {
                return;
            }

            if (false == blnConfigurationChanged)
            {
                blnConfigurationChanged = true;
            }
            // Curve number 2 goes to the registration helpers, while the chart series index is 1.
            RegUnregParameter(index, 2);
            RegUnregPanelItems(index, 2, false);
            
            try
            {
                double yaxismin;
                double.TryParse(arr_m_DevMinValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out yaxismin);
                CheckNAN(ref yaxismin);

                double yaxismax;
                double.TryParse(arr_m_DevMaxValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out yaxismax);
                CheckNAN(ref yaxismax);

                // Series 1 is cleared and rescaled from arr_m_DevMinValue and arr_m_DevMaxValue at
                // the chosen index, with interval (max - min) / intYAxisIntervals.
                chartControl1.Series[1].Points.Clear();
                chartControl1.Series[1].YAxis.Range.Min = yaxismin;
                chartControl1.Series[1].YAxis.Range.Max = yaxismax;
                //if intervals are invalid, then the chart will get hung 
                chartControl1.Series[1].YAxis.Range.Interval = (yaxismax - yaxismin) / intYAxisIntervals;
                chartControl1.Series[1].YAxis.Title = arr_m_Unit[index];
                chartControl1.Series[1].Style.Interior = new BrushInfo(Syncfusion.Drawing.PatternStyle.Solid, picCurve2Color.BackColor, picCurve2Color.BackColor);
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Combo 3 counterpart: re-binds curve 3 and resets series 2.
        /// </summary>
        private void cmbCurve3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (blnInitializationInProcess == true)
            {
                return;
            }
            else if (blnRegistered == false)
            {
                return;
            }
            //Set the variables again if the selected index changed.
            int index = cmbCurve3.SelectedIndex;
            if (index == -1)
            {
                return;
            }

            if (false == blnConfigurationChanged)
            {
                blnConfigurationChanged = true;
            }
            // Curve number 3 goes to the registration helpers, and series 2 is updated below.
            RegUnregParameter(index, 3);
            RegUnregPanelItems(index, 3, false);           
            
            try
            {

                double yaxismin;
                double.TryParse(arr_m_DevMinValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out yaxismin);
                CheckNAN(ref yaxismin);

                double yaxismax;
                double.TryParse(arr_m_DevMaxValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out yaxismax);
                CheckNAN(ref yaxismax);

                chartControl1.Series[2].Points.Clear();
                chartControl1.Series[2].YAxis.Range.Min = yaxismin;
                chartControl1.Series[2].YAxis.Range.Max = yaxismax;
                //if intervals are invalid, then the chart will get hung 
                chartControl1.Series[2].YAxis.Range.Interval = (yaxismax - yaxismin) / intYAxisIntervals;
                chartControl1.Series[2].YAxis.Title = arr_m_Unit[index];
                chartControl1.Series[2].Style.Interior = new BrushInfo(Syncfusion.Drawing.PatternStyle.Solid, picCurve3Color.BackColor, picCurve3Color.BackColor);
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Combo 4 counterpart: re-binds curve 4 and resets series 3, with the same initialisation
        /// and -1 guards.
        /// </summary>
        private void cmbCurve4_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (blnInitializationInProcess == true)
            {
                return;
            }
            else if (blnRegistered == false)
            {
                return;
            }
            //Set the variables again if the selected index changed.
            int index = cmbCurve4.SelectedIndex;
            if (index == -1)
            {
                return;
            }
            if (false == blnConfigurationChanged)
            {
                blnConfigurationChanged = true;
            }
            RegUnregParameter(index, 4);
            // The false argument is passed here exactly as in the other combo handlers.
            RegUnregPanelItems(index, 4, false);
            try
            {
                double yaxismin;
                double.TryParse(arr_m_DevMinValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out yaxismin);
                CheckNAN(ref yaxismin);

                double yaxismax;
                double.TryParse(arr_m_DevMaxValue[index], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out yaxismax);
                CheckNAN(ref yaxismax);

                // Series 3 is cleared, given the new limits and unit, and coloured from
                // picCurve4Color.
                chartControl1.Series[3].Points.Clear();
                chartControl1.Series[3].YAxis.Range.Min = yaxismin;
                chartControl1.Series[3].YAxis.Range.Max = yaxismax;
                //if intervals are invalid, then the chart will get hung 
                chartControl1.Series[3].YAxis.Range.Interval = (yaxismax - yaxismin) / intYAxisIntervals;
                chartControl1.Series[3].YAxis.Title = arr_m_Unit[index];
                chartControl1.Series[3].Style.Interior = new BrushInfo(Syncfusion.Drawing.PatternStyle.Solid, picCurve4Color.BackColor, picCurve4Color.BackColor);
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME,
                                        Severity.ERROR, ex.Message + ex.StackTrace);
            }

        }
        #endregion
    }

}
