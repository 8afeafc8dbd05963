/*
 * Feeds process values into up to five chart series and keeps the chart's time axis framed around
 * them. Each update carries a signal index; RefreshValue, RefreshUnit and RefreshMinMax compare
 * that index with the selection of each curve combo box, limited by intConfigCurveCount, and pass
 * matches on to DrawCurve, the Y axis titles or SetAxisMinMax. DrawCurve stamps a point with the
 * local clock or, in custom-time mode, with the parsed timestamp that came with it. In custom-time
 * mode it records the first accepted stamp in dtStartTime and the latest in strTimeValue, and
 * SetXaxisTimeFormat uses both to place the X window. SetXaxisTimeFormat1 and
 * SetHistoryXaxisTimeFormat frame the axis around a single reference time instead. When
 * blnAnalysisMode is set, the drawing, unit and min/max methods return at once, so live updates
 * leave the chart as it is.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Syncfusion.Windows.Forms.Chart;    
using System.Diagnostics;

namespace JALTAVAN
{
    /// <summary>
    /// This class creats Chart and binding data to the user control.
    /// User can see trend of the process values for diffrent time range
    /// between two teams.
    /// </summary>
    public sealed partial class DTGTrend : UserControl, DRAVEVIO.DTM500.Library.IRegUnregister, DRAVEVIO.DTM500.Library.IContextHelp
    {
        #region Public method
        /// <summary>
        /// This method is used to refresh the DIA trends curves.
        /// This method does not add time stamp to the plotted values.
        /// </summary>
        /// <param name="intIndex">
        /// Value is index of the combo box from combo boxes placed
        /// in the UI.
        /// </param>
        /// <param name="strValue">
        /// Value is curve values.
        /// </param>
        private void RefreshValue(int intIndex, string strValue)
        {
            // intIdx counts the curve slots already passed, so each later combo is consulted only
            // while its position is below intConfigCurveCount. For example, with a count of 3,
            // cmbCurve4 and cmbCurve5 are skipped even if they select intIndex.
            int intIdx = 0;
            try
            {
                // With no configured curves nothing is drawn. Any positive count includes slot 0,
                // so cmbCurve1 needs no intIdx test of its own.
                if (intConfigCurveCount > 0)
                {
                    // intIndex is compared with each combo's selection independently, so a signal
                    // chosen in two combos draws into both series in one call.
                    if ((cmbCurve1.SelectedIndex == intIndex))
                    {
                        if (this.InvokeRequired)
                        {
                            // From a non-UI thread the draw is posted to the control's thread, and
                            // EndInvoke then blocks until that delegate has run. The caller
                            // therefore returns only after the point for curve 1 has been added.
                            IAsyncResult result = this.BeginInvoke((MethodInvoker)delegate
                            {
                                DrawCurve(0, strValue);
                            });
                            this.EndInvoke(result);
                        }
                        else
                        {
                            DrawCurve(0, strValue);
                        }
                    }
                    // intIdx advances whether or not curve 1 matched, so it always equals the
                    // position of the combo being tested next.
                    intIdx++;
                    if (intIdx < intConfigCurveCount)
                    {
                        // Slot 1 is reached only when at least two curves are configured.
                        if ((cmbCurve2.SelectedIndex) == intIndex)
                        {
                            if (this.InvokeRequired)
                            {
                                // As for curve 1, this waits on EndInvoke, so the draw for series
                                // 1 finishes before the next combo is checked.
                                IAsyncResult result = this.BeginInvoke((MethodInvoker)delegate
                                {
                                    DrawCurve(1, strValue);
                                });
                                this.EndInvoke(result);
                            }
                            else
                            {
                                DrawCurve(1, strValue);
                            }
                        }
                    }
                    intIdx++;
                    // Slot 2 is tested only with three or more configured curves.
                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve3.SelectedIndex) == intIndex)
                        {
                            if (this.InvokeRequired)
                            {
                                // For curves 3 to 5 the draw is posted with BeginInvoke alone and
                                // nothing waits on it. This method can therefore return before
                                // those points are plotted; they are added later on the UI thread.
                                this.BeginInvoke((MethodInvoker)delegate
                                {
                                    DrawCurve(2, strValue);
                                });
                            }
                            else
                            {
                                DrawCurve(2, strValue);
                            }
                        }
                    }
                    intIdx++;
                    // Slot 3 needs at least four configured curves.
                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve4.SelectedIndex) == intIndex)
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate
                                {
                                    DrawCurve(3, strValue);
                                });
                            }
                            else
                            {
                                DrawCurve(3, strValue);
                            }
                        }
                    }
                    intIdx++;
                    // Slot 4, the last combo, needs intConfigCurveCount of five or more.
                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve5.SelectedIndex) == intIndex)
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate 
                                {
                                    DrawCurve(4, strValue);
                                });
                            }
                            else
                            {
                                DrawCurve(4, strValue);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is traced with its message and stack and then rethrown by a bare
                // throw, so the caller receives the original exception. DrawCurve handles its own
                // cast, argument and null errors, so those are logged there and do not reach this
                // handler.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// This method is used to refresh the DIA trends curves.
        /// This method adds time stamp to the plotted values.
        /// </summary>
        /// <param name="intIndex">
        /// Value is index of the combo box from combo boxes placed
        /// in the UI.
        /// </param>
        /// <param name="strValue">
        /// Value of the curve.
        /// </param>
        /// <param name="strTime">
        /// Value is time when received curve values.
        /// </param>
        private void RefreshValue(int intIndex, string strValue, string strTime)
        {
            // This uses the same slot counting as the two-argument overload. Here every curve,
            // including 3 to 5, waits on EndInvoke after posting.
            int intIdx = 0;
            try
            {
                if (intConfigCurveCount > 0)
                {
                    // A signal selected in several combos is drawn into each of those series, with
                    // the same value and timestamp.
                    if ((cmbCurve1.SelectedIndex == intIndex))
                    {
                        if (this.InvokeRequired)
                        {
                            IAsyncResult result = this.BeginInvoke((MethodInvoker)delegate
                            {
                                DrawCurve(0, strValue, strTime);
                            });
                            this.EndInvoke(result);
                        }
                        else
                        {
                            DrawCurve(0, strValue, strTime);
                        }
                    }
                    intIdx++;
                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve2.SelectedIndex) == intIndex)
                        {
                            if (this.InvokeRequired)
                            {
                                // The delegate captures strValue and strTime, so the UI thread
                                // sees the values from this call even though it runs the draw
                                // later.
                                IAsyncResult result = this.BeginInvoke((MethodInvoker)delegate
                                {
                                    DrawCurve(1, strValue, strTime);
                                });
                                this.EndInvoke(result);
                            }
                            else
                            {
                                DrawCurve(1, strValue, strTime);
                            }
                        }
                    }
                    intIdx++;
                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve3.SelectedIndex) == intIndex)
                        {
                            if (this.InvokeRequired)
                            {
                                IAsyncResult result = this.BeginInvoke((MethodInvoker)delegate
                                {
                                    DrawCurve(2, strValue, strTime);
                                });
                                this.EndInvoke(result);
                            }
                            else
                            {
                                DrawCurve(2, strValue, strTime);
                            }
                        }
                    }
                    intIdx++;
                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve4.SelectedIndex) == intIndex)
                        {
                            if (this.InvokeRequired)
                            {
                                IAsyncResult result = this.BeginInvoke((MethodInvoker)delegate
                                {
                                    DrawCurve(3, strValue, strTime);
                                });
                                this.EndInvoke(result);
                            }
                            else
                            {
                                DrawCurve(3, strValue, strTime);
                            }
                        }
                    }
                    intIdx++;
                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve5.SelectedIndex) == intIndex)
                        {
                            if ((this.InvokeRequired))
                            {
                                // strTime is passed on unparsed; DrawCurve decides whether to use
                                // it or the clock, depending on blnCustomTime.
                                IAsyncResult result = this.BeginInvoke((MethodInvoker)delegate
                                {
                                    DrawCurve(4, strValue, strTime);
                                });
                                this.EndInvoke(result);
                            }
                            else
                            {
                                DrawCurve(4, strValue, strTime);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
                // The exception is rethrown after tracing, so a failure while marshalling to the
                // UI thread reaches whoever delivered the value.
                throw;
            }
        }

        /// <summary>
        /// This method is used to draw the DIA trends curves for the current time.
        /// This method does not add time stamp to the plotted values.
        /// </summary>
        /// <param name="intCurveNo">Value is curve no.</param>
        /// <param name="strValue">Value is curve value.</param>
        private void DrawCurve(int intCurveNo, string strValue)
        {
            // In analysis mode live values are dropped completely: no point is added and the axis
            // does not scroll.
            if (blnAnalysisMode) { return; }

            try
            {
                // The point gets the local clock time at arrival; the source supplies no time in
                // this overload.
                DateTime dtxDateTime = DateTime.Now;
                double dblValue = 0.0;
                // The value is parsed with the current culture's number format and
                // NumberStyles.Any. For example, "12,5" gives 12.5 in a culture whose decimal
                // separator is a comma. A string that does not parse adds no point, but the axis
                // below still scrolls.
                if (Double.TryParse(strValue,
                                     NumberStyles.Any,
                                     objCurrentCultureInfo.NumberFormat,
                                     out dblValue))
                {
                    
                    chartControl1.Series[intCurveNo].Points.Add(dtxDateTime, dblValue);
                   
                }

                // Auto-scroll keeps a window of dblTimeScope seconds that ends at the newest
                // arrival, split into intXAxisIntervals ticks. For example, 60 and 6 give the
                // range from now−60 s to now with a tick every 10 s. In custom-time mode the
                // window is left alone here.
                if (blnAutoScroll && !blnCustomTime)
                {
                    chartControl1.PrimaryXAxis.DateTimeRange =
                                         new ChartDateTimeRange(
                                         dtxDateTime.AddSeconds(-dblTimeScope), dtxDateTime, dblTimeScope / intXAxisIntervals,
                                         ChartDateTimeIntervalType.Seconds);
                }
            }
            catch (InvalidCastException ex)
            {
                // Only cast errors, argument errors (including subclasses such as
                // ArgumentNullException) and null-reference errors are caught. They are traced,
                // and the method returns without rethrowing, so one bad update does not stop later
                // ones. Other exception types propagate to RefreshValue, which rethrows them.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
            catch (NullReferenceException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method is used to return the difference in seconds between
        /// the first point plotted and current point plotting.
        /// </summary>
        /// <param name="dtStrartTime">
        /// Value is the starting point value.
        /// </param>
        /// <param name="dtEndTime">
        /// Value is the end point value.
        /// </param>
        /// <returns>returns the diffrence.</returns>
        private long GetTimeDifference(DateTime dtStrartTime, DateTime dtEndTime)
        {
            // Subtracting gives a negative span when the end lies before the start. In that case
            // the callers' greater-than checks fail, and they choose the start-anchored window.
            TimeSpan duration = dtEndTime - dtStrartTime;
            // Convert.ToInt64 on a double rounds to the nearest whole second, with halves going to
            // the even neighbour. For example, 14.5 s gives 14 and 15.5 s gives 16, and that
            // rounded count is what SetXaxisTimeFormat compares with each span.
            return Convert.ToInt64(duration.TotalSeconds);
        }

        /// <summary>
        /// This method is used to plot value and time in the argument values.
        /// And set the time as X axis time format if plot time is different
        /// than the date format set from user.
        /// </summary>
        /// <param name="intCurveNo">Value is curve no.</param>
        /// <param name="strValue">Value is curve value.</param>
        /// <param name="strTime">Value is time stamp for the received points.</param>
        private void DrawCurve(int intCurveNo, string strValue, string strTime)
        {
           
            // Analysis mode suppresses timestamped points as well, so the history being examined
            // is not mixed with live data.
            if (blnAnalysisMode) { return; }

            try
            {
                // This is the default stamp. In custom-time mode it is replaced by the parsed
                // strTime; otherwise it is the arrival time, as in the two-argument overload.
                DateTime dtxDateTime = DateTime.Now;                
                double dblValue = 0.0;
                if (Double.TryParse(strValue,
                                     NumberStyles.Any,
                                     objCurrentCultureInfo.NumberFormat,
                                     out dblValue))
                {
                    // Custom-time mode plots the point at the timestamp supplied with the value
                    // rather than at the clock.
                    if (blnCustomTime)
                    {
                        try
                        {
                            String strDateTimeValue = DATE_FMT_YEAR;
                            // ParseExact throws FormatException when strTime does not match
                            // DATE_FMT_YEAR under the current culture, and that is handled just
                            // below. A null strTime throws ArgumentNullException instead, which
                            // the outer ArgumentException handler logs.
                            dtxDateTime = DateTime.ParseExact(strTime,
                                                              strDateTimeValue,
                                                              objCurrentCultureInfo);

                            // Only points that are already recorded can be displayed (not the future).
                            if (dtxDateTime > DateTime.Now) { return; }

                            // strTimeValue holds the latest accepted timestamp, which
                            // SetXaxisTimeFormat uses as the window's right edge and
                            // SetXaxisTimeFormat1 as its centre. It is assigned only after the
                            // future check, so a rejected stamp never becomes the reference.
                            strTimeValue = strTime;
                            chartControl1.Series[intCurveNo].Points.Add(dtxDateTime, dblValue);
                           
                            // The first accepted point fixes dtStartTime, which SetXaxisTimeFormat
                            // uses as the left edge until more than the chosen span has passed.
                            // The X axis format combo is enabled only from this point on, once
                            // both reference times exist.
                            if (this.blnFirstCall)
                            {
                                strStartTime = strTimeValue;
                                // This reparses the string that was just parsed, so for the first
                                // point dtStartTime equals dtxDateTime.
                                dtStartTime = DateTime.ParseExact(strStartTime,
                                                                 strDateTimeValue,
                                                                 objCurrentCultureInfo);

                                this.blnFirstCall = false;
                                cmbXAxisFormat.Enabled = true;
                            }
                        }
                        catch (FormatException ex)
                        {
                            // A malformed timestamp sets blnWrongdateFormat, which keeps the
                            // auto-scroll branch below from calling SetXaxisTimeFormat for this
                            // and every later point. None of these methods clears the flag. The
                            // point itself is dropped, and the method returns before any framing.
                            this.blnWrongdateFormat = true;

                            objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
                            return;
                        }
                    }
                    else
                    {
                        // Outside custom-time mode the point is stamped with the arrival time, and
                        // strTimeValue and dtStartTime are left untouched.
                        chartControl1.Series[intCurveNo].Points.Add(dtxDateTime, dblValue);
                    }
                }
                // This is reached even when the value failed to parse. In clock mode the window
                // still scrolls to now; in custom-time mode SetXaxisTimeFormat frames around the
                // previous strTimeValue.
                if (blnAutoScroll)
                {
                    if (!blnCustomTime)
                    {
                        chartControl1.PrimaryXAxis.DateTimeRange =
                                         new ChartDateTimeRange(
                                         dtxDateTime.AddSeconds(-dblTimeScope), dtxDateTime, dblTimeScope / intXAxisIntervals,
                                         ChartDateTimeIntervalType.Seconds);
                    }
                    else
                    {
                        if (!this.blnWrongdateFormat)
                        {
                            // Only points for a visible series reframe the axis, so values for a
                            // hidden curve do not shift what the user sees.
                            if (chartControl1.Series[intCurveNo].Visible == true)                            
                                this.SetXaxisTimeFormat();                             
                        }
                    }
                }
            }
            catch (InvalidCastException ex)
            {
                // The same three exception types as in the clock-only overload are traced and
                // swallowed here. A future timestamp, by contrast, exits earlier through the plain
                // return and logs nothing.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
            catch (NullReferenceException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
        }
   


        /// <summary>
        /// This method is used to enable / disable chart control.
        /// This method is called at runnable from another class.
        /// </summary>
        /// <param name="value">
        /// Value is true to enable chart control. false to disable 
        /// chart controller.
        /// </param>
        public void EnableChartControl(Boolean value)
        {   
            // Only the chart's Enabled state changes; its series data and axis settings stay as
            // they are.
            chartControl1.Enabled = value;      
        }
        #endregion

        #region Private methods

        /// <summary>
        /// This method is used to set the x axis time on the History tread if any change
        /// occures in the history start time textbox or time range property is changed. 
        /// </summary>
        /// <param name="dtHistoryStartTime">
        /// Value is the History start time got from History dialog.
        /// </param>
        private void SetHistoryXaxisTimeFormat(DateTime dtHistoryStartTime)
        {
            try
            {                
                // The combo's selected index picks a span, a tick step and a label format, and
                // every case shows a window that starts at dtHistoryStartTime and extends forward.
                // An index outside 0 to 6, including −1 when nothing is selected, leaves the axis
                // unchanged.
                switch (cmbXAxisFormat.SelectedIndex)
                {
                    case 0:

                        // Index 0 shows one second after the start, ticked every 101 ms.
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MSEC;
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtHistoryStartTime,
                                                                   dtHistoryStartTime.AddSeconds(1),
                                                                   101,
                                                                   ChartDateTimeIntervalType.Milliseconds);
                        break;
                    case 1:

                        // Index 1 shows one SECONDS_15 span from the start, with ticks every 5
                        // seconds.
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_SEC;
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtHistoryStartTime,
                                                                   dtHistoryStartTime.AddSeconds(SECONDS_15),
                                                                   5,
                                                                   ChartDateTimeIntervalType.Seconds);
                        break;
                    case 2:

                        // Index 2 has the same label format and tick step as index 1, over a
                        // MINUTE span.
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_SEC;
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtHistoryStartTime,
                                                                   dtHistoryStartTime.AddSeconds(MINUTE),
                                                                   5,
                                                                   ChartDateTimeIntervalType.Seconds);
                        break;
                    case 3:

                        // Index 3 labels month, day and time down to minutes, over HOUR seconds,
                        // with 5-minute ticks.
                        chartControl1.PrimaryXAxis.DateTimeFormat = "MMM-dd HH:mm";
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtHistoryStartTime,
                                                                   dtHistoryStartTime.AddSeconds(HOUR),
                                                                   5,
                                                                   ChartDateTimeIntervalType.Minutes);
                        break;
                    case 4:

                        // Index 4 keeps the index 3 labels over a DAY span, with ticks every 2
                        // hours.
                        chartControl1.PrimaryXAxis.DateTimeFormat = "MMM-dd HH:mm";
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtHistoryStartTime, 
                                                                   dtHistoryStartTime.AddSeconds(DAY),
                                                                   2,
                                                                   ChartDateTimeIntervalType.Hours);
                        break;
                    case 5:

                        // Index 5 covers MONTH seconds, with a tick every 3 days.
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MONTH_DAY;
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtHistoryStartTime,
                                                                   dtHistoryStartTime.AddSeconds(MONTH),
                                                                   3, 
                                                                   ChartDateTimeIntervalType.Days);
                        break;
                    case 6:

                        // Index 6 covers YEAR seconds, with one tick per month.
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MON_YEAR;
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtHistoryStartTime,
                                                                   dtHistoryStartTime.AddSeconds(YEAR), 
                                                                   1,
                                                                   ChartDateTimeIntervalType.Months);
                        break;                    
                }
            }
            catch (FormatException ex)
            {
                // A FormatException here is treated like a bad live timestamp: blnWrongdateFormat
                // is set, which also stops DrawCurve's custom-time framing.
                this.blnWrongdateFormat = true;
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentNullException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method is used to set the x axis time on the DIA trend if any change
        /// occures in the X Axis time format property.
        /// </summary>
        private void SetXaxisTimeFormat()
        {
            try
            {
                // Until DrawCurve has accepted a custom timestamp there is no right edge, and the
                // axis is left untouched. SetXaxisTimeFormat1 covers that case by using the clock.
                if (!String.IsNullOrEmpty(strTimeValue))
                {
                    String strDateTimeValue = DATE_FMT_YEAR;
                    // strTimeValue is assigned in DrawCurve only after a successful parse with
                    // this same format and culture, so it is normally readable here.
                    DateTime dtEndTime = DateTime.ParseExact(strTimeValue, strDateTimeValue, objCurrentCultureInfo);
                    // Each span case chooses between two windows. Once the time since dtStartTime
                    // exceeds the span, the window trails and ends at the latest point. Before
                    // that, the window is fixed and starts at the first point, so the trace grows
                    // from the left edge. For example, with a 60 s span, a start at 10:00:00 and a
                    // last point at 10:01:30, 90 > 60 gives the window 10:00:30–10:01:30. A last
                    // point at 10:00:40 gives 40 ≤ 60 and the window 10:00:00–10:01:00.
                    switch (cmbXAxisFormat.SelectedIndex)
                    {
                        case 0:

                            chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MSEC;
                            // The millisecond view ignores the start time and always shows the
                            // last second before the newest point, ticked every 101 ms.
                            chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtEndTime.AddSeconds(-1),
                                                                   dtEndTime,
                                                                   101,
                                                                   ChartDateTimeIntervalType.Milliseconds);
                            break;
                        case 1:

                            chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_SEC;

                            // The test is strictly greater-than, so at exactly one span elapsed
                            // the start-anchored window is still shown; it begins to trail only a
                            // second later.
                            if (GetTimeDifference(dtStartTime, dtEndTime) > SECONDS_15)
                            {
                                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtEndTime.AddSeconds(-SECONDS_15),
                                                                   dtEndTime,
                                                                   5,
                                                                   ChartDateTimeIntervalType.Seconds);
                            }
                            else
                            {
                                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtStartTime,
                                                                   dtStartTime.AddSeconds(SECONDS_15),
                                                                   5,
                                                                   ChartDateTimeIntervalType.Seconds);
                            }
                            break;
                        case 2:

                            chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_SEC;

                            // The MINUTE view uses the same two-way rule and, like index 1, ticks
                            // every 5 seconds.
                            if (GetTimeDifference(dtStartTime, dtEndTime) > MINUTE)
                            {
                                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtEndTime.AddSeconds(-MINUTE),
                                                                   dtEndTime,
                                                                   5,
                                                                   ChartDateTimeIntervalType.Seconds);
                            }
                            else
                            {
                                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtStartTime,
                                                                   dtStartTime.AddSeconds(MINUTE),
                                                                   5,
                                                                   ChartDateTimeIntervalType.Seconds);
                            }
                            break;
                        case 3:

                            chartControl1.PrimaryXAxis.DateTimeFormat = "MMM-dd HH:mm";

                            // For the HOUR view, both windows tick every 5 minutes and use
                            // minute-level labels.
                            if (GetTimeDifference(dtStartTime, dtEndTime) > HOUR)
                            {
                                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtEndTime.AddSeconds(-HOUR),
                                                                   dtEndTime,
                                                                   5,
                                                                   ChartDateTimeIntervalType.Minutes);
                            }
                            else
                            {
                                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtStartTime,
                                                                   dtStartTime.AddSeconds(HOUR),
                                                                   5,
                                                                   ChartDateTimeIntervalType.Minutes);
                            }
                            break;
                        case 4:

                            chartControl1.PrimaryXAxis.DateTimeFormat = "MMM-dd HH:mm";

                            // The DAY view switches to the trailing window after a full day; its
                            // ticks fall every 2 hours.
                            if (GetTimeDifference(dtStartTime, dtEndTime) > DAY)
                            {
                                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtEndTime.AddSeconds(-DAY),
                                                                   dtEndTime,
                                                                   2,
                                                                   ChartDateTimeIntervalType.Hours);
                            }
                            else
                            {
                                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtStartTime,
                                                                   dtStartTime.AddSeconds(DAY),
                                                                   2,
                                                                   ChartDateTimeIntervalType.Hours);
                            }
                            break;
                        case 5:

                            chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MONTH_DAY;

                            // The MONTH view uses 3-day ticks and the day-level label format.
                            if (GetTimeDifference(dtStartTime, dtEndTime) > MONTH)
                            {
                                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtEndTime.AddSeconds(-MONTH),
                                                                   dtEndTime,
                                                                   3,
                                                                   ChartDateTimeIntervalType.Days);
                            }
                            else
                            {
                                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtStartTime,
                                                                   dtStartTime.AddSeconds(MONTH),
                                                                   3,
                                                                   ChartDateTimeIntervalType.Days);
                            }
                            break;
                        case 6:

                            chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MON_YEAR;

                            // The YEAR view uses monthly ticks; until a year has passed it stays
                            // anchored at dtStartTime.
                            if (GetTimeDifference(dtStartTime, dtEndTime) > YEAR)
                            {
                                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtEndTime.AddSeconds(-YEAR),
                                                                   dtEndTime,
                                                                   1,
                                                                   ChartDateTimeIntervalType.Months);
                            }
                            else
                            {
                                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtStartTime,
                                                                   dtStartTime.AddSeconds(YEAR), 
                                                                   1,
                                                                   ChartDateTimeIntervalType.Months);
                            }
                            break;                        
                    }
                }
            }
            catch (FormatException ex)
            {
                // A parse failure of strTimeValue sets blnWrongdateFormat, which from then on
                // blocks the calls from DrawCurve.
                this.blnWrongdateFormat = true;
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentNullException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method is used to set the x axis time on the DIA trend if any change
        /// occures in the X Axis time format property before points are received.
        /// </summary>
        private void SetXaxisTimeFormat1()
        {
            try
            {
                // When no timestamp has been accepted yet, the current time is the reference. This
                // lets the format be chosen before any points arrive.
                DateTime dtxDateTime = DateTime.Now;                
                if (!String.IsNullOrEmpty(strTimeValue))
                {
                    String strDateTimeValue = DATE_FMT_YEAR;
                    dtxDateTime = DateTime.ParseExact(strTimeValue, strDateTimeValue, objCurrentCultureInfo);
                }
                // Unlike SetXaxisTimeFormat, every span case here centres the window on the
                // reference time, with half the span on each side, and dtStartTime is not
                // consulted.
                switch (cmbXAxisFormat.SelectedIndex)
                {
                    case 0:

                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MSEC;
                        // Index 0 is the exception to the centring: it shows the second that ends
                        // at the reference time.
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtxDateTime.AddSeconds(-1),
                                                                   dtxDateTime,
                                                                   101, 
                                                                   ChartDateTimeIntervalType.Milliseconds);
                        break;
                    case 1:

                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_SEC;
                        // Half a SECONDS_15 span lies on each side of the reference, with 5-second
                        // ticks.
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtxDateTime.AddSeconds(-SECONDS_15/2),
                                                                   dtxDateTime.AddSeconds(SECONDS_15/2),
                                                                   5,
                                                                   ChartDateTimeIntervalType.Seconds);
                        break;
                    case 2:

                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_SEC;
                        // For the minute view the half-width is the literal 30 seconds, giving one
                        // minute in total around the reference.
                        chartControl1.PrimaryXAxis.DateTimeRange =  new ChartDateTimeRange(
                                                                    dtxDateTime.AddSeconds(-30),
                                                                    dtxDateTime.AddSeconds(30),
                                                                    5,
                                                                    ChartDateTimeIntervalType.Seconds);
                        break;
                    case 3:

                        chartControl1.PrimaryXAxis.DateTimeFormat = "MMM-dd HH:mm";
                        // The hour view spans MINUTE*30 seconds on each side, with 5-minute ticks.
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtxDateTime.AddSeconds(-MINUTE*30),                                                                   
                                                                   dtxDateTime.AddSeconds(MINUTE*30),
                                                                   5,
                                                                   ChartDateTimeIntervalType.Minutes);
                        break;
                    case 4:

                        chartControl1.PrimaryXAxis.DateTimeFormat = "MMM-dd HH:mm";
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtxDateTime.AddSeconds(-DAY/2), //12Hours
                                                                   dtxDateTime.AddSeconds(DAY/2),
                                                                   2,
                                                                   ChartDateTimeIntervalType.Hours);
                        break;
                    case 5:
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MONTH_DAY;
                        // The month view puts MONTH/2 seconds on each side of the reference, with
                        // 3-day ticks.
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtxDateTime.AddSeconds(-MONTH/2),
                                                                   dtxDateTime.AddSeconds(MONTH/2),
                                                                   3,
                                                                   ChartDateTimeIntervalType.Days);    
                        break;
                    case 6:

                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MON_YEAR;
                        // The year view puts YEAR/2 seconds on each side, with monthly ticks.
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(
                                                                   dtxDateTime.AddSeconds(-YEAR/2),
                                                                   dtxDateTime.AddSeconds(YEAR/2),
                                                                   1,
                                                                   ChartDateTimeIntervalType.Months);
                        break;                    
                }
            }
            catch (FormatException ex)
            {
                // A timestamp that cannot be parsed sets blnWrongdateFormat, and the axis keeps
                // its previous settings.
                this.blnWrongdateFormat = true;
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentNullException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// This method is used to refresh the YAxis titles.
        /// </summary>
        /// <param name="intIndex">
        /// Value is index of combo box item.
        /// </param>
        /// <param name="strValue">
        /// Value is symbolic unit number.
        /// </param>
        private void RefreshUnit(int intIndex, String strValue)
        {
            // In analysis mode unit updates are ignored, so the titles stay those of the data
            // being analysed.
            if (blnAnalysisMode) { return; }

            // This uses the same slot counting as RefreshValue: each combo past the first is
            // checked only while its position is below intConfigCurveCount.
            int intIdx = 0;
            try
            {
                if (intConfigCurveCount > 0)
                {
                    #region curve1
                    if ((cmbCurve1.SelectedIndex == intIndex))
                    {
                        // The series' Y axis title and the caption of the matching value box get
                        // the same text, from separate TextFromResource calls on strValue.
                        chartControl1.Series[0].YAxis.Title = this.TextFromResource(strValue);
                        this.dtgtxtValue1.CaptionUnit = this.TextFromResource(strValue);
                    }
                    #endregion
                    // intIdx advances even when curve 1 did not match, keeping it equal to the
                    // next combo's position.
                    intIdx++;
                    #region curve2
                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve2.SelectedIndex) == intIndex)
                        {
                            chartControl1.Series[1].YAxis.Title = this.TextFromResource(strValue);
                            this.dtgtxtValue2.CaptionUnit = this.TextFromResource(strValue);
                        }
                    }
                    #endregion
                    intIdx++;
                    #region curve3
                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve3.SelectedIndex) == intIndex)
                        {
                            chartControl1.Series[2].YAxis.Title = this.TextFromResource(strValue);
                            this.dtgtxtValue3.CaptionUnit = this.TextFromResource(strValue);
                        }
                    }
                    #endregion
                    intIdx++;
                    #region curve4
                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve4.SelectedIndex) == intIndex)
                        {
                            chartControl1.Series[3].YAxis.Title = this.TextFromResource(strValue);
                            dtgtxtValue4.CaptionUnit = this.TextFromResource(strValue);
                        }
                    }
                    #endregion
                    intIdx++;
                    #region curve5
                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve5.SelectedIndex) == intIndex)
                        {
                            chartControl1.Series[4].YAxis.Title = this.TextFromResource(strValue);
                            dtgtxtValue5.CaptionUnit = this.TextFromResource(strValue);
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
                // After tracing, the exception is rethrown to the caller, just as RefreshValue
                // does.
                throw;
            }
        }

        /// <summary>
        /// This method is used to set chart Y axis value minimum and maximux
        /// values.
        /// </summary>
        /// <param name="curveIndex">
        /// Value is curve index e.g. 0 for curve 1. 
        /// </param>
        /// <param name="arrayIndex">
        /// Value is array index where minimum and maximum
        /// value is stored.
        /// </param>
        private void SetAxisMinMax(int curveIndex, int arrayIndex)
        {
            // Analysis mode keeps the current Y ranges instead of applying configured limits.
            if (blnAnalysisMode) { return; }

            // arr_m_DevMinValue and arr_m_DevMaxValue are indexed by the signal's combo item
            // index, while the series is chosen by curve position.
            double dblValue;
            // The return value is ignored. When the text does not parse, TryParse sets the out
            // value to 0, so the axis minimum becomes 0.
            Double.TryParse(arr_m_DevMinValue[arrayIndex], 
                            NumberStyles.Any,
                            objCurrentCultureInfo.NumberFormat,
                            out dblValue);
            // NumberStyles.Any still accepts the culture's NaN symbol. A NaN result is forced to 0
            // so that the range and the interval below stay numeric.
            if (Double.IsNaN(dblValue))
            {
                dblValue = 0;                
            }
            chartControl1.Series[curveIndex].YAxis.Range.Min = dblValue;

            double dblValue1;
            // The maximum follows the same rule: text that cannot be parsed gives 0.
            Double.TryParse(arr_m_DevMaxValue[arrayIndex],
                            NumberStyles.Any,
                            objCurrentCultureInfo.NumberFormat,
                            out dblValue1);
            if (Double.IsNaN(dblValue1))
            {
                dblValue1 = 0;                
            }
            chartControl1.Series[curveIndex].YAxis.Range.Max = dblValue1;

            // The interval divides the range into intYAxisIntervals steps. For example, a minimum
            // of 0, a maximum of 100 and 5 intervals give a step of 20. If both limits failed to
            // parse, 0 and 0 give an interval of 0.
            chartControl1.Series[curveIndex].YAxis.Range.Interval = (dblValue1 - dblValue) / intYAxisIntervals;
        }

        /// <summary>
        /// This method is used to refresh the minimum and maximum values.
        /// </summary>
        /// <param name="intIndex">
        /// Value is selected index of the combo box.
        /// </param>
        private void RefreshMinMax(int intIndex)
        {
            // This uses the same slot counting as RefreshValue and RefreshUnit, so only configured
            // curves take new limits.
            int intIdx = 0;
            try
            {
                if (intConfigCurveCount > 0)
                {
                    if ((cmbCurve1.SelectedIndex == intIndex))
                    {
                        // The curve position picks the series, and intIndex picks the min/max
                        // array entry.
                        SetAxisMinMax(0, intIndex);
                    }

                    intIdx++;

                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve2.SelectedIndex) == intIndex)
                        {
                            SetAxisMinMax(1, intIndex);
                        }
                    }

                    intIdx++;

                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve3.SelectedIndex) == intIndex)
                        {
                            SetAxisMinMax(2, intIndex);
                        }

                    }

                    intIdx++;

                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve4.SelectedIndex) == intIndex)
                        {
                            SetAxisMinMax(3, intIndex);
                        }
                    }

                    intIdx++;

                    if (intIdx < intConfigCurveCount)
                    {
                        if ((cmbCurve5.SelectedIndex) == intIndex)
                        {
                            SetAxisMinMax(4, intIndex);
                        }
                    }
                }
            }
            catch (InvalidCastException ex)
            {
                // Unlike RefreshValue and RefreshUnit, these errors are traced and not rethrown,
                // so a failed limit update leaves the caller running.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
            catch (NullReferenceException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.TYPEERROR, ex.Message + ex.StackTrace);
            }
        }
        #endregion  


    }
}
