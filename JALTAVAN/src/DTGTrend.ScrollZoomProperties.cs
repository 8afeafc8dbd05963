/*
 * Chart toolbar actions, curve rebinding and designer properties for the trend control, working on
 * the shared chartControl1 and the value text boxes in grpTrendValues. blnAnalysisMode splits most
 * of the work: live mode rebinds data-bound text boxes and toggles auto scrolling, while analysis
 * mode sets Y-axis ranges and loads trend files. Scrolling moves the X-axis window by a step
 * chosen from blnCustomTime and the cmbXAxisFormat index, and keeps the window's width.
 * AutoScrollTrend writes blnAutoScrollActive, which SetToolTip later reads to pick the start or
 * stop tip. Several property setters store a field and also push the value into the chart, the
 * save timer or the log file name.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using DRAVEVIO.DTM500.Library;

#region NameSpaces and Alias
#endregion


namespace JALTAVAN
{
    /// <summary>
    /// DTGTrend, It displays the trend data for the Digital Inputs and Analog Inputs, Trend data is displayed based
    /// on the Time Scope selected in terms of year or month or hour or day etc.
    /// </summary>
    public sealed partial class DTGTrend : System.Windows.Forms.UserControl, 
    DRAVEVIO.DTM500.Library.IRegUnregister,DRAVEVIO.DTM500.Library.IContextHelp
    {
        #region Private Methods
        /// <summary>
        /// Builds a fresh value text box with fixed layout and appearance, stores it through the
        /// ref parameter so the caller's field points at the new control, and adds it to
        /// grpTrendValues. iSerial is the only input that varies: 1 to 5 pick the name and a row in
        /// a column at x 258, and any other value leaves Name and Location unset. The box is not
        /// registered here, so the caller must bind an object name and call Register afterwards, as
        /// RefreshCombo1 does.
        /// </summary>
        private void CreateTextBox(ref DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgTextBox, int iSerial)
        {
            // Every call creates a new instance, so the control the caller held before must
            // already be unregistered and disposed, as RefreshCombo1 does before calling.
            dtgTextBox = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            dtgTextBox.AcceptsReturn = false;
            dtgTextBox.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            dtgTextBox.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            dtgTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            dtgTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            dtgTextBox.AutoSize = true;
            dtgTextBox.BackColorControl = System.Drawing.SystemColors.Window;
            dtgTextBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dtgTextBox.CaptionLabel = null;
            dtgTextBox.CaptionUnit = "";
            dtgTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            // CycleTimeText starts at -1 and CycleTimeUnit at 0. RefreshCombo1 overwrites both
            // from the selected curve before registering.
            dtgTextBox.CycleTimeText = -1;
            dtgTextBox.CycleTimeUnit = 0;
            dtgTextBox.HideSelection = true;
            dtgTextBox.LabelTextId = "";
            dtgTextBox.LeftLabel = 0;
            dtgTextBox.LeftText = 24;
            dtgTextBox.LeftUnit = 2015;
            dtgTextBox.Lines = new string[] {
            "dtgLabelTextUnit"};
            dtgTextBox.MaxLength = 32767;
            dtgTextBox.MaxLimt = "";
            dtgTextBox.MinLimt = "";
            dtgTextBox.Multiline = false;
            // Each serial number maps to its own row. For example, iSerial 3 yields the name
            // dtgtxtValue3 at (258, 111), between rows 2 and 4.
            switch (iSerial)
            {
                case 1:
                    dtgTextBox.Name = "dtgtxtValue1";
                    dtgTextBox.Location = new System.Drawing.Point(258, 57);
                    break;
                case 2:
                    dtgTextBox.Name = "dtgtxtValue2";
                    dtgTextBox.Location = new System.Drawing.Point(258, 85);
                    break;
                case 3:
                    dtgTextBox.Name = "dtgtxtValue3";
                    dtgTextBox.Location = new System.Drawing.Point(258, 111);
                    break;
                case 4:
                    dtgTextBox.Name = "dtgtxtValue4";
                    dtgTextBox.Location = new System.Drawing.Point(258, 139);
                    break;
                case 5:
                    dtgTextBox.Name = "dtgtxtValue5";
                    dtgTextBox.Location = new System.Drawing.Point(258, 166);
                    break;
            }

            dtgTextBox.ObjectNameDispVal = "";
            dtgTextBox.ObjectNameText = "";
            dtgTextBox.ObjectNameUnit = "Unit";
            dtgTextBox.PasswordChar = '\0';
            dtgTextBox.ReadOnly = false;
            dtgTextBox.RegisterStatusText = false;
            dtgTextBox.RegisterStatusUnit = false;
            dtgTextBox.ScrollBars = System.Windows.Forms.ScrollBars.None;
            dtgTextBox.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.NO_ICON;
            dtgTextBox.SetPrecision = 0;
            dtgTextBox.ShowIcon = true;
            dtgTextBox.Size = new System.Drawing.Size(2061, 20);
            dtgTextBox.SuppressResize = true;
            dtgTextBox.TabIndex = 2;
            dtgTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            dtgTextBox.TextWidth = 1985;
            dtgTextBox.ToolTipIcon = null;
            dtgTextBox.ToolTipText = "";
            // The box shows "-/-" as its initial text.
            dtgTextBox.Text = "-/-";
            dtgTextBox.UnitTextId = "";
            dtgTextBox.UseSystemPasswordChar = false;
            dtgTextBox.VisibleLabel = false;
            dtgTextBox.VisibleUnit = true;
            dtgTextBox.WidthLabel = 628;
            dtgTextBox.WidthUnit = 45;
            dtgTextBox.WordWrap = false;
            // Controls.Add makes the group the new box's parent, so the box appears in the trend
            // values group.
            this.grpTrendValues.Controls.Add(dtgTextBox);


        }
        /// <summary>
        /// In Runtime mode executes Chart Commands, on zoom into the chart.
        /// </summary>
        private void ChartCommandsS()
        {
            // Runs the same Syncfusion zoom-in command as ZoomIn against chartControl1. The only
            // difference is that null is passed as the parameter instead of an empty string.
            ChartCommand objCommand = ChartCommands.ZoomIn;
            objCommand.Execute(this.chartControl1, null);
        }
        /// <summary>
        /// In Runtime mode executes Chart Commands, on zoom Out the chart.
        /// </summary>
        private void ZoomOut()
        {
            // The zoom state lives in chartControl1. No field of this control is changed.
            ChartCommand objCommand = ChartCommands.ZoomOut;
            objCommand.Execute(this.chartControl1, "");
        }


        /// <summary>
        /// In Runtime mode executes Chart Commands, on zoom In the chart.
        /// </summary>
        private void ZoomIn()
        {

            // The command changes only chartControl1's view and leaves dblTimeScope and the zoom
            // fields untouched, so later scrolls still step by the configured amounts.
            ChartCommand objCommand = ChartCommands.ZoomIn;
            objCommand.Execute(this.chartControl1, "");
        }

        /// <summary>
        /// On change in the Curve Data, resetting the properties of the trend, to plot the new curve.
        /// </summary>
        private void RefreshCombo1()
        {
            // SelectedIndex indexes objCurveProp and the arr_m_ arrays in parallel, so it must be
            // valid for all of them. A value of -1 means no curve is selected, and nothing is
            // changed.
            int iIndex = this.cmbCurve1.SelectedIndex;
            if (iIndex == -1)
                return;
            try
            {
                // One interface variable is reused for every unregister and register call on the
                // text boxes.
                DRAVEVIO.DTM500.Library.IRegUnregister objRegUnregister;
                // Normal mode replaces the live value box so it binds to the selected curve.
                // Analysis mode leaves that box alone and instead reconfigures the range boxes and
                // the chart's Y axis.
                if (blnAnalysisMode == false) //Normal Mode
                {
                    // The old box is unregistered while it still exists and then disposed.
                    // CreateTextBox then puts a new instance into the same field at position 1.
                    objRegUnregister = this.dtgtxtValue1;
                    objRegUnregister.UnRegister();
                    this.dtgtxtValue1.Dispose();
                    CreateTextBox(ref this.dtgtxtValue1, 1);
                    // The interface reference is taken again here because the earlier one still
                    // points at the disposed box.
                    objRegUnregister = this.dtgtxtValue1;
                    // The object name, both cycle times, the unit text and the precision are
                    // copied from the selected curve before Register, so the registration sees the
                    // new binding. Both cycle times come from the same CycleTimeValue, converted
                    // to short with objCurrentCultureInfo.
                    this.dtgtxtValue1.ObjectNameText = this.objCurveProp[iIndex].ObjectNameValue;
                    this.dtgtxtValue1.CycleTimeText = Convert.ToInt16(this.objCurveProp[iIndex].CycleTimeValue, objCurrentCultureInfo);
                    this.dtgtxtValue1.CycleTimeUnit = Convert.ToInt16(this.objCurveProp[iIndex].CycleTimeValue, objCurrentCultureInfo);
                    this.dtgtxtValue1.ObjectNameUnit = TextFromResource(this.objCurveProp[iIndex].ObjectNameUnit);
                    this.dtgtxtValue1.SetPrecision = this.objCurveProp[iIndex].Precision;
                    // Registration uses objAppletItemManager and objParent, the same pair used for
                    // the range boxes in analysis mode.
                    objRegUnregister.Register(objAppletItemManager, objParent);

                }
                else // Analysis Mode
                {
                    //Get the Min and Max range values for the corresponding selected curve
                    double dblMinValue;
                    // A failed parse leaves the out value at 0, so an unreadable device minimum or
                    // maximum becomes 0. Each bound is then passed by ref to CheckNAN, which may
                    // change it in place before it is used for the axis.
                    double.TryParse(arr_m_DevMinValue[iIndex], NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMinValue);
                    CheckNAN(ref dblMinValue);
                    double dblMaxValue;
                    double.TryParse(arr_m_DevMaxValue[iIndex], NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMaxValue);
                    CheckNAN(ref dblMaxValue);
                    double dblCheck;
                    // ObjectNameMin has two roles. If it does not parse as a number, it is taken
                    // as an object name and dtgtxtMinRange1 is rebound to it. If it does parse,
                    // the box just shows the device minimum dblMinValue, and the parsed dblCheck
                    // is not used further.
                    if (!double.TryParse(this.objCurveProp[iIndex].ObjectNameMin, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblCheck))
                    {
                        objRegUnregister = this.dtgtxtMinRange1;
                        objRegUnregister.UnRegister();
                        objRegUnregister = this.dtgtxtMinRange1;
                        // The object name and precision are set between UnRegister and Register,
                        // so the box re-registers under the curve's own name.
                        this.dtgtxtMinRange1.ObjectNameText = objCurveProp[iIndex].ObjectNameMin;
                        this.dtgtxtMinRange1.SetPrecision = objCurveProp[iIndex].Precision;
                        objRegUnregister.Register(objAppletItemManager, objParent);
                    }
                    else
                    {
                        // On this path the box only receives text, formatted with
                        // objCurrentCultureInfo, and is not re-registered.
                        this.dtgtxtMinRange1.Text = dblMinValue.ToString(objCurrentCultureInfo);
                    }

                    // The maximum follows the same rule as the minimum, using ObjectNameMax,
                    // dtgtxtMaxRange1 and dblMaxValue.
                    if (!double.TryParse(this.objCurveProp[iIndex].ObjectNameMax, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblCheck))
                    {
                        objRegUnregister = this.dtgtxtMaxRange1;
                        objRegUnregister.UnRegister();
                        objRegUnregister = this.dtgtxtMaxRange1;
                        this.dtgtxtMaxRange1.ObjectNameText = this.objCurveProp[iIndex].ObjectNameMax;
                        this.dtgtxtMaxRange1.SetPrecision = objCurveProp[iIndex].Precision;
                        objRegUnregister.Register(objAppletItemManager, objParent);

                    }
                    else
                    {
                        this.dtgtxtMaxRange1.Text = dblMaxValue.ToString(objCurrentCultureInfo);
                    }

                    // Points are cleared before the axis is rescaled, so the previous curve's data
                    // is not drawn against the new range.
                    this.chartControl1.Series[0].Points.Clear();
                    this.chartControl1.PrimaryYAxis.Range.Min = dblMinValue;
                    this.chartControl1.PrimaryYAxis.Range.Max = dblMaxValue;
                    // The Y tick spacing splits the range evenly: a minimum of 0, a maximum of 100
                    // and intYAxisIntervals of 5 give an interval of 20. The division is done in
                    // double, so an interval count of 0 gives an infinite or NaN step rather than
                    // an exception.
                    this.chartControl1.PrimaryYAxis.Range.Interval = (dblMaxValue - dblMinValue) / this.intYAxisIntervals;
                    // The axis title is the selected curve's unit, and the series fill uses the
                    // color shown in picCurve1Color as a solid brush.
                    this.chartControl1.PrimaryYAxis.Title = arr_m_Unit[iIndex];
                    this.chartControl1.Series[0].Style.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.PatternStyle.None, this.picCurve1Color.BackColor,
                        this.picCurve1Color.BackColor);

                }
            }
            catch (InvalidCastException exConvert)
            {
                // Only invalid-cast and argument errors are caught here. They are logged with
                // their stack trace, and the control keeps whatever state the earlier steps
                // produced.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.ERROR, exConvert.Message + exConvert.StackTrace);
            }
            catch (ArgumentException exArguement)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.ERROR, exArguement.Message + exArguement.StackTrace);
            }
        }

        /// <summary>
        /// In Analysis Mode loads a trend data file, otherwise starts or stops the auto scrolling of the trend.
        /// </summary>
        private void AutoScrollTrend()
        {
            // In Analysis Mode, it plays on the corresponding Loaded Trend File.
            if(blnAnalysisMode== true)
            {
                // blnCanCompare is cleared first, so it stays false unless the check after loading
                // succeeds.
                blnCanCompare = false; 
                LoadDataFile();
                // Comparing is offered only when a primary file is loaded and no compare file is.
                // The check uses the flags as they stand after LoadDataFile returns.
                if (blnFileLoaded && !blnCompareFileLoaded)
                    blnCanCompare = true;
                else
                    blnCanCompare = false;

                if (blnCanCompare) // Draw the New Compare Button
                {
                    // Only this path adds a compare button and enables the X-axis format combo.
                    // Every other analysis case disables the combo.
                    AddCompareButton();
                    blnCompareFileLoaded = false; // Make The Compare Button is Deactive.

                    // Enable Custom Time Combo.
                    this.cmbXAxisFormat.Enabled = true;

                }
                else // Close The Compare Loaded File.
                {
                    // Disable Custom Time Combo.
                    this.cmbXAxisFormat.Enabled = false;
                }

            }

            else // In Realtime Mode, toggle the auto scrolling.
            {
                // Each call flips the flag, so two calls return to the starting state. The toolbar
                // image and blnAutoScrollActive are then set to match.
                blnAutoScroll = !blnAutoScroll;

                // The toolbar item at index 6 receives the play or pause image. The as cast yields
                // null if that item is not a ChartToolBarItem.
                Syncfusion.Windows.Forms.Chart.ChartToolBarItem objToolBarItem =
                    this.chartControl1.ToolBar.Items[6] as ChartToolBarItem;
                if (blnAutoScroll)
                {
                    // The image shows the action the next click performs: pause while scrolling,
                    // play while stopped. The bitmap is read from an embedded resource located by
                    // the DTGTrend type.
                    objToolBarItem.Image = new Bitmap(typeof(DTGTrend), BMP_PAUSE);
                    // SetToolTip reads blnAutoScrollActive, so setting the tooltip after this
                    // toggle keeps it in step with the new image.
                    blnAutoScrollActive = true;

                }
                else
                {
                    objToolBarItem.Image = new Bitmap(typeof(DTGTrend), BMP_PLAY);
                    blnAutoScrollActive = false;

                } 
            }
        }

        /// <summary>
        /// Set the Tool tip for the Appropriate Tool Bar Item.
        /// </summary>
        /// <param name="chTBarItem"></param>
        private void SetToolTip(ref Syncfusion.Windows.Forms.Chart.ChartToolBarItem chTBarItem)
        {
            // strTip starts empty, so an item whose Name matches none of the cases gets an empty
            // tooltip.
            string strTip = string.Empty;
            try
            {
                // The tip texts come through TextFromResource rather than fixed strings. Only the
                // HISTORY and AUTO_SCROLL tips depend on the current mode.
                switch (chTBarItem.Name)
                {
                    case LEFT: // Left ToolBar Item.
                        strTip = TextFromResource(RES_SCROLL_LEFT);
                        break;
                    case RIGHT: // Right Toolbar Item.
                        strTip = TextFromResource(RES_SCROLL_RIGHT);
                        break;
                    case ZOOM_IN: // Zoom In ToolBarItem.
                        strTip = TextFromResource(RES_ZOOM_IN);
                        break;
                    case ZOOM_OUT: // Zoom Out ToolBarItem.
                        strTip = TextFromResource(RES_ZOOM_OUT);
                        break;
                    case PRINT: // Print ToolBarItem.
                        strTip = TextFromResource(RES_PRINT);
                        break;
                    case HISTORY: // History ToolBarItem.
                        // In analysis mode the history button carries the online tip, and in live
                        // mode it carries the history tip.
                        if (blnAnalysisMode)
                            strTip = TextFromResource(RES_ONLINE);
                        else
                            strTip = TextFromResource(RES_HISTORY);
                        break;
                    case AUTO_SCROLL: // Auto Scroll ToolBarItem.
                        // AUTO_SCROLL has three possible tips. Analysis mode gets the load tip.
                        // Live mode gets stop or start depending on blnAutoScrollActive as last
                        // set by AutoScrollTrend.
                        if (blnAnalysisMode)
                        {
                            strTip = TextFromResource(RES_LOAD);
                        }
                        else
                        {
                            if (blnAutoScrollActive)
                                strTip = TextFromResource(RES_AUTO_SCROLL_STOP);
                            else
                                strTip = TextFromResource(RES_AUTO_SCROLL_START);
                        }
                        break;
                    case COMPARE: // Compare ToolBarItem.
                        strTip = TextFromResource(RES_COMPARE);
                        break;
                }

                // The tip is assigned even when empty, which clears any earlier tip on an item
                // with an unmatched name.
                chTBarItem.ToolTip = strTip;
            }
            catch (NullReferenceException exNullReferenceException)
            {
                // A NullReferenceException, for example from a null chTBarItem, is logged, and the
                // item's tooltip stays as it was.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.ERROR, exNullReferenceException.Message + exNullReferenceException.StackTrace);
            }
        }

        /// <summary>
        /// Scroll the Trend in to the Left Irrespective of the Scope. Always maintain the scope / Zoom.
        /// </summary>
        private void ScrollLeft()
        {
            // Default mode moves both ends of the X range back by dblTimeScope times
            // TEN_PERCENTAGE seconds, so the window's width is kept. The tick interval is
            // dblTimeScope / intXAxisIntervals seconds: a 600 s scope with 10 intervals gives a
            // tick every 60 s.
            if (this.blnCustomTime == false)
                this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(-1 * this.dblTimeScope * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(-1 * this.dblTimeScope * TEN_PERCENTAGE),
                    this.dblTimeScope / this.intXAxisIntervals,
                    ChartDateTimeIntervalType.Seconds);
            else
            {
                // In custom time mode the step comes from the zoom field for the format selected
                // in cmbXAxisFormat. Each format has a fixed tick interval: 100 ms, 5 s for both
                // second formats, 5 minutes, 2 hours, 3 days and 1 month. An index that matches no
                // case, such as -1, leaves the range unchanged.
                switch (this.cmbXAxisFormat.SelectedIndex)
                {
                    case (int)CustomTimeIndex.Millisecond:

                        // The millisecond case is the only one that shifts with AddMilliseconds,
                        // so dblZoomMilliSecond is read as milliseconds.
                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddMilliseconds(-1 * this.dblZoomMilliSecond * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddMilliseconds(-1 * this.dblZoomMilliSecond * TEN_PERCENTAGE),
                    100,
                    ChartDateTimeIntervalType.Milliseconds);
                        break;
                    case (int)CustomTimeIndex.Seconds_15:

                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(-1 * this.dblZoomSeconds_15 * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(-1 * this.dblZoomSeconds_15 * TEN_PERCENTAGE),
                    5,
                    ChartDateTimeIntervalType.Seconds);
                        break;
                    case (int)CustomTimeIndex.Second:

                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(-1 * this.dblZoomSecond * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(-1 * this.dblZoomSecond * TEN_PERCENTAGE),
                    5,
                    ChartDateTimeIntervalType.Seconds);
                        break;
                    case (int)CustomTimeIndex.Minute:

                        // The minute, hour, day and month cases still shift with AddSeconds.
                        // dblZoomMinute, dblZoomHour, dblZoomDay and dblZoomMonth are therefore
                        // taken as second counts, even though the tick unit changes.
                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(-1 * this.dblZoomMinute * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(-1 * this.dblZoomMinute * TEN_PERCENTAGE),
                    5,
                    ChartDateTimeIntervalType.Minutes);
                        break;
                    case (int)CustomTimeIndex.Hour:

                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(-1 * this.dblZoomHour * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(-1 * this.dblZoomHour * TEN_PERCENTAGE),
                    2,
                    ChartDateTimeIntervalType.Hours);
                        break;
                    case (int)CustomTimeIndex.Day:

                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(-1 * this.dblZoomDay * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(-1 * this.dblZoomDay * TEN_PERCENTAGE),
                    3,
                    ChartDateTimeIntervalType.Days);
                        break;
                    case (int)CustomTimeIndex.Month:

                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(-1 * this.dblZoomMonth * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(-1 * this.dblZoomMonth * TEN_PERCENTAGE),
                    1,
                    ChartDateTimeIntervalType.Months);
                        break;

                }
            }


        }

        /// <summary>
        /// Scroll the Trend to Right, Irrespective of Time Scope.
        /// </summary>
        private void ScrollRight()
        {

            // Mirrors ScrollLeft with positive offsets: the same step size and tick interval for
            // each mode and format, moving the window later in time.
            if (this.blnCustomTime == false)
                this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(this.dblTimeScope * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(this.dblTimeScope * TEN_PERCENTAGE),
                    this.dblTimeScope / this.intXAxisIntervals,
                    ChartDateTimeIntervalType.Seconds);
            else
            {
                // The custom-format cases match ScrollLeft case by case, including the AddSeconds
                // shift for the minute through month formats and the unchanged range for an
                // unmatched index.
                switch (this.cmbXAxisFormat.SelectedIndex)
                {
                    case (int)CustomTimeIndex.Millisecond:

                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddMilliseconds(this.dblZoomMilliSecond * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddMilliseconds(this.dblZoomMilliSecond * TEN_PERCENTAGE),
                    100,
                    ChartDateTimeIntervalType.Milliseconds);
                        break;
                    case (int)CustomTimeIndex.Seconds_15:

                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(this.dblZoomSeconds_15 * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(this.dblZoomSeconds_15 * TEN_PERCENTAGE),
                    5,
                    ChartDateTimeIntervalType.Seconds);
                        break;
                    case (int)CustomTimeIndex.Second:

                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(this.dblZoomSecond * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(this.dblZoomSecond * TEN_PERCENTAGE),
                    5,
                    ChartDateTimeIntervalType.Seconds);
                        break;
                    case (int)CustomTimeIndex.Minute:

                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(this.dblZoomMinute * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(this.dblZoomMinute * TEN_PERCENTAGE),
                    5,
                    ChartDateTimeIntervalType.Minutes);
                        break;
                    case (int)CustomTimeIndex.Hour:

                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(this.dblZoomHour * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(this.dblZoomHour * TEN_PERCENTAGE),
                    2,
                    ChartDateTimeIntervalType.Hours);
                        break;
                    case (int)CustomTimeIndex.Day:

                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(this.dblZoomDay * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(this.dblZoomDay * TEN_PERCENTAGE),
                    3,
                    ChartDateTimeIntervalType.Days);
                        break;
                    case (int)CustomTimeIndex.Month:

                        this.chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(this.chartControl1.PrimaryXAxis.DateTimeRange.Start.
                    AddSeconds(this.dblZoomMonth * TEN_PERCENTAGE),
                    this.chartControl1.PrimaryXAxis.DateTimeRange.End.AddSeconds(this.dblZoomMonth * TEN_PERCENTAGE),
                    1,
                    ChartDateTimeIntervalType.Months);
                        break;
                }
            }
        }
        #endregion
       

        #region Public Properties
        /// <summary>
        /// ObjectNameTrend property is used to get or set the File Name of the View file.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix"),
        Description("Assign the SVDObject to save the View Settings")]
        public string ObjectNameTrend
        {
            get { return this.strObjectNameTrend; }
            set
            {
                // The name is stored as given, and blnNoTrendData records whether it is null or
                // empty. Clearing the name therefore marks the control as having no trend data.
                this.strObjectNameTrend = value;
                if (string.IsNullOrEmpty(value))
                    this.blnNoTrendData = true;
                else
                    this.blnNoTrendData = false;

            }
        }

        /// <summary>
        /// Gets /Sets the Time Base value; values below 1 are set to 1.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public string TimeBase
        {
            // The getter formats with objCurrentCultureInfo. The setter parses with that culture
            // when it is set and with the current thread culture otherwise.
            get { return this.intTimeBase.ToString(objCurrentCultureInfo); }
            set
            {
                try
                {
                    // iTemp stays 0 when parsing fails, so empty, non-numeric or out-of-range text
                    // becomes 1, as does any value below 1. For example, "0" or "abc" gives 1 and
                    // "5" gives 5. NumberStyles.Any also accepts a value whose decimals are all
                    // zero, such as 2.0 in a culture that uses a point.
                    int iTemp = 0;
                    if (objCurrentCultureInfo != null)
                        int.TryParse(value, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out iTemp);
                    else
                        int.TryParse(value, out iTemp);
                    if (iTemp < 1)
                        this.intTimeBase = 1;
                    else
                        this.intTimeBase = iTemp;
                }
                catch (InvalidCastException exConvert)
                {
                    objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.ERROR, exConvert.Message + exConvert.StackTrace);
                }
                catch (ArgumentException exArguement)
                {
                    objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.ERROR, exArguement.Message + exArguement.StackTrace);
                }
            }
        }

        /// <summary>
        /// Gets / Sets the Caption ID text for GUI.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public string CaptionId
        {
            get { return strCaptionID; }
            set { strCaptionID = value; }
        }

        /// <summary>
        /// Gets / Sets the ToolTipTextID for GUI.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public string ToolTipTextId
        {
            get { return strToolTipTextID; }
            set { strToolTipTextID = value; }
        }

        /// <summary>
        ///  Gets / Sets the Status Type for the Control.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix"),
        Description("This property sets the Status Type ")]
        public DRAVEVIO.DTM500.Library.enmStatusType StatusType
        {
            get 
            {
                return enmStatusTypeValue;
            }
            set 
            {
                enmStatusTypeValue = value;
            }
        }

        /// <summary>
        /// EnableAutoSave property is used to get or set Autosave property
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public bool EnableAutoSave
        {
            get { return blnAutoSave; }
            set
            {
                blnAutoSave = value;

                if (blnAutoSave)
                {
                    // Turning auto save on starts tmrValues and calls FormTrendLogFileName.
                    // Turning it off only stops the timer.
                    this.tmrValues.Start();
                    FormTrendLogFileName();

                }
                else
                {
                    this.tmrValues.Stop();
                }
            }
        }

        /// <summary>
        /// SavePath property is used to get or set the Logfile path.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public string SavePath
        {
            get { return strSavePath; }
            set
            {
                // Each assignment updates lblPath and calls FormTrendLogFileName again, whether or
                // not auto save is on.
                strSavePath = value;

                this.lblPath.Text = strSavePath;

                FormTrendLogFileName();
            }
        }

        /// <summary>
        /// TimeScopeInSeconds property is used to get or set the Time Scope for Trend.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public double TimeScopeInSeconds
        {
            get { return dblTimeScope; }
            set
            {
                // The value is only stored here. ScrollLeft and ScrollRight read it for the step
                // and the tick interval in default mode, so a change takes effect on the next
                // scroll.
                dblTimeScope = value;                
            }
        }

        /// <summary>
        /// XAxisIntervals property is used to get or set the XAxis Interval values.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public int XAxisIntervals
        {
            get { return intXAxisIntervals; }
            set
            {
                // This is the divisor of the default-mode X tick interval in the scroll methods. A
                // value of 0 makes that interval infinite or NaN, because the division is done in
                // double.
                intXAxisIntervals = value;
            }
        }

        /// <summary>
        /// YAxisIntervals property is used to get or set the YAxis Interval values.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public int YAxisIntervals
        {
            get { return intYAxisIntervals; }
            // This is the divisor of the Y-axis interval that RefreshCombo1 sets in analysis mode.
            set { intYAxisIntervals = value; }
        }

        /// <summary>
        /// EnableAutoScroll property is used to get or set the EnableAutoScroll.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public bool EnableAutoScroll
        {
            get { return blnAutoScroll; }
            set
            {
                // Sets the flag without touching the toolbar image or blnAutoScrollActive, both of
                // which AutoScrollTrend updates when it toggles.
                blnAutoScroll = value;
            }
        }

        /// <summary>
        /// DrawGrid property is used to get or set the DrawGrid.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public bool DrawGrid
        {
            get { return blnDrawGrid; }
            set
            {
                // The value is applied to both axes before it is stored, so the getter reports the
                // last value set here.
                this.chartControl1.PrimaryXAxis.DrawGrid = value;
                this.chartControl1.PrimaryYAxis.DrawGrid = value;
                blnDrawGrid = value;
            }
        }

        /// <summary>
        /// GridColor property is used to get or set the GridColor.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public Color GridColor
        {
            get { return clrGridColor; }
            set
            {
                // The grid line color is applied to both the X and the Y axis.
                this.chartControl1.PrimaryXAxis.GridLineType.ForeColor = value;
                this.chartControl1.PrimaryYAxis.GridLineType.ForeColor = value;
                clrGridColor = value;
            }
        }

        /// <summary>
        /// BackColor property is used to get or set the BackColor.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public Color ChartBackColor
        {
            get { return clrBackColor; }
            set
            {
                // The color is applied to the control, the chart area and the chart background,
                // each as a brush with no pattern and the same color on both sides.
                this.chartControl1.BackColor = value;
                this.chartControl1.ChartArea.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.PatternStyle.None, value, value);
                this.chartControl1.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.PatternStyle.None, value, value);
                clrBackColor = value;
            }
        }

        /// <summary>
        /// AreaColor property is used to get or set the AreaColor.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public Color AreaColor
        {
            get { return clrAreaColor; }
            set
            {
                // Sets only the chart interior brush, which is separate from the area and
                // background brushes that ChartBackColor sets.
                this.chartControl1.ChartInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.PatternStyle.None, value, value);
                clrAreaColor = value;
            }
        }

        /// <summary>
        /// EnableZoom property is used to get or set the EnableZoom.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public bool EnableZoom
        {
            get { return blnEnableZoom; }
            set
            {
                // The value is only stored. ZoomIn and ZoomOut do not check it.
                blnEnableZoom = value;

            }
        }

        /// <summary>
        /// ConfigFilename property is used to get or set the Trend Configuration file Name.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public string ConfigFilename
        {
            get { return strTrendConfigFileName; }
            set { strTrendConfigFileName = value; }
        }

        /// <summary>
        /// LogFilename property is used to get or set the Log file name.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public string LogFilename
        {
            get { return strLogFileName; }
            set { strLogFileName = value; }
        }

        /// <summary>
        /// Browsable(false) keeps this property out of the designer's property grid, and internal
        /// keeps it out of other assemblies.
        /// </summary>
        [Browsable(false),
        Category("PelvoLix")]
        internal bool CustomTime
        {
            get { return blnCustomTime; }
            set
            {
                // Switching custom time on shows the X-axis format combo and its label and reloads
                // the combo, and switching it off hides them. The flag also makes ScrollLeft and
                // ScrollRight take their step from the combo's selected format.
                blnCustomTime = value;
                if (blnCustomTime == false) // Disable Custom Time.
                {
                    this.cmbXAxisFormat.Visible = false;
                    this.lblScale.Visible = false;
                }
                else
                {
                    this.cmbXAxisFormat.Visible = true;
                    this.lblScale.Visible = true;
                    LoadCustomTimeCombo();
                }
            }
        }
        /// <summary>
        /// Gives the information about the status of the connection
        /// </summary>
        internal bool ConnectStatus
        {
            get { return this.blnConnectStatus; }
            set { this.blnConnectStatus = value; }
        }

        /// <summary>
        /// Gives the information about the status of the registration
        /// </summary>
        internal bool RegisterStatus
        {
            get { return this.blnRegisterStatus; }
            set { this.blnRegisterStatus = value; }
        }
        #endregion //Public Properties

        #region property declaration

        /// <summary>
        /// Gets / Sets the Help Context Id for the GUI.
        /// </summary>
        [Browsable(true),
        Category("PelvoLix")]
        public int HelpContextId
        {
            get { return this.intHelpContextId; }
            set { this.intHelpContextId = value; }
        }

        #endregion

        #region IContextHelp Members
        /// <summary>
        /// The explicit interface implementation exposes HelpContextId read-only to IContextHelp
        /// callers.
        /// </summary>
        int IContextHelp.ContextHelpID
        {
            get { return this.HelpContextId; }
        }
        #endregion  
    }
}
