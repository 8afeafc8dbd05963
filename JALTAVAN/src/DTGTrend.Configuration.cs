/*
 * Loads the trend chart's XML configuration and applies it to the five curve rows of this control:
 * curve colours, how many curves are visible, an optional parameter filter, per-parameter object
 * names, a timestamp object and the value timer interval. LoadXMLandConfigureTrend fills the
 * shared state that the other methods read: intConfigCurveCount (visible curves), arlFileredValues
 * (filtered parameter ids, or null when no filter is active), the curve colour array and the
 * per-parameter arrays. InitControls then resets the combos and sizes the value group,
 * SetCurveColor pushes axis ranges and colours into the chart, and RegUnRegComboItems registers
 * each checked row's selected parameter with objTrendView. CheckMultipleSelection keeps two
 * enabled combos from picking the same parameter, and UpdateAxesFromEvent replays a row's
 * visibility click handler.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using System.Xml;
using System.IO;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Chart;
using System.Drawing;

namespace JALTAVAN
{
    /// <summary>
    /// UserControl for DTGTrend applet
    /// </summary>
    public sealed partial class DTGTrend : UserControl, IRegUnregister, IContextHelp
    {
        //#################  Private Functions  ####################
        #region Private Functions

        /// <summary>
        /// Register/UnRegister combo indexs
        /// Check which combo item is selected and call corresponding register
        /// </summary>
        /// <returns></returns>
        private void RegUnRegComboItems()
        {
            // With no visible curves (also the state after a failed load, since the loader resets
            // the count to 0 first) nothing is registered, and neither InitializeComboIndex nor
            // CheckForTimer runs.
            if (intConfigCurveCount == 0)
            {
                return;
            }
            int comboNumber = -1;
            int curveCount = intConfigCurveCount;

            // When a filter is active the number of rows comes from the filtered parameter list
            // rather than from the visible-curve count, so the two can differ.
            if (arlFileredValues != null)
            {
                curveCount = arlFileredValues.Count;
            }
            if (curveCount <= 0)
            {
                return;
            }
            // Each case handles the first N rows. The default case covers counts of 5 or more,
            // because counts of 0 or less have already returned, and it stops at five rows since
            // the control has only five.
            switch (curveCount)
            {
                // For every row the pattern is the same: a checked row registers its combo's
                // selected index with objTrendView and calls RegUnregPanelItems with false; an
                // unchecked row is not registered and only gets RegUnregPanelItems with true. For
                // example, with three rows and row 2 unchecked, rows 1 and 3 are registered.
                case 1:
                    comboNumber = cmbCurve1.SelectedIndex;
                    if (chkVisibleCurve1.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 1, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 1, true);
                    }                    
                    break;
                case 2:
                    comboNumber = cmbCurve1.SelectedIndex;
                    if (chkVisibleCurve1.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 1, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 1, true);
                    }                    
                    comboNumber = cmbCurve2.SelectedIndex;
                    if (chkVisibleCurve2.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 2, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 2, true);
                    }
                    break;
                case 3:
                    comboNumber = cmbCurve1.SelectedIndex;
                    if (chkVisibleCurve1.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 1, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 1, true);
                    }
                    comboNumber = cmbCurve2.SelectedIndex;
                    if (chkVisibleCurve2.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 2, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 2, true);
                    }
                    comboNumber = cmbCurve3.SelectedIndex;
                    if (chkVisibleCurve3.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 3, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 3, true);
                    }
                    break;
                case 4:
                    comboNumber = cmbCurve1.SelectedIndex;
                    if (chkVisibleCurve1.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 1, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 1, true);
                    }
                    comboNumber = cmbCurve2.SelectedIndex;
                    if (chkVisibleCurve2.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 2, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 2, true);
                    }
                    comboNumber = cmbCurve3.SelectedIndex;
                    if (chkVisibleCurve3.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 3, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 3, true);
                    }
                    comboNumber = cmbCurve4.SelectedIndex;
                    if (chkVisibleCurve4.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 4, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 4, true);
                    }
                    break;
                default:
                    comboNumber = cmbCurve1.SelectedIndex;
                    if (chkVisibleCurve1.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 1, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 1, true);
                    }
                    comboNumber = cmbCurve2.SelectedIndex;
                    if (chkVisibleCurve2.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 2, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 2, true);
                    }
                    comboNumber = cmbCurve3.SelectedIndex;
                    if (chkVisibleCurve3.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 3, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 3, true);
                    }
                    comboNumber = cmbCurve4.SelectedIndex;
                    if (chkVisibleCurve4.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 4, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 4, true);
                    }
                    comboNumber = cmbCurve5.SelectedIndex;
                    if (chkVisibleCurve5.Checked)
                    {
                        objTrendView.RegisterTrendObject(comboNumber);
                        RegUnregPanelItems(comboNumber, 5, false);
                    }
                    else
                    {
                        RegUnregPanelItems(comboNumber, 5, true);
                    }
                    break;
            }
            // Runs once, after all rows have been handled. CheckForTimer is skipped while
            // blnCustomTime is set.
            InitializeComboIndex();
            if (!blnCustomTime)
            {
                CheckForTimer();
            }
        }

        /// <summary>
        /// Function to axes when it initilize
        /// Keep checking which check box is checked and call its event to update chart axis
        /// </summary>
        /// <param name="checkBoxNumber">Combo Number</param>
        private void UpdateAxesFromEvent(int checkBoxNumber)
        {
            int number = checkBoxNumber;
            // Only rows 2 to 5 have a handler replayed here; 1 or any other number does nothing.
            // The sender is a plain new object(), so the handlers must not depend on the sender's
            // type.
            switch (number)
            {
                case 2:
                    chkVisibleCurve2_Click(new object(), new EventArgs());
                    break;
                case 3:
                    chkVisibleCurve3_Click(new object(), new EventArgs());
                    break;
                case 4:
                    chkVisibleCurve4_Click(new object(), new EventArgs());
                    break;
                case 5:
                    chkVisibleCurve5_Click(new object(), new EventArgs());
                    break;
            }
        }

        /// <summary>
        /// Function to check which combo index is already selected
        /// Prevent to replicate item
        /// </summary>
        /// <param name="selectedComboNumber">Number of combo selected</param>
        /// <param name="checkIndex">index of combo</param>
        /// <returns>True if item has already selected, false if not</returns>
        private bool CheckMultipleSelection(int selectedComboNumber, int checkIndex)
        {
            // A negative index means no selection and is never treated as a duplicate.
            if (checkIndex <= -1)
            {
                return false;
            }
            bool result = false;
            int combo1;
            // A disabled combo contributes -1, which can never equal the non-negative checkIndex.
            // A stale selection in a disabled row therefore never blocks another row.
            if (cmbCurve1.Enabled)
            {
                combo1 = cmbCurve1.SelectedIndex;
            }
            else
            {
                combo1 = -1;
            }
            int combo2;
            if (cmbCurve2.Enabled)
            {
                combo2 = cmbCurve2.SelectedIndex;
            }
            else
            {
                combo2 = -1;
            }
            int combo3;
            if (cmbCurve3.Enabled)
            {
                combo3 = cmbCurve3.SelectedIndex;
            }
            else
            {
                combo3 = -1;
            }
            int combo4;
            if (cmbCurve4.Enabled)
            {
                combo4 = cmbCurve4.SelectedIndex;
            }
            else
            {
                combo4 = -1;
            }
            int combo5;
            if (cmbCurve5.Enabled)
            {
                combo5 = cmbCurve5.SelectedIndex;
            }
            else
            {
                combo5 = -1;
            }
            // Compares against the other four combos only. Example: row 2 asks about index 3 while
            // row 1 has index 3 and is enabled, so the result is true; if row 1 were disabled, the
            // result would be false.
            switch (selectedComboNumber)
            {
                case 1:
                    // check with other combo1 2 3 4 5 index
                    if (checkIndex == combo2 || checkIndex == combo3 || checkIndex == combo4 || checkIndex == combo5)
                    {
                        result = true;
                    }
                    break;
                case 2:
                    // check with other combo1 2 3 4 5 index
                    if (checkIndex == combo1 || checkIndex == combo3 || checkIndex == combo4 || checkIndex == combo5)
                    {
                        result = true;
                    }
                    break;
                case 3:
                    // check with other combo1 2 3 4 5 index
                    if (checkIndex == combo1 || checkIndex == combo2 || checkIndex == combo4 || checkIndex == combo5)
                    {
                        result = true;
                    }
                    break;
                case 4:
                    // check with other combo1 2 3 4 5 index
                    if (checkIndex == combo1 || checkIndex == combo2 || checkIndex == combo3 || checkIndex == combo5)
                    {
                        result = true;
                    }
                    break;
                case 5:
                    // check with other combo1 2 3 4 5 index
                    if (checkIndex == combo1 || checkIndex == combo2 || checkIndex == combo3 || checkIndex == combo4)
                    {
                        result = true;
                    }
                    break;
                // Row numbers outside 1 to 5 never report a duplicate.
                default:
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Function to Set curve color
        /// </summary>
        private void SetCurveColor()
        {
            // Counter to count the curve number
            int curveCount = 0;
            // Nothing is applied to the chart when no curve is visible.
            if (intConfigCurveCount > 0)
            {
                try
                {
                    double rangeMin;
                    // Parsed with NumberStyles.Any and the current culture's number format. On
                    // failure TryParse leaves 0 in the out value before CheckNAN sees it.
                    Double.TryParse(dtgtxtMinRange1.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out rangeMin);
                    CheckNAN(ref rangeMin);
                    // The first curve drives the chart's primary Y axis; curves 2 to 5 each set
                    // the Y axis attached to their own series.
                    chartControl1.PrimaryYAxis.Range.Min = rangeMin;
                    double rangeMax;
                    Double.TryParse(dtgtxtMaxRange1.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out rangeMax);
                    CheckNAN(ref rangeMax);
                    chartControl1.PrimaryYAxis.Range.Max = rangeMax;
                    // The axis is split into intYAxisIntervals steps; for example, min 0, max 100
                    // and 10 intervals give an interval of 10.
                    chartControl1.PrimaryYAxis.Range.Interval = (rangeMax - rangeMin) / intYAxisIntervals;
                    chartControl1.Series[0].Style.Interior = new BrushInfo(Syncfusion.Drawing.PatternStyle.None, picCurve1Color.BackColor, picCurve1Color.BackColor);
                    curveCount++;
                    // curveCount goes up after each block and a series is configured only while it
                    // is below intConfigCurveCount. With 2 visible curves, series 0 and 1 are set
                    // and series 2 to 4 keep their previous range and colour.
                    if (curveCount < intConfigCurveCount)
                    {
                        Double.TryParse(dtgtxtMinRange2.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out rangeMin);
                        CheckNAN(ref rangeMin);
                        chartControl1.Series[1].YAxis.Range.Min = rangeMin;
                        Double.TryParse(dtgtxtMaxRange2.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out rangeMax);
                        CheckNAN(ref rangeMax);
                        chartControl1.Series[1].YAxis.Range.Max = rangeMax;
                        chartControl1.Series[1].YAxis.Range.Interval = (rangeMax - rangeMin) / intYAxisIntervals;
                        chartControl1.Series[1].Style.Interior = new BrushInfo(Syncfusion.Drawing.PatternStyle.None, picCurve2Color.BackColor, picCurve2Color.BackColor);
                    }
                    curveCount++;
                    if (curveCount < intConfigCurveCount)
                    {
                        Double.TryParse(dtgtxtMinRange3.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out rangeMin);
                        CheckNAN(ref rangeMin);
                        chartControl1.Series[2].YAxis.Range.Min = rangeMin;
                        Double.TryParse(dtgtxtMaxRange3.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out rangeMax);
                        CheckNAN(ref rangeMax);
                        chartControl1.Series[2].YAxis.Range.Max = rangeMax;
                        chartControl1.Series[2].YAxis.Range.Interval = (rangeMax - rangeMin) / intYAxisIntervals;
                        chartControl1.Series[2].Style.Interior = new BrushInfo(Syncfusion.Drawing.PatternStyle.None, picCurve3Color.BackColor, picCurve3Color.BackColor);
                    }
                    curveCount++;
                    if (curveCount < intConfigCurveCount)
                    {
                        Double.TryParse(dtgtxtMinRange4.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out rangeMin);
                        CheckNAN(ref rangeMin);
                        chartControl1.Series[3].YAxis.Range.Min = rangeMin;
                        Double.TryParse(dtgtxtMaxRange4.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out rangeMax);
                        CheckNAN(ref rangeMax);
                        chartControl1.Series[3].YAxis.Range.Max = rangeMax;
                        chartControl1.Series[3].YAxis.Range.Interval = (rangeMax - rangeMin) / intYAxisIntervals;
                        chartControl1.Series[3].Style.Interior = new BrushInfo(Syncfusion.Drawing.PatternStyle.None, picCurve4Color.BackColor, picCurve4Color.BackColor);
                    }
                    curveCount++;
                    if (curveCount < intConfigCurveCount)
                    {
                        Double.TryParse(dtgtxtMinRange5.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out rangeMin);
                        CheckNAN(ref rangeMin);
                        chartControl1.Series[4].YAxis.Range.Min = rangeMin;
                        Double.TryParse(dtgtxtMaxRange5.Text, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out rangeMax);
                        CheckNAN(ref rangeMax);
                        chartControl1.Series[4].YAxis.Range.Max = rangeMax;
                        chartControl1.Series[4].YAxis.Range.Interval = (rangeMax - rangeMin) / intYAxisIntervals;
                        chartControl1.Series[4].Style.Interior = new BrushInfo(Syncfusion.Drawing.PatternStyle.None, picCurve5Color.BackColor, picCurve5Color.BackColor);
                    }
                    // Reached only if no exception was thrown. Exception types other than the two
                    // caught below leave the method.
                    chartControl1.Refresh();
                }
                catch (InvalidCastException exp)
                {
                    // Settings applied before the failing line stay in effect, and the chart is
                    // not refreshed.
                    objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, exp.Message + exp.StackTrace);
                }
                catch (ArgumentException arg)
                {
                    objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, arg.Message + arg.StackTrace);
                }
            }
        }

        /// <summary>
        /// Function to set width of the textbox of dtgdlg
        /// Since it contains the length of Value plus length unit.
        /// We can't specify specific width, so we need to decide the size of width.
        /// </summary>
        private void SetWidth()
        {
            // All five value boxes get the same fixed width, whatever the number of active rows.
            dtgtxtValue1.TextWidth = TEXT_WIDTH;
            dtgtxtValue2.TextWidth = TEXT_WIDTH;
            dtgtxtValue3.TextWidth = TEXT_WIDTH;
            dtgtxtValue4.TextWidth = TEXT_WIDTH;
            dtgtxtValue5.TextWidth = TEXT_WIDTH;
        }

        /// <summary>
        /// Function to Load XML and configure parameters
        /// </summary>
        private void LoadXMLandConfigureTrend()
        {
            // Reset before anything else, so a missing file or a caught exception leaves the count
            // at 0. RegUnRegComboItems and SetCurveColor then do nothing, and InitControls
            // collapses the group.
            intConfigCurveCount = 0;
            try
            {
                // A missing file shows an error and returns. The filter list and the parameter
                // arrays from any earlier load are left untouched.
                if (File.Exists(strPath))
                {
                    xdocTrendConfigXml = new XmlDocument();
                    xdocTrendConfigXml.Load(strPath);
                }
                else
                {
                    //Failed to load
                    objDlg.DTGErrorMsg(Name, SeverityLevel.Error, "Trend Configuration file not found from the following path: \n" + strPath);
                    return;
                }
                #region Color Setting

                //Curve Color Setting
                XmlNode[] nodes = XMLHelper.GetSpecificNode(xdocTrendConfigXml, TREND, CURVES);
                XmlNode[] nodetemp;
                int tempCount;
                string strColorTemp;
                XmlElement xElement;

                // tempCount restarts for each Curves node and is capped at intCurveCount. Colours
                // are stored by position, including for invisible curves, while the visible count
                // adds up across all Curves nodes.
                foreach (XmlNode xnode in nodes)
                {
                    // get the curve nodes
                    nodetemp = XMLHelper.GetChildNodes(xnode.ChildNodes, CURVE);
                    tempCount = 0;
                    foreach (XmlNode eachNode in nodetemp)
                    {
                        if (tempCount >= intCurveCount)
                        {
                            break;
                        }

                        strColorTemp = string.Empty;
                        xElement = (XmlElement)eachNode;

                        // get the attributes value
                        strColorTemp = XMLHelper.GetAttributeValue(xElement, XMLHELPER_COLOR);

                        // The colour attribute is treated as a colour name after trimming.
                        arrclrCurveColor[tempCount] = Color.FromName(strColorTemp.Trim());

                        string strVisible = "";
                        // get the attributes value
                        strVisible = XMLHelper.GetAttributeValue(xElement, XMLHELPER_VISIBLE);
                        // Only an attribute equal to TRUE (ignoring case) counts. The result is a
                        // count, not a set of positions: curves 1 and 3 visible gives 2.
                        if (strVisible.Trim().Equals(TRUE, StringComparison.InvariantCultureIgnoreCase))
                        {
                            intConfigCurveCount = intConfigCurveCount + 1;
                        }
                        tempCount++;
                    }
                }
                #endregion Color Setting

                #region Filter Setting

                XmlNode[] nodesTemp1 = XMLHelper.GetSpecificNode(xdocTrendConfigXml, TREND, XMLHELPER_FILTER);
                // No filter node means no filtering; strFilterObject stays null.
                if (nodesTemp1 == null)
                {
                    strFilterObject = null;
                }
                else
                {
                    // Only the first filter node's text is used, and it only switches filtering
                    // on; the ids themselves come from objTrendView below.
                    strFilterObject = nodesTemp1[0].InnerText;
                }
                bool boolFilter = false;
                string strFilter = null;
                if (!string.IsNullOrEmpty(strFilterObject))
                {
                    // The filter must be registered before GetFilter can return its value.
                    objTrendView.RegisterFilter();
                    strFilter = objTrendView.GetFilter();
                    // NUL characters are removed from the returned text before it is tested for
                    // emptiness.
                    strFilter = strFilter.Replace("\0", "");
                    if (!string.IsNullOrEmpty(strFilter))
                    {
                        boolFilter = true;
                        // Wrapping in ';' puts a delimiter on both sides of every id, so a later
                        // search for ";id;" matches whole entries only; "3;7" becomes ";3;7;".
                        strFilter = ";" + strFilter + ";";
                    }
                }
                #endregion Filter Setting

                #region Parameter Setting

                XmlNode[] nodesTemp = XMLHelper.GetSpecificNode(xdocTrendConfigXml, TREND, PARAMETERS);

                int paraCounCheck;
                string[] validationStrings = null;
                if (boolFilter)
                {
                    validationStrings = strFilter.Split(';');
                    // ";3;7;" splits into "", "3", "7", "", which gives length 4 and 2 parameters.
                    paraCounCheck = validationStrings.Length - 2; // To remove very first and last ";" and split value.
                    arlFileredValues = new ArrayList(paraCounCheck);
                }
                else
                {
                    // Without a filter the size is the number of child nodes of the first
                    // Parameters node. A null arlFileredValues tells the other methods that no
                    // filter is active.
                    paraCounCheck = nodesTemp[0].ChildNodes.Count;
                    arlFileredValues = null;
                }

                // All six arrays share one size and are filled through the same index, paraCount.
                objCurveProp = new TrendCurveProp[paraCounCheck];
                arr_m_Value = new String[paraCounCheck];
                arr_m_Unit = new String[paraCounCheck];
                arr_m_DevMinValue = new String[paraCounCheck];
                arr_m_DevMaxValue = new String[paraCounCheck];
                arr_m_DevStatusValue = new String[paraCounCheck];

                //Declare all curveProp and initialize to empty
                for (int i = objCurveProp.GetLowerBound(0); i <= objCurveProp.GetUpperBound(0); i++)
                {
                    objCurveProp[i] = new TrendCurveProp();
                    arr_m_Value[i] = "";
                    arr_m_Unit[i] = "";
                    arr_m_DevMinValue[i] = "";
                    arr_m_DevMaxValue[i] = "";
                    arr_m_DevStatusValue[i] = "";
                }
                XmlNode childNode; // a temp object to store specific node.

                foreach (XmlNode xnode in nodesTemp)
                {
                    // get all Parameters tag in Trend
                    XmlNode[] nodesParam = XMLHelper.GetChildNodes(xnode.ChildNodes, XMLHELPER_PARAMETER);

                    // paraCount advances only for accepted parameters, so they fill slots from 0
                    // upward with no gaps. validationCount walks through the split filter entries.
                    int paraCount = 0;
                    int validationCount = 0;

                    #region Inner Loop

                    // this loop will go through all tags in single curve (ObjectNameValue, ObjectNameMin, ObjectNameMax, ObjectNameUnit, CycleTimeValue)
                    foreach (XmlNode xnode1 in nodesParam)
                    {

                        #region Filter Check

                        // Worked example, filter ";3;7;" and parameters with ids 1, 3, 5, 7: id 1
                        // skips the leading "" (position 1) but is not in the filter, so it is
                        // dropped; id 3 is accepted into slot 0 (position 2); id 5 is dropped; id
                        // 7 is accepted into slot 1 (position 3); any later parameter meets the
                        // trailing "", moves to 4, equals the length, and is dropped.
                        if (boolFilter)
                        {
                            try
                            {
                                // Steps past an empty entry, which is the leading one produced by
                                // the wrapping ';'.
                                if (string.IsNullOrEmpty(validationStrings[validationCount]))
                                {
                                    validationCount++;
                                }
                            }
                            catch (IndexOutOfRangeException)
                            {
                                // An out-of-range or null entry skips this parameter instead of
                                // ending the load.
                                continue;
                            }
                            catch (NullReferenceException)
                            {
                                continue;
                            }
                            // Once every filter entry has been consumed, the remaining parameters
                            // are skipped.
                            if (validationCount == validationStrings.Length)
                            {
                                continue;
                            }
                            // Matching uses the delimited form, so id 1 does not match an entry of
                            // 11. A rejected parameter does not advance validationCount.
                            if (!strFilter.Contains(";" + XMLHelper.GetCurveId(xnode1, objCurrentCultureInfo).ToString(objCurrentCultureInfo) + ";"))
                            {
                                continue;
                            }
                        }

                        #endregion Filter Check

                        if (arlFileredValues != null)
                        {
                            // Stores the filter entry at the current position, converted to Int16.
                            // Matching above is by containment, so this is the entry at that
                            // position, not necessarily the matched id.
                            arlFileredValues.Add(Convert.ToInt16(validationStrings[validationCount], objCurrentCultureInfo));
                        }

                        childNode = XMLHelper.GetSpecificNode(xnode1, XMLHELPER_OBJECTNAMEVALUE);
                        // ObjectNameValue keeps its initial value when its node is absent. The
                        // other fields pass the looked-up node directly to GetNodeValue.
                        if (childNode != null)
                        {
                            objCurveProp[paraCount].ObjectNameValue = XMLHelper.GetNodeValue(childNode);
                        }

                        childNode = XMLHelper.GetSpecificNode(xnode1, XMLHELPER_OBJECTCAPTIONID);
                        objCurveProp[paraCount].ObjectCaptionId = XMLHelper.GetNodeValue(childNode);


                        childNode = XMLHelper.GetSpecificNode(xnode1, XMLHELPER_OBJECTNAMESTATUS);
                        objCurveProp[paraCount].ObjectNameStatus = XMLHelper.GetNodeValue(childNode);

                        childNode = XMLHelper.GetSpecificNode(xnode1, XMLHELPER_OBJECTNAMEMIN);
                        objCurveProp[paraCount].ObjectNameMin = XMLHelper.GetNodeValue(childNode);

                        childNode = XMLHelper.GetSpecificNode(xnode1, XMLHELPER_OBJECTNAMEMAX);
                        objCurveProp[paraCount].ObjectNameMax = XMLHelper.GetNodeValue(childNode);

                        childNode = XMLHelper.GetSpecificNode(xnode1, XMLHELPER_OBJECTNAMEUNIT);
                        string strUnit = XMLHelper.GetNodeValue(childNode);
                        objCurveProp[paraCount].ObjectNameUnit = strUnit;

                        childNode = XMLHelper.GetSpecificNode(xnode1, XMLHELPER_CYCLETIMEVALUE);
                        objCurveProp[paraCount].CycleTimeValue = XMLHelper.GetNodeValue(childNode);

                        childNode = XMLHelper.GetSpecificNode(xnode1, XMLHELPER_SHADOW);
                        string shadow = XMLHelper.GetNodeValue(childNode).Trim();

                        // Shadow is on only for TRUE (ignoring case); any other text, including
                        // empty, turns it off.
                        if (shadow.Equals(TRUE, StringComparison.InvariantCultureIgnoreCase))
                        {
                            objCurveProp[paraCount].Shadow = true;

                        }
                        else
                        {
                            objCurveProp[paraCount].Shadow = false;
                        }
                        childNode = XMLHelper.GetSpecificNode(xnode1, XMLHELPER_PRECISION);
                        // Precision defaults to 0 when the node is absent. A non-numeric value
                        // throws a FormatException, which this method does not catch.
                        if (childNode != null)
                        {
                            objCurveProp[paraCount].Precision = Convert.ToInt32(XMLHelper.GetNodeValue(childNode), objCurrentCultureInfo);
                        }
                        else
                        {
                            objCurveProp[paraCount].Precision = 0;
                        }

                        paraCount++;
                        validationCount++;
                    }

                #endregion Inner Loop

                }

                #endregion Parameter Setting

                #region TimeStamp Setting
                XmlNode[] nodeTimestamps = XMLHelper.GetSpecificNode(xdocTrendConfigXml, TREND, XMLHELPER_TIMESTAMP);
                if (nodeTimestamps != null)
                {
                    foreach (XmlNode xnodetime in nodeTimestamps)
                    {
                        // Each TimeStamp node overwrites strObjectTime and blnShadow and registers
                        // a custom time object once, so with several nodes the last one's values
                        // remain.
                        childNode = XMLHelper.GetSpecificNode(xnodetime, XMLHELPER_TIMESTAMPOBJECT);
                        strObjectTime = XMLHelper.GetNodeValue(childNode);
                        XmlNode childNode1 = XMLHelper.GetSpecificNode(xnodetime, XMLHELPER_SHADOW);
                        // Convert.ToBoolean accepts only "True" or "False" (ignoring case). Any
                        // other text throws a FormatException, which this method does not catch.
                        blnShadow = Convert.ToBoolean(XMLHelper.GetNodeValue(childNode1), objCurrentCultureInfo);
                        if (blnShadow)
                        {
                            XmlNode childNode2 = XMLHelper.GetSpecificNode(xnodetime, XMLHELPER_CYCLETIMEVALUE);
                            // The cycle time is read only when shadowing is on; otherwise
                            // shCycleTime keeps its previous value.
                            shCycleTime = Convert.ToInt16(XMLHelper.GetNodeValue(childNode2), objCurrentCultureInfo);
                        }
                        //Register Object
                        objTrendView.RegisterCustomTimeObject();
                    }
                }

                #endregion

                #region Log Settings

                XmlNode[] nlogSettings = XMLHelper.GetSpecificNode(xdocTrendConfigXml, TREND, XMLHELPER_LOGSETTINGS);

                // Without log settings the method ends here and the value timer keeps its current
                // interval.
                if (nlogSettings == null)
                {
                    return;
                }
                foreach (XmlNode xnodelog in nlogSettings)
                {
                    XmlNode childNode3 = XMLHelper.GetSpecificNode(xnodelog, XMLHELPER_LOGFILESUBNAME);
                    strLogFileSubName = XMLHelper.GetNodeValue(childNode3);
                    childNode3 = XMLHelper.GetSpecificNode(xnodelog, XMLHELPER_LOGINTERVAL);
                    string strIntervalTemp = XMLHelper.GetNodeValue(childNode3);
                    intLogInterval = Convert.ToInt16(strIntervalTemp, objCurrentCultureInfo);
                    // The configured interval is in seconds and the timer takes milliseconds, so 5
                    // becomes 5000.
                    tmrValues.Interval = intLogInterval * 1000;

                    childNode3 = XMLHelper.GetSpecificNode(xnodelog, XMLHELPER_FLUSHINTERVAL);
                    strIntervalTemp = XMLHelper.GetNodeValue(childNode3);

                }

            }
                #endregion Log Settings
            catch (NullReferenceException excep)
            {
                // Fields assigned before the exception keep their new values, so the configuration
                // can end up only partly loaded.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, excep.Message + excep.StackTrace);
            }
            catch (XmlException excep)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, excep.Message + excep.StackTrace);
            }
        }

        /// <summary>
        /// Function to load X Axis combobox
        /// </summary>
        private void LoadCustomTimeCombo()
        {
            // Clearing first lets the method run repeatedly without duplicating entries. The seven
            // items are added in a fixed order, from second up to year.
            cmbXAxisFormat.Items.Clear();
            cmbXAxisFormat.Items.Add(TextFromResource("DTM_TREND_SECOND"));
            cmbXAxisFormat.Items.Add(TextFromResource("DTM_TREND_SECONDS_15"));
            cmbXAxisFormat.Items.Add(TextFromResource("DTM_TREND_MINUTE"));
            cmbXAxisFormat.Items.Add(TextFromResource("DTM_TREND_HOUR"));
            cmbXAxisFormat.Items.Add(TextFromResource("DTM_TREND_DAY"));
            cmbXAxisFormat.Items.Add(TextFromResource("DTM_TREND_MONTH"));
            cmbXAxisFormat.Items.Add(TextFromResource("DTM_TREND_YEAR"));
            // A default selection is made only on the first load; later calls leave the index to
            // the caller.
            if (blnFirstLoad)
            {
                cmbXAxisFormat.SelectedIndex = 0;
                blnFirstLoad = false;
            }

            //Set the Y axis scale label
            lblScale.Text = TextFromResource("DTM_TREND_SCALE");
        }

        /// <summary>
        /// Initialize the control
        /// Reset all combos item and color and size of the control
        /// </summary>
        private void InitControls()
        {
            // Resets the five curve rows before the row count is applied.
            cmbCurve1.Items.Clear();
            cmbCurve2.Items.Clear();
            cmbCurve3.Items.Clear();
            cmbCurve4.Items.Clear();
            cmbCurve5.Items.Clear();
            // Rows 2 to 5 start disabled, so CheckMultipleSelection ignores their selections until
            // they are enabled again; row 1 keeps its current enabled state.
            cmbCurve2.Enabled = false;
            cmbCurve3.Enabled = false;
            cmbCurve4.Enabled = false;
            cmbCurve5.Enabled = false;
            // Needs at least five entries in arrclrCurveColor, one for each row.
            picCurve1Color.BackColor = arrclrCurveColor[0];
            picCurve2Color.BackColor = arrclrCurveColor[1];
            picCurve3Color.BackColor = arrclrCurveColor[2];
            picCurve4Color.BackColor = arrclrCurveColor[3];
            picCurve5Color.BackColor = arrclrCurveColor[4];
            // Row 1 is checked exactly when at least one curve is visible.
            chkVisibleCurve1.Checked = intConfigCurveCount >= 1;
            if (intConfigCurveCount == 0)
            {
                // With no visible curves this evaluates to 22, and the method returns before
                // HideControls runs.
                grpTrendValues.Height = intConfigCurveCount * 21 + 22;
                return;
            }
            // Each visible curve adds 26 to a base of 68; for example, 3 curves give 146.
            grpTrendValues.Height = intConfigCurveCount * 26 + 68;
            int noofParams = intConfigCurveCount;
            // With an active filter, the number of rows left shown comes from the filtered
            // parameter count rather than the visible-curve count.
            if (arlFileredValues != null)
            {
                noofParams = arlFileredValues.Count;
            }
            HideControls(noofParams);
        }
        #endregion
    }
}
