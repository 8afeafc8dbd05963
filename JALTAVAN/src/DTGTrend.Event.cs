/*
 * Handles the user-facing events of a trend chart that shows up to five curves. Chart series 0 to
 * 4 belong to curves one to five. The events covered are choosing a parameter for curve five,
 * picking a save folder, switching auto-save, toolbar actions, print preview, timer ticks and
 * hand-edited axis ranges. The handlers share several flags: blnRegistered and
 * blnInitializationInProcess gate them, and blnLoading and blnblnRecursionPrint coordinate the
 * print events. Per-parameter axis bounds are kept as strings in arr_m_DevMinValue and
 * arr_m_DevMaxValue, indexed by the combo box selection. They are parsed and written back with
 * objCurrentCultureInfo, so stored and typed values use the same number format. A range edit
 * parses both boxes and turns NaN into 0, and it rejects any min that is not below max. An
 * accepted pair sets the series axis and stores the edited bound.
 */
namespace JALTAVAN
{
    using System;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using DRAVEVIO.DTM500.Library;
    using Syncfusion.Windows.Forms.Chart;
    using Syncfusion.Drawing;

    public sealed partial class DTGTrend : UserControl, IRegUnregister, IContextHelp
    {
        #region internalmethods

        /// <summary>
        /// Method to check Not a Number
        /// </summary>
        private static void CheckNAN(ref Double value)
        {
            // NaN is the only value replaced, and infinities pass through unchanged. TryParse with
            // NumberStyles.Any accepts the culture's NaN symbol, so without this check such text
            // would reach the axis range as NaN.
            if (double.IsNaN(value))
            {
                // Zero is also what a failed TryParse leaves in its out value, so text that cannot
                // be parsed and text that parses to NaN end up the same.
                value = 0;
            }
        }

