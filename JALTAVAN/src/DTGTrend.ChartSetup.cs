/*
 * Builds and maintains a trend chart that plots up to five curves over time, together with the
 * rows of per-curve controls beside it. InitPlotter clears the chart and adds one line series per
 * curve, each on its own vertical axis with a range parsed from configured min and max strings. It
 * then sets a time-based X axis that ends at the current time and builds the toolbar through
 * AddToolBarItems. HideControls shows only as many control rows as there are curves.
 * FetchStatusType turns a numeric status string into a code from -1 to 4, and SetIcon shows the
 * matching icon in a curve's picture box. ResetCurves undoes the series, axes and layouts, and the
 * compare button methods depend on the toolbar holding exactly seven or eight items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Chart;

using DRAVEVIO.DTM500.Library;

using System.Globalization;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace JALTAVAN
{
    public sealed partial class DTGTrend : System.Windows.Forms.UserControl, DRAVEVIO.DTM500.Library.IRegUnregister, DRAVEVIO.DTM500.Library.IContextHelp
    {
        /// <summary>
        /// This function is to Hide the controls
        /// </summary>
        private void HideControls(int ConfigedCurves)
        {
            int curves = ConfigedCurves;
            // Row 1 is never touched. Cases 1–4 first show all rows through the default branch,
            // then hide the rows above the count. Any count other
            // than 1–4, such as 0, a negative value, or 5 and more, reaches only the default
            // branch and shows all five rows.
            if ((curves >= 1) && (curves <= 4))
                HideControls(0);
            switch (curves)
            {
                // Each curve row is made of nine controls: the visible check box, color box, curve
                // combo, value box, min and max range boxes, two labels and the status picture
                // box. With one curve, rows 2 through 5 are hidden.
                case 1:
                    chkVisibleCurve2.Visible = false;
                    picCurve2Color.Visible = false;
                    cmbCurve2.Visible = false;
                    dtgtxtValue2.Visible = false;
                    dtgtxtMinRange2.Visible = false;
                    dtgtxtMaxRange2.Visible = false;
                    label2.Visible = false;
                    label7.Visible = false;
                    pictureBox2.Visible = false;

                    chkVisibleCurve3.Visible = false;
                    picCurve3Color.Visible = false;
                    cmbCurve3.Visible = false;
                    dtgtxtValue3.Visible = false;
                    dtgtxtMinRange3.Visible = false;
                    dtgtxtMaxRange3.Visible = false;
                    label3.Visible = false;
                    label8.Visible = false;
                    pictureBox3.Visible = false;
                    
                    chkVisibleCurve4.Visible = false;
                    picCurve4Color.Visible = false;
                    cmbCurve4.Visible = false;
                    dtgtxtValue4.Visible = false;
                    dtgtxtMinRange4.Visible = false;
                    dtgtxtMaxRange4.Visible = false;
                    label4.Visible = false;
                    label9.Visible = false;
                    pictureBox4.Visible = false;
                    
                    chkVisibleCurve5.Visible = false;
                    picCurve5Color.Visible = false;
                    cmbCurve5.Visible = false;
                    dtgtxtValue5.Visible = false;
                    dtgtxtMinRange5.Visible = false;
                    dtgtxtMaxRange5.Visible = false;
                    label5.Visible = false;
                    label10.Visible = false;
                    pictureBox5.Visible = false;

                    break;

                case 2:
                    chkVisibleCurve3.Visible = false;
                    picCurve3Color.Visible = false;
                    cmbCurve3.Visible = false;
                    dtgtxtValue3.Visible = false;
                    dtgtxtMinRange3.Visible = false;
                    dtgtxtMaxRange3.Visible = false;
                    label3.Visible = false;
                    label8.Visible = false;
                    pictureBox3.Visible = false;
                    
                    chkVisibleCurve4.Visible = false;
                    picCurve4Color.Visible = false;
                    cmbCurve4.Visible = false;
                    dtgtxtValue4.Visible = false;
                    dtgtxtMinRange4.Visible = false;
                    dtgtxtMaxRange4.Visible = false;
                    label4.Visible = false;
                    label9.Visible = false;
                    pictureBox4.Visible = false;
                    
                    chkVisibleCurve5.Visible = false;
                    picCurve5Color.Visible = false;
                    cmbCurve5.Visible = false;
                    dtgtxtValue5.Visible = false;
                    dtgtxtMinRange5.Visible = false;
                    dtgtxtMaxRange5.Visible = false;
                    label5.Visible = false;
                    label10.Visible = false;
                    pictureBox5.Visible = false;
                   
                    break;

                case 3:
                    chkVisibleCurve4.Visible = false;
                    picCurve4Color.Visible = false;
                    cmbCurve4.Visible = false;
                    dtgtxtValue4.Visible = false;
                    dtgtxtMinRange4.Visible = false;
                    dtgtxtMaxRange4.Visible = false;
                    label4.Visible = false;
                    label9.Visible = false;
                    pictureBox4.Visible = false;
                    
                    chkVisibleCurve5.Visible = false;
                    picCurve5Color.Visible = false;
                    cmbCurve5.Visible = false;
                    dtgtxtValue5.Visible = false;
                    dtgtxtMinRange5.Visible = false;
                    dtgtxtMaxRange5.Visible = false;
                    label5.Visible = false;
                    label10.Visible = false;
                    pictureBox5.Visible = false;
                    
                    break;

                case 4:
                    chkVisibleCurve5.Visible = false;
                    picCurve5Color.Visible = false;
                    cmbCurve5.Visible = false;
                    dtgtxtValue5.Visible = false;
                    dtgtxtMinRange5.Visible = false;
                    dtgtxtMaxRange5.Visible = false;
                    label5.Visible = false;
                    label10.Visible = false;
                    pictureBox5.Visible = false;
                    
                    break;

                // The recursive call with 0 lands here and makes rows 2 to 5 visible. That way
                // each numbered case only has to hide rows, and no row stays hidden from an
                // earlier, smaller count, for example when the count goes from 2 to 4.
                default:
                    chkVisibleCurve5.Visible = true;
                    picCurve5Color.Visible = true;
                    cmbCurve5.Visible = true;
                    dtgtxtValue5.Visible = true;
                    dtgtxtMinRange5.Visible = true;
                    dtgtxtMaxRange5.Visible = true;
                    label5.Visible = true;
                    label10.Visible = true;
                    pictureBox5.Visible = true;

                    chkVisibleCurve4.Visible = true;
                    picCurve4Color.Visible = true;
                    cmbCurve4.Visible = true;
                    dtgtxtValue4.Visible = true;
                    dtgtxtMinRange4.Visible = true;
                    dtgtxtMaxRange4.Visible = true;
                    label4.Visible = true;
                    label9.Visible = true;
                    pictureBox4.Visible = true;

                    chkVisibleCurve3.Visible = true;
                    picCurve3Color.Visible = true;
                    cmbCurve3.Visible = true;
                    dtgtxtValue3.Visible = true;
                    dtgtxtMinRange3.Visible = true;
                    dtgtxtMaxRange3.Visible = true;
                    label3.Visible = true;
                    label8.Visible = true;
                    pictureBox3.Visible = true;

                    chkVisibleCurve2.Visible = true;
                    picCurve2Color.Visible = true;
                    cmbCurve2.Visible = true;
                    dtgtxtValue2.Visible = true;
                    dtgtxtMinRange2.Visible = true;
                    dtgtxtMaxRange2.Visible = true;
                    label2.Visible = true;
                    label7.Visible = true;
                    pictureBox2.Visible = true;

                    break;
            }
        }

        /// <summary>
        /// This function is to Initialize Chartcontrol
        /// </summary>
        private void InitChart()
        {
                // The toolbar is shown at the top-left corner and the legend is hidden. Each brush
                // uses the same color for both of its colors, so every area is filled with one
                // plain color: clrBackColor for the chart area and the control, and clrAreaColor
                // for the plot interior.
                chartControl1.ShowToolbar = true;
                chartControl1.ToolBar.Visible = true;
                chartControl1.ToolBar.Location = new Point(0, 0);
                chartControl1.ShowLegend = false;
                chartControl1.EnableXZooming = true;
                chartControl1.EnableYZooming = true;
                chartControl1.ChartArea
                 .BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.PatternStyle.None,
                      clrBackColor, clrBackColor);
                chartControl1.BackInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.PatternStyle.None,
                                                                                    clrBackColor, clrBackColor);
                chartControl1.ChartInterior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.PatternStyle.None,
                                                                                    clrAreaColor,
                                                                                    clrAreaColor);
        }

        /// <summary>
        /// This function is to Determine the status type
        /// </summary>
        public int FetchStatusType(string strStatus)
        {
            try
            {
                // Parsing uses the current culture. A null string throws ArgumentNullException,
                // which derives from ArgumentException and is mapped to 2 below. Text that is not
                // an integer throws FormatException, also mapped to 2 below. Text that overflows
                // Int32 throws OverflowException, which is not caught here.
                int intQualVal = Int32.Parse(strStatus, objCurrentCultureInfo);

                //If Expanded Status
                if (intStatusType == 0)
                {
                    // intStatusType 0 selects the expanded coding, and any other value selects the
                    // condensed one. The tests run from top to bottom and the first match returns.
                    // So 43 and 60 always give 4 here, even if they also fall inside a later
                    // range.
                    if (((intQualVal >= 0) && (intQualVal <= EXPANDED_BAD_MAX1))
                        || (intQualVal == 43)
                        || (intQualVal == 60))
                    {
                        return 4;
                    }
                    else if ((intQualVal >= EXPANDED_UNCERTAIN_MIN1) && (intQualVal <= 123))
                    {
                        return 2;
                    }
                    else if (((intQualVal >= 128) && (intQualVal <= EXPANDED_GOOD_MAX1))
                            || ((intQualVal >= EXPANDED_GOOD_MIN2) && (intQualVal <= EXPANDED_GOOD_MAX2)))
                    {
                        return 0;
                    }
                    // -1 means the value fits no range. SetIcon has no branch for -1, so the
                    // picture box keeps whatever image it had before.
                    return -1;
                }
                //Condensed Status
                else
                {
                    // The condensed coding tests in this order: 4, then 3 for the maintenance
                    // ranges, then 2, then 1 for ranges starting at 60, then 0. A value is given
                    // the first code it matches. The value 0 counts as code 4 here, while in the
                    // expanded coding 0 is part of its own code 4 range.
                    if (((intQualVal >= CONDENSED_FAIL_MIN1) && (intQualVal <= 43))
                        || (intQualVal == 0)
                        || (intQualVal == CONDENSED_FAIL_VAL2))
                    {
                        return 4;
                    }
                    //Maintenance Icon
                    else if (((intQualVal >= CONDENSED_MAINT_MIN1) && (intQualVal <= CONDENSED_MAINT_MAX1))
                        || ((intQualVal >= CONDENSED_MAINT_MIN2) && (intQualVal <= CONDENSED_MAINT_MAX2)))
                    {
                        return 3;
                    }
                    else if ((intQualVal >= CONDENSED_OUTOFSCOPE_MIN1) && (intQualVal <= 123))
                    {
                        return 2;
                    }
                    else if (((intQualVal >= 60) && (intQualVal <= CONDENSED_FUNCHK_MAX1))
                        || ((intQualVal >= CONDENSED_FUNCHK_MIN2) && (intQualVal <= CONDENSED_FUNCHK_MAX2)))
                    {
                        return 1;
                    }
                    else if (((intQualVal >= 128) && (intQualVal <= CONDENSED_GOOD_MAX1))
                        || ((intQualVal >= CONDENSED_GOOD_MIN2) && (intQualVal <= CONDENSED_GOOD_MAX2))
                        || ((intQualVal >= CONDENSED_GOOD_MIN3) && (intQualVal <= CONDENSED_GOOD_MAX3)))
                    {
                        return 0;
                    }
                    return -1;
                }
            }
            catch (InvalidCastException ex)
            {
                // A status that cannot be read is reported as code 2, the same code the ranges
                // just below 123 produce, so the row shows the same icon as for those values.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
                return 2;
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
                return 2;
            }
            catch (FormatException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
                return 2;
            }
        }
                
        /// <summary>
        /// This function is to set the value of the in the picture box with different conditions
        /// </summary>
        private void SetIcon(int StatusIcon, int CmbIndex)
        {
            
                // When the image list is empty, no picture box is changed. Status codes map to
                // image indexes as 4→4, 2→1, 0→0, 1→2 and 3→3. CmbIndex 0 to 4 selects pictureBox1
                // to pictureBox5; any other index, or a status of -1, changes nothing. Showing
                // status 4 needs at least five images in the list, otherwise the indexer throws.
                if (imlIcons.Images.Count != 0)
                {
                    if ((StatusIcon == 4) || (StatusIcon == 4))
                    {
                        if (CmbIndex == 0)
                        {
                            pictureBox1.Image = imlIcons.Images[4];
                        }
                        else if (CmbIndex == 1)
                        {
                            pictureBox2.Image = imlIcons.Images[4];
                        }
                        else if (CmbIndex == 2)
                        {
                            pictureBox3.Image = imlIcons.Images[4];
                        }
                        else if (CmbIndex == 3)
                        {
                            pictureBox4.Image = imlIcons.Images[4];
                        }
                        else if (CmbIndex == 4)
                        {
                            pictureBox5.Image = imlIcons.Images[4];
                        }
                    }
                    else if (StatusIcon == 2 || StatusIcon == 2)
                    {
                        // For example, FetchStatusType returning 2 for the curve at combo index 1
                        // puts image 1 into pictureBox2.
                        if (CmbIndex == 0)
                        {
                            pictureBox1.Image = imlIcons.Images[1];
                        }
                        else if (CmbIndex == 1)
                        {
                            pictureBox2.Image = imlIcons.Images[1];
                        }
                        else if (CmbIndex == 2)
                        {
                            pictureBox3.Image = imlIcons.Images[1];
                        }
                        else if (CmbIndex == 3)
                        {
                            pictureBox4.Image = imlIcons.Images[1];
                        }
                        else if (CmbIndex == 4)
                        {
                            pictureBox5.Image = imlIcons.Images[1];
                        }
                    }
                    else if (StatusIcon == 0)
                    {
                        if (CmbIndex == 0)
                        {
                            pictureBox1.Image = imlIcons.Images[0];
                        }
                        else if (CmbIndex == 1)
                        {
                            pictureBox2.Image = imlIcons.Images[0];
                        }
                        else if (CmbIndex == 2)
                        {
                            pictureBox3.Image = imlIcons.Images[0];
                        }
                        else if (CmbIndex == 3)
                        {
                            pictureBox4.Image = imlIcons.Images[0];
                        }
                        else if (CmbIndex == 4)
                        {
                            pictureBox5.Image = imlIcons.Images[0];
                        }
                    }
                    else if (StatusIcon == 1)
                    {
                        if (CmbIndex == 0)
                        {
                            pictureBox1.Image = imlIcons.Images[2];
                        }
                        else if (CmbIndex == 1)
                        {
                            pictureBox2.Image = imlIcons.Images[2];
                        }
                        else if (CmbIndex == 2)
                        {
                            pictureBox3.Image = imlIcons.Images[2];
                        }
                        else if (CmbIndex == 3)
                        {
                            pictureBox4.Image = imlIcons.Images[2];
                        }
                        else if (CmbIndex == 4)
                        {
                            pictureBox5.Image = imlIcons.Images[2];
                        }
                    }
                    else if (StatusIcon == 3)
                    {
                        if (CmbIndex == 0)
                        {
                            pictureBox1.Image = imlIcons.Images[3];
                        }
                        else if (CmbIndex == 1)
                        {
                            pictureBox2.Image = imlIcons.Images[3];
                        }
                        else if (CmbIndex == 2)
                        {
                            pictureBox3.Image = imlIcons.Images[3];
                        }
                        else if (CmbIndex == 3)
                        {
                            pictureBox4.Image = imlIcons.Images[3];
                        }
                        else if (CmbIndex == 4)
                        {
                            pictureBox5.Image = imlIcons.Images[3];
                        }
                    }
                }
            
        }

        /// <summary>
        /// This function to Contains Toolbar Items
        /// </summary>         
        private void AddToolBarItems()
        {
            // Clearing the toolbar first lets this method run again without duplicate buttons. In
            // the same way, the click handler is removed before it is added, so repeated calls
            // keep exactly one subscription.
            chartControl1.ToolBar.Items.Clear();
                ChartToolBarItem chLeft = new ChartToolBarItem();
                chLeft.Name = LEFT;
                // Each bitmap is loaded from a resource embedded in the assembly of this type. The
                // name in the BMP_ constant is resolved relative to the type's namespace, and a
                // missing resource throws.
                chLeft.Image = new Bitmap(this.GetType(), BMP_BACK);
                SetToolTip(ref chLeft);
                ChartToolBarItem chRight = new ChartToolBarItem();
                chRight.Name = RIGHT;
                chRight.Image = new Bitmap(this.GetType(), BMP_FRONT);
                SetToolTip(ref chRight);
                ChartToolBarItem chZoomIn = new ChartToolBarItem();
                chZoomIn.Name = ZOOM_IN;
                chZoomIn.Image = new Bitmap(this.GetType(), BMP_ZOOM_IN);
                SetToolTip(ref chZoomIn);
                ChartToolBarItem chZoomOut = new ChartToolBarItem();
                chZoomOut.Name = ZOOM_OUT;
                chZoomOut.Image = new Bitmap(this.GetType(), BMP_ZOOM_OUT);
                SetToolTip(ref chZoomOut);
                ChartToolBarItem chPrint = new ChartToolBarItem();
                chPrint.Name = PRINT;
                chPrint.Image = new Bitmap(this.GetType(), BMP_PRINT);
                SetToolTip(ref chPrint);
                ChartToolBarItem chLoad = new ChartToolBarItem();
                chLoad.Name = LOAD;
                chLoad.Image = new Bitmap(this.GetType(), BMP_LOAD);
                // The compare item is stored in a field but not added to the toolbar here.
                // AddCompareButton adds it later as the eighth item.
                chTBItemCompare = new ChartToolBarItem();
                chTBItemCompare.Name = COMPARE;
                chTBItemCompare.Image = new Bitmap(this.GetType(), BMP_COMPARE);

                chTBItemHistory = new ChartToolBarItem();
                chTBItemHistory.Name = HISTORY;
                chTBItemHistory.Image = new Bitmap(this.GetType(), BMP_HISTORY_ON);
                SetToolTip(ref chTBItemHistory);
                chTBItemAutoScroll = new ChartToolBarItem();
                chTBItemAutoScroll.Name = AUTO_SCROLL;

                // Auto-scroll starts active, so the button shows the pause image. The image and
                // blnAutoScrollActive are set together and must agree.
                chTBItemAutoScroll.Image = new Bitmap(this.GetType(), BMP_PAUSE);
                blnAutoScrollActive = true;

                SetToolTip(ref chTBItemAutoScroll);

                // Seven items are added in this order. AddCompareButton and RemoveCompareButton
                // use a count of seven, or eight with compare, to tell whether the compare item is
                // present.
                chartControl1.ToolBar.Items.Add(chLeft);
                chartControl1.ToolBar.Items.Add(chRight);
                chartControl1.ToolBar.Items.Add(chZoomIn);
                chartControl1.ToolBar.Items.Add(chZoomOut);
                chartControl1.ToolBar.Items.Add(chPrint);
                chartControl1.ToolBar.Items.Add(chTBItemHistory);
                chartControl1.ToolBar.Items.Add(chTBItemAutoScroll);
                chartControl1.ToolBar.AutoSize = true;

                chartControl1.ToolBar.ItemClick -= ToolBar_ItemClick;
                chartControl1.ToolBar.ItemClick += ToolBar_ItemClick;
        }

        /// <summary>
        /// This function determine with the Date time difference
        /// </summary>
        private bool AllowUpdate()
        {
            // Returns true only when the time since the last allowed update is above one second.
            DateTime dtTimeCurr = DateTime.Now;
            TimeSpan tsSpan = dtTimeCurr - dtTimeOld;
            // The whole elapsed time is compared, so long gaps are allowed as well.
            if (tsSpan.TotalSeconds <= 1)             
            {
                return false;
            }
            // The stamp is renewed only on allowed calls, so the gap is measured from the last
            // allowed update.
            dtTimeOld = dtTimeCurr;
            // For example, with the stamp at time t, calls at t+0.8 s and at exactly t+1.0 s
            // return false, and a call at t+1.2 s returns true and moves the stamp to t+1.2 s. If
            // the clock is set back, the span is negative and calls return false until time passes
            // the old stamp again.
            return true;
        }

        /// <summary>
        /// This function is to Initialize the Plotter by seeting the values to the charts
        /// </summary>
        internal void InitPlotter()
        {
            // These defaults do not survive the loop: TryParse sets its out value to 0 when it
            // fails. An unparsable max therefore becomes 0, not 100.
            double dblMinValue = 0;
            double dblMaxValue = 100;
            chartControl1.Series.Clear();
            int intNoofXAxis = chartControl1.Axes.Count;
            // Axes 0 and 1 are kept. Each pass removes whatever now sits at index 2, so the loop
            // makes intNoofXAxis - 2 removals. For example, 5 axes lead to three removals, leaving
            // two.
            if (intNoofXAxis > 2)
            {
                for (int intCount = 2; intCount < intNoofXAxis; intCount++)
                {
                    ChartAxis caxis = (ChartAxis)chartControl1.Axes[2];
                    chartControl1.Axes.Remove(caxis);
                }
            }
            string strDummy = string.Empty;
            // The filtered list, when present, overrides the configured count and is capped at 5,
            // matching the five control rows. For example, 7 filtered values give 5 curves, 3 give
            // 3, and an empty list gives no series. objCurveProp, arrclrCurveColor and the min,
            // max and unit arrays must hold at least this many entries.
            int ConfigedCurves = intConfigCurveCount;
            if (arlFileredValues != null)
            {
                ConfigedCurves = arlFileredValues.Count > 5 ? 5 : arlFileredValues.Count;
            }

            try
            {
                for (int intCount = 0; intCount < ConfigedCurves; intCount++)
                {
                    strDummy = string.Empty;
                    // The series name is the caption text looked up from the curve's resource id.
                    strDummy = TextFromResource(objCurveProp[intCount].ObjectCaptionId);
                    chartControl1.Series.Add(new ChartSeries(strDummy, ChartSeriesType.Line));
                    chartControl1.Series[intCount].Type = ChartSeriesType.Line;
                    chartControl1.Series[intCount].Style.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.PatternStyle.None, arrclrCurveColor[intCount], arrclrCurveColor[intCount]);
                    if (intCount == 0)
                    {
                        // The first curve uses the primary Y axis. Each later curve gets a new
                        // vertical axis added to Axes, and the index returned by Add binds the
                        // series to that axis.
                        chartControl1.Series[intCount].YAxis = chartControl1.PrimaryYAxis;
                        chartControl1.PrimaryYAxis.LineType.ForeColor = arrclrCurveColor[intCount];
                        chartControl1.PrimaryYAxis.RangeType = ChartAxisRangeType.Set;
                        double.TryParse(arr_m_DevMinValue[intCount], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMinValue);
                        CheckNAN(ref dblMinValue);
                        chartControl1.PrimaryYAxis.Range.Min = dblMinValue;
                        double.TryParse(arr_m_DevMaxValue[intCount], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMaxValue);
                        chartControl1.PrimaryYAxis.Range.Max = dblMaxValue;
                        CheckNAN(ref dblMaxValue);
                        // The interval splits the range into intYAxisIntervals steps. For example,
                        // min 0, max 50 and 5 intervals give an interval of 10.
                        chartControl1.PrimaryYAxis.Range.Interval = (dblMaxValue - dblMinValue) / intYAxisIntervals;
                        //Added to Set the Y Axis Name
                        chartControl1.PrimaryYAxis.Title = arr_m_Unit[intCount];
                        chartControl1.PrimaryYAxis.DrawGrid = blnDrawGrid;
                        chartControl1.PrimaryYAxis.GridLineType.ForeColor = clrGridColor;
                    }
                    else
                    {
                        ChartAxis caxis = new ChartAxis();
                        caxis.Orientation = ChartOrientation.Vertical;
                        int index = chartControl1.Axes.Add(caxis);
                        chartControl1.Series[intCount].YAxis = (ChartAxis)chartControl1.Axes[index];
                    }
                    // To Show Multi Y Axis
                    //Set New Y Axis for others as well
                    chartControl1.Series[intCount].YAxis.LineType.ForeColor = arrclrCurveColor[intCount];
                    chartControl1.Series[intCount].YAxis.DrawGrid = false;
                    chartControl1.Series[intCount].YAxis.RangeType = ChartAxisRangeType.Set;
                    double.TryParse(arr_m_DevMinValue[intCount], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMinValue);
                    CheckNAN(ref dblMinValue);
                    chartControl1.Series[intCount].YAxis.Range.Min = dblMinValue;
                    double.TryParse(arr_m_DevMaxValue[intCount], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMaxValue);
                    CheckNAN(ref dblMaxValue);
                    chartControl1.Series[intCount].YAxis.Range.Max = dblMaxValue;
                    //Added to Set the Y Axis Name (For Multi Axis)
                    chartControl1.Series[intCount].YAxis.Title = arr_m_Unit[intCount];
                    chartControl1.Series[intCount].YAxis.Range.Interval = (dblMaxValue - dblMinValue) / intYAxisIntervals;

                    // The curve is passed as a one-based number, so the first series is 1.
                    UpdateAxesFromEvent(intCount + 1);
                }

                #region X Axis
                chartControl1.PrimaryXAxis.DrawGrid = blnDrawGrid;
                chartControl1.PrimaryYAxis.DrawGrid = blnDrawGrid;
                // The X axis shows the last dblTimeScope seconds up to now, split into
                // intXAxisIntervals steps. For example, a scope of 60 s and 6 intervals give a
                // window from now-60 s to now with a step of 10 s.
                chartControl1.PrimaryXAxis.ValueType = ChartValueType.DateTime;
                chartControl1.PrimaryXAxis.LabelIntersectAction = ChartLabelIntersectAction.MultipleRows;
                SetDateTimeFormat();
                dtEndTime = DateTime.Now;
                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange
                                (dtEndTime.AddSeconds(-dblTimeScope), dtEndTime,
                                 dblTimeScope / intXAxisIntervals,
                                 ChartDateTimeIntervalType.Seconds);
                #endregion
            }
            catch (InvalidCastException ex)
            {
                // An exception stops the loop. Series already built stay in place and the X-axis
                // block is skipped, but the grid style, toolbar and custom-time steps below still
                // run.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            catch (ArgumentException ex)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, ex.Message + ex.StackTrace);
            }
            chartControl1.PrimaryXAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            chartControl1.PrimaryYAxis.GridLineType.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            chartControl1.PrimaryXAxis.GridLineType.ForeColor = clrGridColor;

            // From a non-UI thread, BeginInvoke queues the toolbar rebuild on the UI thread and
            // returns at once, so the steps below do not wait for it.
            if (this.InvokeRequired)
                this.BeginInvoke((MethodInvoker)AddToolBarItems);
            else
                AddToolBarItems();

            SetToolBarLocation();

            // Custom time replaces the range set above. It uses a one-second window ending now, a
            // tick every 101 ms, the millisecond label format and labels rotated 90 degrees.
            if (blnCustomTime)
            {
                chartControl1.PrimaryXAxis.LabelRotate = true;
                chartControl1.PrimaryXAxis.LabelRotateAngle = 90;

                chartControl1.PrimaryXAxis.LabelIntersectAction = ChartLabelIntersectAction.None;
                chartControl1.PrimaryYAxis.LabelIntersectAction = ChartLabelIntersectAction.Rotate;
                chartControl1.PrimaryXAxis.Font = new Font("Verdana", 8f);
                DateTime dtDummy = DateTime.Now;
                chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MSEC;

                chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dtDummy.AddSeconds(-1), dtDummy, 101, ChartDateTimeIntervalType.MilliSeconds);
            }
        }

        private void SetDateTimeFormat()
        {
            // The label format is chosen from the scope in seconds. Below 1 s it uses the
            // millisecond format, below 86,400 s (one day) the seconds format, and below 2,592,000
            // s (30 days) the month format; anything longer uses the year format. For example, a
            // 3600 s scope uses DATE_FMT_SEC.
            if (dblTimeScope < 1)
            {
                chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MSEC;
            }
            else if (dblTimeScope < 1 * 24 * 60 * 60)
            {
                chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_SEC;
            }
            else if (dblTimeScope < 1 * 30 * 24 * 60 * 60)
            {
                chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_MONTH;
            }
            else
            {
                chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_YEAR;
            }
        }

        /// <summary>
        /// This function is to Reset the Curves
        /// </summary>
        public void ResetCurves()
        {
            int n = 0;
            int intNoofXAxis = 0;
            chartControl1.Series.Clear();
            intNoofXAxis = chartControl1.Axes.Count;
            // The loop walks from the last axis down to index 1, so each RemoveAt only shifts
            // entries that have already been checked. Index 0 is never checked, and axes that are
            // not vertical stay. For example, with 4 axes where 1 to 3 are vertical, indexes 3, 2
            // and 1 are removed in that order.
            if (intNoofXAxis > 1)
            {
                n = intNoofXAxis - 1;
                for (; n >= 1; n--)
                {
                    if (chartControl1.Axes[n].Orientation == ChartOrientation.Vertical)
                        chartControl1.Axes.RemoveAt(n);
                }
            }
            
            //clear the layouts which were added
            int index = chartControl1.ChartArea.YLayouts.IndexOf(this.caxlayout1);
            // Each layout is emptied and removed only if the chart area still holds it. A second
            // call finds both layouts absent and skips them.
            if (index >= 0)
            {
                this.caxlayout1.Axes.Clear();
                chartControl1.ChartArea.YLayouts.Remove(this.caxlayout1);
            }

            index = chartControl1.ChartArea.YLayouts.IndexOf(this.caxlayout2);
            if (index >= 0)
            {
                this.caxlayout2.Axes.Clear();
                chartControl1.ChartArea.YLayouts.Remove(this.caxlayout2);
            }

            // Analysis mode places the Y axes side by side; otherwise they are stacked.
            if (blnAnalysisMode)
                chartControl1.ChartArea.YAxesLayoutMode = ChartAxesLayoutMode.SideBySide;
            else
                chartControl1.ChartArea.YAxesLayoutMode = ChartAxesLayoutMode.Stacking;

            // Both load flags are cleared, so the chart counts as holding no loaded or compare
            // file after a reset.
            blnCompareFileLoaded = false;
            blnFileLoaded = false;
        }

        private void AddCompareButton()
        {
            // Seven items means the base set from AddToolBarItems without compare. The compare
            // item becomes the eighth, so a second call does not add it again.
            if (chartControl1.ToolBar.Items.Count == 7)
            {
                chartControl1.ToolBar.Items.Add(chTBItemCompare);
            }
            chartControl1.Refresh();
        }

        private void RemoveCompareButton()
        {
            // Eight items is taken to mean the compare item is present. With any other count
            // nothing is removed.
            if (chartControl1.ToolBar.Items.Count == 8)
            {
                chartControl1.ToolBar.Items.Remove(chTBItemCompare);
            }
        }
    }
}
