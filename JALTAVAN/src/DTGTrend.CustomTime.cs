/*
 * Keeps the trend chart's time axis and its curve registrations in step with the time being
 * viewed. Two scaling routines measure how far a reference time lies before DateTime.Now. Each
 * then picks an x-axis label format and a ChartDateTimeRange that ends at that time; the string
 * variant also moves cmbXAxisFormat to a matching entry and flags input it cannot parse.
 * Custom-time plotting walks m_CustomTimeValues, refreshes each non-empty slot for the given time,
 * logs that time and then stores it in strTimeValue, with each UI step marshalled to the control's
 * thread and waited for. The five curve combo handlers register or unregister a trend object and
 * its panel items when a combo is enabled or disabled, then re-check the timer unless custom time
 * is active.
 */
using System;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Syncfusion.Windows.Forms.Chart;

namespace JALTAVAN
{
    /// <summary>
    /// This plots Instantaneous trend values
    /// </summary>
    public sealed partial class DTGTrend : UserControl, IRegUnregister, IContextHelp
    {
        /// <summary>
        /// Object to help traces
        /// </summary>
        internal static DTGDebuggerHelper objDebugger = DTGDebuggerHelper.GetInstance;

        /// <summary>
        /// To set the x axis when the analsysis mode is true
        /// </summary>
        /// <param name="timeValue">Date time the scaling is based on</param>
        private void SetScalingXaxisForHistory(DateTime timeValue)
        {
            // Branches are tried from the shortest band upward, and the first band whose upper
            // bound exceeds the difference picks the format. Each range ends at the given time and
            // reaches back by that band's upper bound in seconds, so the visible window always
            // contains the time itself.
            try
            {
                DateTime dt = timeValue;
                // Subtracting DateTime values ignores their Kind, so timeValue is compared with
                // local DateTime.Now as is. Convert.ToInt64 rounds TotalSeconds to the nearest
                // whole number, halves to even. So 0.4 s becomes 0 and takes the millisecond band,
                // while 0.6 s becomes 1 and takes the SECONDS_15 band. A time in the future gives
                // a negative difference and also lands in the first band.
                TimeSpan timeDifference = DateTime.Now - dt;
                //Convert the timedifference to seconds.
                long timedifference = Convert.ToInt64(timeDifference.TotalSeconds);

                //Set Datetimeformat for x axis and set the scaling accordingly.
                if (timedifference < 1)
                {
                    chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MSEC;
                    // Sub-second case: the window reaches one second back from dt with a tick
                    // every 100 milliseconds, which gives about ten ticks.
                    chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-1), dt, 100, ChartDateTimeIntervalType.MilliSeconds);
                }
                else if (timedifference >= 1 && timedifference < SECONDS_15)
                {
                    chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_SEC;
                    // A window of SECONDS_15 seconds ending at dt, with a tick every 5 seconds.
                    chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-SECONDS_15), dt, 5, ChartDateTimeIntervalType.Seconds);
                }
                else if (timedifference >= SECONDS_15 && timedifference < MINUTE)
                {
                    chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_SEC;
                    // Same 5-second ticks, but the window stretches back MINUTE seconds, so more
                    // labels are drawn.
                    chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-MINUTE), dt, 5, ChartDateTimeIntervalType.Seconds);
                }
                else if ((timedifference >= MINUTE) && (timedifference < HOUR))
                {
                    // From this band on, a fixed month-day-hour-minute pattern replaces the
                    // seconds format, with ticks every 5 minutes across a HOUR-second window.
                    chartControl1.PrimaryXAxis.DateTimeFormat = "MMM-dd HH:mm";
                    chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-HOUR), dt, 5, ChartDateTimeIntervalType.Minutes);
                }
                else if ((timedifference >= HOUR) && (timedifference < DAY))
                {
                    chartControl1.PrimaryXAxis.DateTimeFormat = "MMM-dd HH:mm";
                    // Same label pattern over a DAY-second window, ticked every 2 hours.
                    chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-DAY), dt, 2, ChartDateTimeIntervalType.Hours);
                }
                else if ((timedifference >= DAY) && (timedifference < WEEK))
                {
                    chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MONTH_DAY;
                    // Day-level labels with one tick per day over a WEEK-second window.
                    chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-WEEK), dt, 1, ChartDateTimeIntervalType.Days);
                }
                else if ((timedifference >= WEEK) && (timedifference < MONTH))
                {
                    chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MONTH_DAY;
                    // Same labels as the previous band, but with one tick per week over a
                    // MONTH-second window.
                    chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-MONTH), dt, 1, ChartDateTimeIntervalType.Weeks);
                }
                else if ((timedifference >= MONTH) && (timedifference < YEAR))
                {
                    chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MON_YEAR;
                    // Spans of a month or more share one fixed look-back of 33696000 seconds with
                    // monthly ticks, so this branch and the next give an identical axis.
                    chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-33696000), dt, 1, ChartDateTimeIntervalType.Months);
                }
                else if (timedifference >= YEAR)
                {
                    chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MON_YEAR;
                    chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-33696000), dt, 1, ChartDateTimeIntervalType.Months);
                }
            }
            catch (FormatException ex)
            {
                // Only FormatException is caught. It is traced under COMPONENTNAME and the axis
                // keeps its earlier settings, while any other exception reaches the caller.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// To set the scalings for xAxis when timevalue is passed and historian panel is not registered
        /// </summary>
        /// <param name="timeValue">String to be converted to date time</param>
        private void SetScalingXaxis(string timeValue)
        {
            try
            {
                // Null or empty input leaves the axis, cmbXAxisFormat and blnWrongdateFormat all
                // unchanged.
                if (!string.IsNullOrEmpty(timeValue))
                {
                    string strfmt = DATE_FMT_YEAR;
                    // ParseExact needs the string to match DATE_FMT_YEAR exactly under
                    // objCurrentCultureInfo. Any mismatch throws FormatException and jumps
                    // straight to the catch, before anything on the chart is touched.
                    DateTime dt = DateTime.ParseExact(timeValue, strfmt, objCurrentCultureInfo);
                    TimeSpan timeDifference = DateTime.Now - dt;
                    long timedifference = Convert.ToInt64(timeDifference.TotalSeconds);
                    // The same bands and ranges as SetScalingXaxisForHistory, plus a
                    // cmbXAxisFormat entry for each band. The two ladders must be kept in step
                    // whenever either one is changed.
                    if (timedifference < 1)
                    {
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MSEC;
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-1), dt, 100, ChartDateTimeIntervalType.MilliSeconds);
                        // Assigning a different SelectedIndex raises SelectedIndexChanged, so
                        // cmbXAxisFormat_SelectedIndexChanged runs right after the range above has
                        // been set.
                        cmbXAxisFormat.SelectedIndex = 0;
                    }
                    else if (timedifference >= 1 && timedifference < SECONDS_15)
                    {
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_SEC;
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-SECONDS_15), dt, 5, ChartDateTimeIntervalType.Seconds);
                        cmbXAxisFormat.SelectedIndex = 1;
                    }
                    else if (timedifference >= SECONDS_15 && timedifference < MINUTE)
                    {
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_SEC;
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-MINUTE), dt, 5, ChartDateTimeIntervalType.Seconds);
                        cmbXAxisFormat.SelectedIndex = 2;
                    }
                    else if ((timedifference >= MINUTE) && (timedifference < HOUR))
                    {
                        chartControl1.PrimaryXAxis.DateTimeFormat = "MMM-dd HH:mm";
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-HOUR), dt, 5, ChartDateTimeIntervalType.Minutes);
                        cmbXAxisFormat.SelectedIndex = 3;
                    }
                    else if ((timedifference >= HOUR) && (timedifference < DAY))
                    {
                        chartControl1.PrimaryXAxis.DateTimeFormat = "MMM-dd HH:mm";
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-DAY), dt, 2, ChartDateTimeIntervalType.Hours);
                        cmbXAxisFormat.SelectedIndex = 4;
                    }
                    else if ((timedifference >= DAY) && (timedifference < WEEK))
                    {
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MONTH_DAY;
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-WEEK), dt, 1, ChartDateTimeIntervalType.Days);
                        cmbXAxisFormat.SelectedIndex = 5;
                    }
                    else if ((timedifference >= WEEK) && (timedifference < MONTH))
                    {
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MONTH_DAY;
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-MONTH), dt, 1, ChartDateTimeIntervalType.Weeks);
                        // The week-to-month band reuses index 5, the same entry as the day-to-week
                        // band, even though its ticks here are weekly.
                        cmbXAxisFormat.SelectedIndex = 5;
                    }
                    else if ((timedifference >= MONTH) && (timedifference < YEAR))
                    {
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MON_YEAR;
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-33696000), dt, 1, ChartDateTimeIntervalType.Months);
                        // Both month-or-longer bands select index 6.
                        cmbXAxisFormat.SelectedIndex = 6;
                    }
                    else if (timedifference >= YEAR)
                    {
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MON_YEAR;
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dt.AddSeconds(-33696000), dt, 1, ChartDateTimeIntervalType.Months);
                        cmbXAxisFormat.SelectedIndex = 6;
                    }

                }
            }
            catch (FormatException ex)
            {
                // The flag records the unparsable input; the axis and the combo selection stay as
                // they were.
                blnWrongdateFormat = true;
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// To set initial scalings for xAxis when timevalue is passed and historian panel is not registered
        /// </summary>
        /// <param name="timeValue">String to be converted to date time</param>
        internal void SetInitialScalingforXaxis(string timeValue)
        {
            // Off the UI thread the scaling is queued with BeginInvoke and not waited for, so this
            // method may return before the axis changes. On the UI thread it runs at once.
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () =>
                {
                    SetScalingXaxis(timeValue);

                };
                this.BeginInvoke(invoker);
            }
            else
            {
                SetScalingXaxis(timeValue);
            }
        }

        /// <summary>
        /// Passes the time string on to LogTrendData. PlotCustomTimeValues calls this on the UI
        /// thread after every slot has been refreshed.
        /// </summary>
        private void LogDateTime(string dateTime)
        {
            LogTrendData(dateTime);
        }

        /// <summary>
        /// It plots the Custom timevalue Points
        /// </summary>
        /// <param name="timeValue">TimeValue to plot</param>
        private void PlotCustomTimeValues(string timeValue)
        {
            // Index counts every slot of m_CustomTimeValues, empty ones included, so RefreshValue
            // gets the slot's position rather than a count of non-empty entries. For slots "A",
            // "", "B" the refreshes get indexes 0 and 2.
            int Index = 0;
            // A null or empty time refreshes, logs and stores nothing, so strTimeValue keeps its
            // last value.
            if (!string.IsNullOrEmpty(timeValue))
            {
                foreach (string strvalue in m_CustomTimeValues)
                {
                    if (!string.IsNullOrEmpty(strvalue))
                    {
                        if (this.InvokeRequired)
                        {
                            IAsyncResult objResult;
                            MethodInvoker invoker = delegate
                            {
                                RefreshValue(Index, strvalue, timeValue);
                            };

                            // EndInvoke blocks until the delegate has run on the UI thread. This
                            // is also why the captured Index still holds this slot's number when
                            // RefreshValue reads it, before Index++ runs.
                            objResult = this.BeginInvoke(invoker);
                            this.EndInvoke(objResult);
                        }
                        else
                        {
                            RefreshValue(Index, strvalue, timeValue);
                        }
                    }
                    // The increment sits outside the non-empty check, so skipped slots still move
                    // the position on.
                    Index++;
                }
                // Logging is also waited for, so the log entry for this time always follows the
                // refreshes for it.
                if (this.InvokeRequired)
                {
                    MethodInvoker invoker = () =>
                    {
                        LogDateTime(timeValue);
                    };

                    IAsyncResult objResult = this.BeginInvoke(invoker);
                    this.EndInvoke(objResult);
                }
                else
                {
                    LogDateTime(timeValue);
                }
                // strTimeValue is updated on the calling thread, only after all refreshes and the
                // log call have finished.
                strTimeValue = timeValue;
            }
        }

        /// <summary>
        /// To plot the value according to timevalue
        /// </summary>
        /// <param name="time">string to convert</param>
        internal void PlotValuesForCustomTime(string time)
        {
            // The whole plot is marshalled onto the UI thread and waited for. Once it runs there,
            // the InvokeRequired checks inside PlotCustomTimeValues are false and each refresh
            // runs directly.
            if (this.InvokeRequired)
            {
                MethodInvoker invoker = () =>
                {
                    PlotCustomTimeValues(time);
                };
                IAsyncResult objResult = this.BeginInvoke(invoker);
                this.EndInvoke(objResult);
            }
            else
            {
                PlotCustomTimeValues(time);
            }
        }

        /// <summary>
        /// Event for combo Enabled changed
        /// Registers the panel item for plotting
        /// Check for timer also if Custom time is not active
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCurve1_EnabledChanged(object sender, EventArgs e)
        {
            // An index below zero means nothing is selected, so there is nothing to register.
            // While blnRecursion is set, enabling or disabling the combo changes no registration
            // and does not re-check the timer.
            int Index = cmbCurve1.SelectedIndex;
            if (Index < 0 || blnRecursion)
            {
                return;
            }
            // Enabling registers the trend object before the panel items, and disabling removes
            // the panel items before the trend object. The objTrendView call is skipped whenever
            // CheckMultipleSelection(1, Index) returns true, while the panel items are handled
            // either way.
            if (cmbCurve1.Enabled == true)//Register it
            {
                if (CheckMultipleSelection(1, Index) == false)
                {
                    objTrendView.RegisterTrendObject(Index);
                }
                RegUnregPanelItems(Index, 1, false);
            }
            else//Unregister
            {
                UnRegisterPanelItems(1);
                if (CheckMultipleSelection(1, Index) == false)
                {
                    objTrendView.UnregisterTrendObject(Index);
                }
            }
            // The timer is re-checked only outside custom-time mode; in custom-time mode it is
            // left as it is.
            if (blnCustomTime == false)
            {
                CheckForTimer();
            }
        }

        /// <summary>
        /// Event for combo Enabled changed
        /// Registers the panel item for plotting
        /// Check for timer also if Custom time is not active
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCurve2_EnabledChanged(object sender, EventArgs e)
        {
            // Works as cmbCurve1_EnabledChanged does, with curve number 2 passed to
            // CheckMultipleSelection, RegUnregPanelItems and UnRegisterPanelItems. The five
            // handlers should stay identical apart from that number.
            int Index = cmbCurve2.SelectedIndex;
            if (Index < 0 || blnRecursion)
            {
                return;
            }
            if (cmbCurve2.Enabled == true)//Register it
            {
                if (CheckMultipleSelection(2, Index) == false)
                {
                    objTrendView.RegisterTrendObject(Index);
                }
                RegUnregPanelItems(Index, 2, false);

            }
            else//Unregister
            {
                UnRegisterPanelItems(2);
                if (CheckMultipleSelection(2, Index) == false)
                {
                    objTrendView.UnregisterTrendObject(Index);
                }
            }
            if (blnCustomTime == false)
            {
                CheckForTimer();
            }
        }

        /// <summary>
        /// Event for combo Enabled changed
        /// Registers the panel item for plotting
        /// Check for timer also if Custom time is not active
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCurve3_EnabledChanged(object sender, EventArgs e)
        {
            // Same steps as the other curve handlers, for curve number 3.
            int Index = cmbCurve3.SelectedIndex;
            if (Index < 0 || blnRecursion)
            {
                return;
            }
            if (cmbCurve3.Enabled == true)//Register it
            {
                if (CheckMultipleSelection(3, Index) == false)
                {
                    objTrendView.RegisterTrendObject(Index);
                }
                RegUnregPanelItems(Index, 3, false);

            }
            else//Unregister
            {
                UnRegisterPanelItems(3);
                if (CheckMultipleSelection(3, Index) == false)
                {
                    objTrendView.UnregisterTrendObject(Index);
                }
            }
            if (blnCustomTime == false)
            {
                CheckForTimer();
            }
        }

        /// <summary>
        /// Event for combo Enabled changed
        /// Registers the panel item for plotting
        /// Check for timer also if Custom time is not active
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCurve4_EnabledChanged(object sender, EventArgs e)
        {
            // Same steps as the other curve handlers, for curve number 4.
            int Index = cmbCurve4.SelectedIndex;
            if (Index < 0 || blnRecursion)
            {
                return;
            }
            if (cmbCurve4.Enabled == true)//Register it
            {
                if (CheckMultipleSelection(4, Index) == false)
                {
                    objTrendView.RegisterTrendObject(Index);
                }
                RegUnregPanelItems(Index, 4, false);
            }
            else//Unregister
            {
                UnRegisterPanelItems(4);
                if (CheckMultipleSelection(4, Index) == false)
                {
                    objTrendView.UnregisterTrendObject(Index);
                }
            }
            if (blnCustomTime == false)
            {
                CheckForTimer();
            }
        }

        /// <summary>
        /// Event for combo Enabled changed
        /// Registers the panel item for plotting
        /// Check for timer also if Custom time is not active
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCurve5_EnabledChanged(object sender, EventArgs e)
        {
            // Same steps as the other curve handlers, for curve number 5.
            int Index = cmbCurve5.SelectedIndex;
            if (Index < 0 || blnRecursion)
            {
                return;
            }
            if (cmbCurve5.Enabled == true)//Register it
            {
                if (CheckMultipleSelection(5, Index) == false)
                {
                    objTrendView.RegisterTrendObject(Index);
                }
                RegUnregPanelItems(Index, 5, false);

            }
            else//Unregister
            {
                UnRegisterPanelItems(5);
                if (CheckMultipleSelection(5, Index) == false)
                {
                    objTrendView.UnregisterTrendObject(Index);
                }
            }
            if (blnCustomTime == false)
            {
                CheckForTimer();
            }
        }

        /// <summary>
        /// Set the x axis format to user selected value in combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbXAxisFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In analysis mode the axis is rescaled from dtHistoryStartTime; otherwise
            // SetXaxisTimeFormat runs. The second condition is the negation of the first, so
            // exactly one path is taken. This handler also fires when SetScalingXaxis assigns a
            // new SelectedIndex.
            if (blnAnalysisMode)
            {
                SetHistoryXaxisTimeFormat(dtHistoryStartTime);
            }
            else if (!blnAnalysisMode)
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke does not wait here, so the format is applied after this handler
                    // returns.
                    this.BeginInvoke(new MethodInvoker(SetXaxisTimeFormat));
                }
                else
                {
                    SetXaxisTimeFormat();
                }
            }
        }

        private void btnPath_MouseHover(object sender, EventArgs e)
        {
            // The cast requires sender to be a Control. The tooltip text is looked up by its
            // resource key again on every hover.
            toolTip1.SetToolTip((Control)sender, TextFromResource("PelvoLix_PATH_TOOLTIP"));
        }

        private void DTGTrend_EnabledChanged(object sender, EventArgs e)
        {
        }
    }
    /// <summary>
    /// Enum for Different types of Plotterobject assoiciated with the curve.
    /// </summary>
    internal enum PlotterObjectType
    {
        /// <summary>
        /// None is the first member, so it holds 0, the value an uninitialised PlotterObjectType
        /// field reads as.
        /// </summary>
        None,
        ObjectNameValue,
        ObjectNameUnit,
        ObjectNameMin,
        ObjectNameMax,
        ObjectNameStatus
    }
}