        /// <summary>
        /// Invokes when the index changes in curve5 pop up.
        /// </summary>
        private void cmbCurve5_SelectedIndexChanged(object sender, EventArgs e)
        {
            //To avoid Recursion
            if (blnInitializationInProcess)
            {
                // While blnInitializationInProcess is set, filling or selecting items in code does
                // nothing here: no parameter registration, no configuration-changed flag and no
                // chart change.
                return;
            }
            //To avoid Recursion
            if (!blnRegistered)
            {
                // Until the control is registered, a selection change neither registers parameters
                // nor touches the chart.
                return;
            }

            //To enable or disable visibility
            if (!chkVisibleCurve5.Checked)
            {
                // A hidden curve five can change its selection without affecting registration or
                // the chart, so the later steps run only while the curve is visible.
                return;
            }

            //get curve5 pop selected index
            Int32 intPopupIndex = cmbCurve5.SelectedIndex;

            //If the selected index is -1, return
            if (intPopupIndex == -1)
            {
                // -1 means no item is selected, and it would index outside the device arrays and
                // the unit array used below.
                return;
            }

            //Set configuration to changed if it was uploaded from the device, to let the user know that he needs to explicitly save the configuration in non-volatile memory
            if (!blnConfigurationChanged)
            {
                // This handler only ever sets the flag and never clears it, so one accepted
                // selection keeps the configuration marked as changed.
                blnConfigurationChanged = true;
            }

            //Trigger registration and unregistration
            RegUnregParameter(intPopupIndex, 5);

            //Trigger panel item registration and unregistration
            RegUnregPanelItems(intPopupIndex, 5, false);

            //update the changes in the trend
            try
            {
                // Update Range
                Double min;
                // The TryParse result is not checked. An empty or malformed stored string yields 0
                // for this bound, and CheckNAN then covers the NaN case.
                Double.TryParse(arr_m_DevMinValue[intPopupIndex], NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out min);
                CheckNAN(ref min);

                // Max goes through the same parse and NaN handling as min. If both stored strings
                // fail, min and max are both 0 and the interval below works out to 0.
                Double max;
                Double.TryParse(arr_m_DevMaxValue[intPopupIndex], NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out max);
                CheckNAN(ref max);

                // Points already plotted for the previous selection are removed, so no old samples
                // are drawn against the new parameter's scale.
                chartControl1.Series[4].Points.Clear();
                // Series[4] is curve five, because the series index is the curve number minus one.
                chartControl1.Series[4].YAxis.Range.Min = min;
                chartControl1.Series[4].YAxis.Range.Max = max;
                // The span is split into intYAxisIntervals steps. For example, min 0, max 100 and
                // intYAxisIntervals 4 give an interval of 25.
                chartControl1.Series[4].YAxis.Range.Interval = (max - min) / intYAxisIntervals;
                // The axis title comes from the unit string at the same index, so it follows the
                // selected parameter together with the bounds.
                chartControl1.Series[4].YAxis.Title = arr_m_Unit[intPopupIndex];
                // The fill uses picCurve5Color's BackColor for both colors with no pattern, giving
                // a solid series in the swatch color.
                chartControl1.Series[4].Style.Interior = new BrushInfo(PatternStyle.None, picCurve5Color.BackColor, picCurve5Color.BackColor);
            }
            catch (InvalidCastException ex)
            {
                // A failure is logged with its message and stack trace, and the handler ends. The
                // registration calls made before the try block stay in effect.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Invokes when the path button is clicked.
        /// </summary>
        private void btnPath_Click(object sender, EventArgs e)
        {
            // The helper's return value is cast to DialogResult. Any result other than OK leaves
            // SavePath and blnIsFirstRecord untouched.
            DialogResult result = (DialogResult)objComDlg.ShowOpenFolderDialog();
            ////Folder selected
            if (result == DialogResult.OK)
            {
                // The comparison runs before the assignment, so choosing the same folder again
                // leaves blnIsFirstRecord as it was. Only a different folder raises it.
                if (SavePath != objComDlg.FolderName)
                {
                    blnIsFirstRecord = true;
                }
                SavePath = objComDlg.FolderName;
                // This call comes after SavePath is assigned, so the trend view runs SetSavePath
                // with the new folder already stored.
                objTrendView.SetSavePath();
            }
        }

        /// <summary>
        /// Used to Enable or Disable the controls.
        /// </summary>
        /// <param name="value">if true or false</param>
        private void EnableControls(bool value)
        {
            //To avoid Recursion
            blnRecursion = true;

            // The five visibility check boxes always follow the argument, whatever their checked
            // state.
            chkVisibleCurve1.Enabled = value;
            chkVisibleCurve2.Enabled = value;
            chkVisibleCurve3.Enabled = value;
            chkVisibleCurve4.Enabled = value;
            chkVisibleCurve5.Enabled = value;

            // Each combo box changes only when its curve is visible. For example,
            // EnableControls(true) with curve three unchecked leaves cmbCurve3's Enabled state as
            // it was.
            if (chkVisibleCurve1.Checked)
            {
                cmbCurve1.Enabled = value;
            }

            if (chkVisibleCurve2.Checked)
            {
                cmbCurve2.Enabled = value;
            }

            if (chkVisibleCurve3.Checked)
            {
                cmbCurve3.Enabled = value;
            }

            if (chkVisibleCurve4.Checked)
            {
                cmbCurve4.Enabled = value;
            }

            if (chkVisibleCurve5.Checked)
            {
                cmbCurve5.Enabled = value;
            }
            // There is no early return in this method, so blnRecursion is reset on every normal
            // exit.
            blnRecursion = false;
        }

        /// <summary>
        /// Invokes when the Auto Save Check Box is selected.
        /// </summary>
        private void chAutoSave_CheckedChanged(object sender, EventArgs e)
        {
            ////if auto save is clicked
            if (chkAutoSave.Checked)
            {
                // The curve controls are locked before the path and name checks, so the curve
                // selection cannot be changed while auto-save is being switched on.
                EnableControls(false);

                ////if there is no path
                if (string.IsNullOrEmpty(strSavePath))
                {
                    // If this handler is wired to chkAutoSave's CheckedChanged, unchecking here
                    // re-enters it through the else branch. That nested call enables the controls,
                    // sets EnableAutoSave to false and calls SetAutoSave before this line returns.
                    chkAutoSave.Checked = false;
                    // The controls are enabled again so that the user can keep working after the
                    // message. This repeats what the nested call may already have done, which has
                    // no further effect.
                    EnableControls(true);
                    ////stop logging and show message
                    objDlg.DTGMessageBox(TextFromResource(RES_SAVE_PATH), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_SAVE), "", 0);
                    // The handler returns before the EnableAutoSave assignment, so the auto-save
                    // state stays as the nested unchecked call left it.
                    return;
                }
                ////if there is no file name
                if (string.IsNullOrEmpty(strLogFileSubName))
                {
                    // The path is checked first. When both the path and the file sub-name are
                    // missing, only the path message appears, and the name is checked on the next
                    // attempt.
                    chkAutoSave.Checked = false;
                    EnableControls(true);
                    ////stop logging and show message
                    objDlg.DTGMessageBox(TextFromResource(RES_LOG_FILE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_SAVE), "", 0);
                    return;
                }

                // The log file name is built only once both the folder and the sub-name are
                // present.
                FormTrendLogFileName();
            }
            else
            {
                // Unchecking auto-save releases the curve controls that were locked when it was
                // switched on.
                EnableControls(true);
            }

            // EnableAutoSave takes the checkbox state as it stands after validation, and
            // SetAutoSave is called after it so the view gets the updated value.
            EnableAutoSave = chkAutoSave.Checked;

            objTrendView.SetAutoSave();
        }

        /// <summary>
        /// Invokes when the tool bar item is clicked.
        /// </summary>
        private void ToolBar_ItemClick(object sender, EventArgs e)
        {
            // The as-cast gives null for a sender that is not a ChartToolBarItem. Reading its Name
            // then throws a NullReferenceException, which is caught below.
            ChartToolBarItem chartItem = sender as ChartToolBarItem;

            try
            {
                // The item's Name is matched against the toolbar constants. A name that matches
                // none of them does nothing.
                switch (chartItem.Name)
                {
                    case LEFT:
                        ScrollLeft();
                        break;
                    case RIGHT:
                        ScrollRight();
                        break;
                    case ZOOM_IN:
                        ZoomIn();
                        break;
                    case ZOOM_OUT:
                        ZoomOut();
                        break;
                    case PRINT:
                        ShowPreviewAndPrint();
                        break;
                    case HISTORY:
                        // While auto-save is checked, the history button is ignored and its
                        // tooltips are not refreshed.
                        if (chkAutoSave.Checked)
                        {
                            break;
                        }
                        History();
                        // After History, the tooltips of both the history and the auto-scroll
                        // items are refreshed, so both stay in line with the new mode.
                        SetToolTip(ref chTBItemHistory);
                        SetToolTip(ref chTBItemAutoScroll);
                        break;
                    case AUTO_SCROLL:
                        // The auto-scroll action refreshes the same two tooltips as the history
                        // action, in reverse order.
                        AutoScrollTrend();
                        SetToolTip(ref chTBItemAutoScroll);
                        SetToolTip(ref chTBItemHistory);
                        break;
                    case COMPARE:
                        // Compare refreshes only its own item's tooltip.
                        Compare();
                        SetToolTip(ref chTBItemCompare);
                        break;
                }
            }
            catch (NullReferenceException ex)
            {
                // This also catches a NullReferenceException thrown inside any of the methods
                // called above. It is logged, and the click has no further effect.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the print preview in window
        /// </summary>
        private void ShowPreviewAndPrint()
        {
            // New dialogs are created on each call and disposed in the finally block, so each
            // preview starts with fresh dialogs.
            pdPrintDialog = new PrintDialog();
            ppdPrintPreviewDlg = new PrintPreviewDialog();

            try
            {
                // The chart's PrintDocument is shared by the print dialog and the preview, so both
                // print the same document.
                pdPrintDialog.Document = (PrintDocument)chartControl1.PrintDocument;
                // The page settings are reset to a new PageSettings on each call, so page setup
                // from an earlier print does not carry over.
                pdPrintDialog.Document.DefaultPageSettings = new PageSettings();
                ppdPrintPreviewDlg.Document = pdPrintDialog.Document;
                // The handler is removed before it is added. If the chart returns the same
                // document object on each call, the handler stays attached once instead of piling
                // up. Removing a handler that is not attached does nothing.
                ppdPrintPreviewDlg.Document.BeginPrint -= new PrintEventHandler(Document_BeginPrint);
                ppdPrintPreviewDlg.Document.BeginPrint += new PrintEventHandler(Document_BeginPrint);
                // blnLoading is set before the preview opens, so the BeginPrint raised when the
                // preview renders its pages is not cancelled.
                blnLoading = true;
                // ShowDialog is modal, so the dialogs stay alive for Document_BeginPrint until the
                // preview closes, and only then does the finally block dispose them.
                ppdPrintPreviewDlg.ShowDialog();
            }
            catch (System.IO.DriveNotFoundException ex)
            {
                // Missing drives, invalid printers, IO errors and invalid operations are all
                // logged the same way. The dialogs are still disposed in finally.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (InvalidPrinterException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (System.IO.IOException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (InvalidOperationException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            finally
            {
                // The dialogs are disposed on both success and failure. The next call assigns new
                // ones to the same fields.
                ppdPrintPreviewDlg.Dispose();
                pdPrintDialog.Dispose();
            }
        }

        /// <summary>
        /// Invokes when clicked on the Print button in the print window.
        /// </summary>
        private void Document_BeginPrint(object sender, PrintEventArgs e)
        {
            // This flag is true only while the Print call below runs. The BeginPrint raised by
            // that call lets printing go ahead without being cancelled or asking again.
            if (blnblnRecursionPrint)
            {
                return;
            }
            ////dont show print dialog box when print preview is opening 
            if (!blnLoading)
            {
                // After the preview has loaded, a print started from the preview is cancelled, and
                // the user picks a printer in the print dialog instead.
                e.Cancel = true;
                DialogResult dr = pdPrintDialog.ShowDialog();
                // Only OK prints. Cancelling the dialog leaves the preview's job cancelled, so
                // nothing is printed.
                if (dr == DialogResult.OK)
                {
                    // The flag is set just around Print, so the BeginPrint event that Print raises
                    // re-enters this handler and returns at the first check.
                    blnblnRecursionPrint = true;
                    pdPrintDialog.Document.Print();
                    blnblnRecursionPrint = false;
                }
            }
            ////dont show print dialog box for the first time while opening of print preview
            blnLoading = false;
        }

        /// <summary>
        /// Invokes when the timer ticks while the trend is logging.
        /// </summary>
        private void TimerValues_Tick(object sender, EventArgs e)
        {
            // While blnCustomTime is set, timer ticks log nothing. Otherwise LogTrendData runs
            // with a null argument on each tick.
            if (!blnCustomTime)
            {
                LogTrendData(null);
            }
        }
        #endregion internalmethods

        #region RangeLeaveEvent

        /// <summary>
        /// Invoked when the focus is lost in text box 1a.
        /// </summary>
        private void dtgtxtMinRange1_Leave(object sender, EventArgs e)
        {
            //To avoid Recursion
            if (!blnRegistered)
            {
                // A focus leave before registration changes neither the chart nor the stored
                // bounds. This handler does not check blnInitializationInProcess.
                return;
            }

            //To enable or disable visibility
            if (!chkVisibleCurve1.Checked)
            {
                // Leaving the box of a hidden curve keeps its text unvalidated, and the chart and
                // arrays stay unchanged.
                return;
            }

            //Get curve1 pop up selected index
            Int32 intPopupIndex = cmbCurve1.SelectedIndex;

            //update the changes in the trend
            try
            {
                // Update Range: check for min and max
                Double minValue;
                // Both boxes are read even though only min was edited, because the min-below-max
                // check needs both. Text that fails to parse becomes 0.
                Double.TryParse(dtgtxtMinRange1.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out minValue);
                CheckNAN(ref minValue);

                Double maxValue;
                Double.TryParse(dtgtxtMaxRange1.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out maxValue);
                CheckNAN(ref maxValue);

                // Equal bounds are rejected as well, so an accepted span is always positive. For
                // example, min 50 and max 50 is refused, and min 40 and max 50 is accepted.
                if (minValue >= maxValue)
                {
                    //show message
                    objDlg.DTGMessageBox(TextFromResource(RES_MINMAX_RANGE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_MINMAX), "", 0);
                    Double min;
                    // The way the box is restored depends on whether the curve's ObjectNameMin
                    // text parses as a number. The parsed value itself is not used.
                    if (Double.TryParse(objCurveProp[intPopupIndex].ObjectNameMin, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out min))
                    {
                        // Only the min box is reset, to the stored device minimum for this
                        // parameter. The max box keeps whatever text it has.
                        dtgtxtMinRange1.Text = arr_m_DevMinValue[intPopupIndex];
                    }
                    else
                    {
                        ((IRegUnregister)dtgtxtMinRange1).DiscardParameterChange();
                    }
                    // The handler returns before any chart or array change, so a rejected pair
                    // leaves the axis and the stored bounds as they were.
                    return;
                }
                // Series[0] is curve one's axis. Min and max are set together from the two parsed
                // boxes.
                chartControl1.Series[0].YAxis.Range.Min = minValue;
                chartControl1.Series[0].YAxis.Range.Max = maxValue;
                // For example, min 10, max 60 and intYAxisIntervals 5 give an interval of 10.
                chartControl1.Series[0].YAxis.Range.Interval = (maxValue - minValue) / intYAxisIntervals;

                // Store the changed Min value
                arr_m_DevMinValue[intPopupIndex] = minValue.ToString(objCurrentCultureInfo);
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Invoked when the focus is lost in text box 1b.
        /// </summary>
        private void dtgtxtMaxRange1_Leave(object sender, EventArgs e)
        {
            //To avoid Recursion
            if (!blnRegistered)
            {
                // The same registration gate as the min box applies, so leaving the max box before
                // registration does nothing.
                return;
            }

            //To enable or disable visibility
            if (!chkVisibleCurve1.Checked)
            {
                return;
            }

            //Get curve1 pop up selected index
            Int32 intPopupIndex = cmbCurve1.SelectedIndex;

            //update the changes in the trend
            try
            {
                // Update Range: check for min and max
                Double minValue;
                // Min is parsed from its box again here. The pair check depends on both current
                // texts, not only on the one that lost focus.
                Double.TryParse(dtgtxtMinRange1.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out minValue);
                CheckNAN(ref minValue);

                Double maxValue;
                Double.TryParse(dtgtxtMaxRange1.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out maxValue);
                CheckNAN(ref maxValue);

                // Typing a max at or below the current min is refused with the same min/max
                // message as the min box.
                if (minValue >= maxValue)
                {
                    //show message
                    objDlg.DTGMessageBox(TextFromResource(RES_MINMAX_RANGE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_MINMAX), "", 0);
                    Double max;
                    // The restore path depends on whether ObjectNameMax parses. If it does, the
                    // stored device maximum goes back into the box. Otherwise the box's own
                    // DiscardParameterChange handles the restore.
                    if (Double.TryParse(objCurveProp[intPopupIndex].ObjectNameMax, out max))
                    {
                        dtgtxtMaxRange1.Text = arr_m_DevMaxValue[intPopupIndex];
                    }
                    else
                    {
                        ((IRegUnregister)dtgtxtMaxRange1).DiscardParameterChange();
                    }
                    // The handler returns before the chart or arr_m_DevMaxValue is touched.
                    return;
                }
                // Both axis bounds are set from the boxes, so any min text that was typed but
                // never accepted also takes effect here.
                chartControl1.Series[0].YAxis.Range.Min = minValue;
                chartControl1.Series[0].YAxis.Range.Max = maxValue;
                chartControl1.Series[0].YAxis.Range.Interval = (maxValue - minValue) / intYAxisIntervals;

                // Store the changed Max value
                arr_m_DevMaxValue[intPopupIndex] = maxValue.ToString(objCurrentCultureInfo);
                // RefreshMinMax runs after the array write, so it works with the newly stored
                // maximum for this parameter.
                RefreshMinMax(intPopupIndex);
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Invoked when the focus is lost in text box 2a.
        /// </summary>
        private void dtgtxtMinRange2_Leave(object sender, EventArgs e)
        {
            //To avoid Recursion
            if (!blnRegistered)
            {
                // Curve two's min box follows the same sequence as curve one's, using cmbCurve2
                // for the parameter index and Series[1] for the axis.
                return;
            }

            //To enable or disable visibility
            if (!chkVisibleCurve2.Checked)
            {
                return;
            }

            //Get curve2 pop up selected index
            Int32 intPopupIndex = cmbCurve2.SelectedIndex;

            //update the changes in the trend
            try
            {
                // Update Range: check for min and max
                Double minValue;
                // Failed parses give 0, and NaN is turned into 0 as well. Empty min text next to
                // max 10 is therefore accepted as a range of 0 to 10.
                Double.TryParse(dtgtxtMinRange2.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out minValue);
                CheckNAN(ref minValue);

                Double maxValue;
                Double.TryParse(dtgtxtMaxRange2.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out maxValue);
                CheckNAN(ref maxValue);

                // Any pair with min not below max is refused before the chart is touched.
                if (minValue >= maxValue)
                {
                    //show message
                    objDlg.DTGMessageBox(TextFromResource(RES_MINMAX_RANGE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_MINMAX), "", 0);
                    Double min;
                    // The restore choice is made from ObjectNameMin of the curve property at the
                    // selected index.
                    if (Double.TryParse(objCurveProp[intPopupIndex].ObjectNameMin, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out min))
                    {
                        dtgtxtMinRange2.Text = arr_m_DevMinValue[intPopupIndex];
                    }
                    else
                    {
                        ((IRegUnregister)dtgtxtMinRange2).DiscardParameterChange();
                    }
                    // The handler returns here, leaving Series[1] and both device arrays
                    // unchanged.
                    return;
                }
                // Series[1] belongs to curve two, and its bounds come straight from the two boxes.
                chartControl1.Series[1].YAxis.Range.Min = minValue;
                chartControl1.Series[1].YAxis.Range.Max = maxValue;
                // The interval divides the accepted span evenly into intYAxisIntervals steps.
                chartControl1.Series[1].YAxis.Range.Interval = (maxValue - minValue) / intYAxisIntervals;

                //Store the changed Min value
                arr_m_DevMinValue[intPopupIndex] = minValue.ToString(objCurrentCultureInfo);
                // The stored string is written with objCurrentCultureInfo first, and RefreshMinMax
                // follows for the same index.
                RefreshMinMax(intPopupIndex);
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Invoked when the focus is lost in text box 2b.
        /// </summary>
        private void dtgtxtMaxRange2_Leave(object sender, EventArgs e)
        {
            //To avoid Recursion
            if (!blnRegistered)
            {
                // Curve two's max box has the same registration gate as its min box.
                return;
            }

            //To enable or disable visibility
            if (!chkVisibleCurve2.Checked)
            {
                return;
            }

            //Get curve2 pop up selected index
            Int32 intPopupIndex = cmbCurve2.SelectedIndex;

            //update the changes in the trend
            try
            {
                // Update Range: check for min and max
                Double minValue;
                Double.TryParse(dtgtxtMinRange2.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out minValue);
                CheckNAN(ref minValue);

                Double maxValue;
                // Max text is parsed with the same culture number format that is used to store it,
                // so values round-trip.
                Double.TryParse(dtgtxtMaxRange2.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out maxValue);
                CheckNAN(ref maxValue);

                // A max at or below the current min is refused with the shared range message.
                if (minValue >= maxValue)
                {
                    //show message
                    objDlg.DTGMessageBox(TextFromResource(RES_MINMAX_RANGE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_MINMAX), "", 0);
                    Double max;
                    // The restore choice depends on ObjectNameMax of the curve property at the
                    // selected index.
                    if (Double.TryParse(objCurveProp[intPopupIndex].ObjectNameMax, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out max))
                    {
                        dtgtxtMaxRange2.Text = arr_m_DevMaxValue[intPopupIndex];
                    }
                    else
                    {
                        ((IRegUnregister)dtgtxtMaxRange2).DiscardParameterChange();
                    }
                    // The handler returns here, so a refused value leaves the axis and stored
                    // bounds unchanged.
                    return;
                }
                // Series[1] gets both bounds at once, so the axis and the boxes agree after an
                // accepted edit.
                chartControl1.Series[1].YAxis.Range.Min = minValue;
                chartControl1.Series[1].YAxis.Range.Max = maxValue;
                chartControl1.Series[1].YAxis.Range.Interval = (maxValue - minValue) / intYAxisIntervals;

                //Store the changed Max value
                arr_m_DevMaxValue[intPopupIndex] = maxValue.ToString(objCurrentCultureInfo);
                // RefreshMinMax runs after arr_m_DevMaxValue has the new value for this index.
                RefreshMinMax(intPopupIndex);
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Invoked when the focus is lost in text box 3a.
        /// </summary>
        private void dtgtxtMinRange3_Leave(object sender, EventArgs e)
        {
            //To avoid Recursion
            if (!blnRegistered)
            {
                // Curve three's min box repeats the same sequence, using cmbCurve3 and Series[2].
                return;
            }

            //To enable or disable visibility
            if (!chkVisibleCurve3.Checked)
            {
                return;
            }

            //Get curve3 pop up selected index
            Int32 intPopupIndex = cmbCurve3.SelectedIndex;

            //update the changes in the trend
            try
            {
                // Update Range: check for min and max
                Double minValue;
                // Both texts are parsed with NumberStyles.Any in the current culture's number
                // format.
                Double.TryParse(dtgtxtMinRange3.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out minValue);
                CheckNAN(ref minValue);

                Double maxValue;
                Double.TryParse(dtgtxtMaxRange3.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out maxValue);
                CheckNAN(ref maxValue);

                // Min must be strictly below max, or the edit is refused.
                if (minValue >= maxValue)
                {
                    //show message
                    objDlg.DTGMessageBox(TextFromResource(RES_MINMAX_RANGE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_MINMAX), "", 0);
                    Double min;
                    // ObjectNameMin decides whether the stored device minimum or the box's own
                    // discard is used to restore the box.
                    if (Double.TryParse(objCurveProp[intPopupIndex].ObjectNameMin, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out min))
                    {
                        dtgtxtMinRange3.Text = arr_m_DevMinValue[intPopupIndex];
                    }
                    else
                    {
                        ((IRegUnregister)dtgtxtMinRange3).DiscardParameterChange();
                    }
                    // The handler returns early, so Series[2] and the arrays stay unchanged.
                    return;
                }
                // Series[2] is curve three's axis.
                chartControl1.Series[2].YAxis.Range.Min = minValue;
                chartControl1.Series[2].YAxis.Range.Max = maxValue;
                // For example, min -20, max 80 and intYAxisIntervals 5 give an interval of 20.
                chartControl1.Series[2].YAxis.Range.Interval = (maxValue - minValue) / intYAxisIntervals;
                //Store the changed Min value
                arr_m_DevMinValue[intPopupIndex] = minValue.ToString(objCurrentCultureInfo);
                // The min string was just stored with the current culture, and RefreshMinMax
                // follows for the same parameter.
                RefreshMinMax(intPopupIndex);
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Invoked when the focus is lost in text box 3b.
        /// </summary>
        private void dtgtxtMaxRange3_Leave(object sender, EventArgs e)
        {
            //To avoid Recursion
            if (!blnRegistered)
            {
                // Curve three's max box checks registration first.
                return;
            }

            //To enable or disable visibility
            if (!chkVisibleCurve3.Checked)
            {
                return;
            }

            //Get curve3 pop up selected index
            Int32 intPopupIndex = cmbCurve3.SelectedIndex;

            //update the changes in the trend
            try
            {
                // Update Range: check for min and max
                Double minValue;
                Double.TryParse(dtgtxtMinRange3.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out minValue);
                CheckNAN(ref minValue);

                Double maxValue;
                // Max is parsed as entered. A failed parse yields 0, which then has to exceed min.
                Double.TryParse(dtgtxtMaxRange3.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out maxValue);
                CheckNAN(ref maxValue);

                // Refusal is based only on the order of the two values. No other bounds are
                // checked here.
                if (minValue >= maxValue)
                {
                    //show message
                    objDlg.DTGMessageBox(TextFromResource(RES_MINMAX_RANGE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_MINMAX), "", 0);
                    Double max;
                    // If ObjectNameMax parses, the box gets the stored device maximum back.
                    if (Double.TryParse(objCurveProp[intPopupIndex].ObjectNameMax, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out max))
                    {
                        dtgtxtMaxRange3.Text = arr_m_DevMaxValue[intPopupIndex];
                    }
                    else
                    {
                        ((IRegUnregister)dtgtxtMaxRange3).DiscardParameterChange();
                    }
                    // The handler returns before the axis update, so an invalid max leaves the
                    // axis unchanged.
                    return;
                }
                // Both bounds of Series[2] are set from the boxes.
                chartControl1.Series[2].YAxis.Range.Min = minValue;
                chartControl1.Series[2].YAxis.Range.Max = maxValue;
                chartControl1.Series[2].YAxis.Range.Interval = (maxValue - minValue) / intYAxisIntervals;

                //Store the changed Max value
                arr_m_DevMaxValue[intPopupIndex] = maxValue.ToString(objCurrentCultureInfo);
                // RefreshMinMax is called once the new maximum is stored.
                RefreshMinMax(intPopupIndex);
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Invoked when the focus is lost in text box 4a.
        /// </summary>
        private void dtgtxtMinRange4_Leave(object sender, EventArgs e)
        {
            //To avoid Recursion
            if (!blnRegistered)
            {
                // Curve four's min box uses cmbCurve4 for the index and Series[3] for the axis.
                return;
            }

            //To enable or disable visibility
            if (!chkVisibleCurve4.Checked)
            {
                return;
            }

            //Get curve4 pop up selected index
            Int32 intPopupIndex = cmbCurve4.SelectedIndex;

            //update the changes in the trend
            try
            {
                // Update Range: check for min and max
                Double minValue;
                // The min text is parsed, and 0 stands in for a failed parse or NaN.
                Double.TryParse(dtgtxtMinRange4.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out minValue);
                CheckNAN(ref minValue);

                Double maxValue;
                Double.TryParse(dtgtxtMaxRange4.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out maxValue);
                CheckNAN(ref maxValue);

                // Equal or reversed bounds are refused.
                if (minValue >= maxValue)
                {
                    //show message
                    objDlg.DTGMessageBox(TextFromResource(RES_MINMAX_RANGE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_MINMAX), "", 0);
                    Double min;
                    // ObjectNameMin decides which restore path is taken.
                    if (Double.TryParse(objCurveProp[intPopupIndex].ObjectNameMin, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out min))
                    {
                        dtgtxtMinRange4.Text = arr_m_DevMinValue[intPopupIndex];
                    }
                    else
                    {
                        ((IRegUnregister)dtgtxtMinRange4).DiscardParameterChange();
                    }
                    // The handler returns, leaving Series[3] and the device arrays unchanged.
                    return;
                }
                // Series[3] belongs to curve four.
                chartControl1.Series[3].YAxis.Range.Min = minValue;
                chartControl1.Series[3].YAxis.Range.Max = maxValue;
                chartControl1.Series[3].YAxis.Range.Interval = (maxValue - minValue) / intYAxisIntervals;

                //Store the changed Min value
                arr_m_DevMinValue[intPopupIndex] = minValue.ToString(objCurrentCultureInfo);
                // RefreshMinMax follows the store of the new minimum.
                RefreshMinMax(intPopupIndex);
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Invoked when the focus is lost in text box 4b.
        /// </summary>
        private void dtgtxtMaxRange4_Leave(object sender, EventArgs e)
        {
            //To avoid Recursion
            if (!blnRegistered)
            {
                // Curve four's max box is gated by registration like the others.
                return;
            }

            //To enable or disable visibility
            if (!chkVisibleCurve4.Checked)
            {
                return;
            }

            //Get curve4 pop up selected index
            Int32 intPopupIndex = cmbCurve4.SelectedIndex;

            //update the changes in the trend
            try
            {
                // Update Range: check for min and max
                Double minValue;
                Double.TryParse(dtgtxtMinRange4.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out minValue);
                CheckNAN(ref minValue);

                Double maxValue;
                Double.TryParse(dtgtxtMaxRange4.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out maxValue);
                CheckNAN(ref maxValue);

                // A max at or below min is refused and shows the shared message.
                if (minValue >= maxValue)
                {
                    //show message
                    objDlg.DTGMessageBox(TextFromResource(RES_MINMAX_RANGE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_MINMAX), "", 0);
                    Double max;
                    // ObjectNameMax controls the restore of the max box.
                    if (Double.TryParse(objCurveProp[intPopupIndex].ObjectNameMax, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out max))
                    {
                        dtgtxtMaxRange4.Text = arr_m_DevMaxValue[intPopupIndex];
                    }
                    else
                    {
                        ((IRegUnregister)dtgtxtMaxRange4).DiscardParameterChange();
                    }
                    // The handler returns before any change when the edit is refused.
                    return;
                }
                // Series[3] receives both accepted bounds.
                chartControl1.Series[3].YAxis.Range.Min = minValue;
                chartControl1.Series[3].YAxis.Range.Max = maxValue;
                chartControl1.Series[3].YAxis.Range.Interval = (maxValue - minValue) / intYAxisIntervals;

                //Store the changed Max value
                arr_m_DevMaxValue[intPopupIndex] = maxValue.ToString(objCurrentCultureInfo);
                // RefreshMinMax runs with the newly stored maximum in place.
                RefreshMinMax(intPopupIndex);
            }
            catch (InvalidCastException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Invoked when the focus is lost in text box 5a.
        /// </summary>
        private void dtgtxtMinRange5_Leave(object sender, EventArgs e)
        {
            //To avoid Recursion
            if (!blnRegistered)
            {
                // Curve five's min box uses cmbCurve5 and Series[4], the same series that the
                // curve five selection handler sets up.
                return;
            }

            //To enable or disable visibility
            if (!chkVisibleCurve5.Checked)
            {
                return;
            }

            //Get curve5 pop up selected index
            Int32 intPopupIndex = cmbCurve5.SelectedIndex;

            //update the changes in the trend
            try
            {
                // Update Range: check for min and max
                Double minValue;
                // Both texts are parsed, and failed or NaN values become 0.
                Double.TryParse(dtgtxtMinRange5.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out minValue);
                CheckNAN(ref minValue);

                Double maxValue;
                Double.TryParse(dtgtxtMaxRange5.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out maxValue);
                CheckNAN(ref maxValue);

                // A min at or above max is refused before the chart changes.
                if (minValue >= maxValue)
                {
                    //show message
                    objDlg.DTGMessageBox(TextFromResource(RES_MINMAX_RANGE), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_MINMAX), "", 0);
                    Double min;
                    // ObjectNameMin picks between putting the stored minimum back and the box's
                    // own discard.
                    if (Double.TryParse(objCurveProp[intPopupIndex].ObjectNameMin, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out min))
                    {
                        dtgtxtMinRange5.Text = arr_m_DevMinValue[intPopupIndex];
                    }
                    else
                    {
                        ((IRegUnregister)dtgtxtMinRange5).DiscardParameterChange();
                    }
                    // The handler returns, leaving Series[4] and the arrays unchanged.
                    return;
                }
                // These bounds replace the ones set for Series[4] when a parameter was selected
                // for curve five.
                chartControl1.Series[4].YAxis.Range.Min = minValue;
                chartControl1.Series[4].YAxis.Range.Max = maxValue;
                chartControl1.Series[4].YAxis.Range.Interval = (maxValue - minValue) / intYAxisIntervals;

                //Store the changed Min value
                arr_m_DevMinValue[intPopupIndex] = minValue.ToString(objCurrentCultureInfo);
                // RefreshMinMax is called after the new minimum is stored for this parameter.
                RefreshMinMax(intPopupIndex);
            }
            catch (InvalidCastException ex)
            {
                // Invalid casts and argument errors from the steps above are logged with their
                // stack trace, and the edit ends.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
        }

        #endregion
    }
}
