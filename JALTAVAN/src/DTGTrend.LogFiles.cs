using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Drawing.Printing;

using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;
using System.Globalization;

namespace JALTAVAN 
{
    #region class DTGTrend
    public sealed partial class DTGTrend : System.Windows.Forms.UserControl, DRAVEVIO.DTM500.Library.IRegUnregister, DRAVEVIO.DTM500.Library.IContextHelp
    {
        #region Private Functions

        #region FormTrendLogFileName

        /// <summary>
        /// FormTrendLogFileName
        /// </summary>
        /// <returns></returns>
        private bool FormTrendLogFileName()
        {
            // Returns true only when a save path is set and its directory could be created. When
            // it returns false, strTrendLogFileName is cleared only on the access-denied path; in
            // every other case the earlier name is left in place.
            if (!string.IsNullOrEmpty(strSavePath))
            {
                // A single space is the placeholder GetCurrentSettingsValues writes for "no path",
                // so it is treated like an empty path and no name is formed.
                if (string.Compare(strSavePath, " ") != 0)
                {
                    Nullable<DateTime> dtLoggedDate;
                    string strLoggedDate;
                    // The date part is formatted with the short date pattern of the ko-KR culture,
                    // not the user's current culture, so the file name's date does not vary with
                    // regional settings.
                    dtLoggedDate = System.DateTime.Now.Date;
                    CultureInfo cultureInfo = new CultureInfo("ko-KR");
                    DateTimeFormatInfo dtfInfo = cultureInfo.DateTimeFormat;
                    // LogFilename is appended straight after the date, with no separator; when it
                    // is empty the date stands alone.
                    if (LogFilename.Length != 0)
                    {
                        strLoggedDate = dtLoggedDate.Value.ToString("d", dtfInfo) + LogFilename;
                    }
                    else
                    {
                        strLoggedDate = dtLoggedDate.Value.ToString("d", dtfInfo);
                    }
                    // The instance stamp is created once and renewed only when the configuration
                    // changes, so a new configuration starts a new file instead of appending rows
                    // under an old header.
                    if ((string.IsNullOrEmpty(strLogInstanceInfo)) || (true == blnConfigurationChanged))
                    {
                        // ToFileTime gives the count of 100-nanosecond intervals since the year
                        // 1601 (UTC) as a long, so the stamp is a long digit string that differs
                        // for calls made at different ticks.
                        strLogInstanceInfo = System.DateTime.Now.ToFileTime().ToString(objCurrentCultureInfo);
                        objTrendView.SetlogInstanceInfo();
                    }
                    try
                    {
                        // CreateDirectory does nothing if the folder already exists. It runs
                        // before the name is set, so a path that cannot be created stops the
                        // method before a name is formed. Example: path P, sub-name Trend, date
                        // part D, empty LogFilename and stamp S give "P\Trend-D(S).csv".
                        System.IO.Directory.CreateDirectory(strSavePath);
                        strTrendLogFileName = strSavePath + "\\" + strLogFileSubName + "-" + strLoggedDate + "(" + strLogInstanceInfo + ")" + ".csv";
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // Clearing the name makes LogTrendData skip logging until a later call
                        // forms a valid name.
                        strTrendLogFileName = string.Empty;
                        objDlg.DTGMessageBox(TextFromResource(RES_ACCESS_ERROR) + strSavePath, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_ACCESS), "", 0);
                        return false;
                    }
                    catch (NullReferenceException er1)
                    {
                        objDebugger.DTGTraceMessage(COMPONENTNAME, DRAVEVIO.DTM500.Library.Severity.Error, (er1.Message + er1.StackTrace));
                        return false;
                    }
                    catch (System.IO.IOException err11)
                    {
                        objDebugger.DTGTraceMessage(COMPONENTNAME, DRAVEVIO.DTM500.Library.Severity.Error, (err11.Message + err11.StackTrace));
                        return false;
                    }
                    catch (IndexOutOfRangeException err01)
                    {
                        objDebugger.DTGTraceMessage(COMPONENTNAME, DRAVEVIO.DTM500.Library.Severity.Error, (err01.Message + err01.StackTrace));
                        return false;
                    }
                    catch (System.ArgumentException err005)
                    {
                        objDebugger.DTGTraceMessage(COMPONENTNAME, DRAVEVIO.DTM500.Library.Severity.Error, (err005.Message + err005.StackTrace));
                        return false;
                    }
                    return true;
                }
            }
            // Reached when strSavePath is null, empty or a single space; strTrendLogFileName is
            // left untouched.
            return false;
        }

        #endregion //FormTrendLogFileName

        #region LogTrendData

        /// <summary>
        /// Log Trend Data
        /// </summary>
        private void LogTrendData(string dateTime)
        {
            // Appends one record to the current log file. The dateTime argument is used as the
            // time stamp only when blnCustomTime is set; otherwise the current time is used.
            int i = 0;
            // Logging requires a formed file name and the shared drResult field equal to OK. The
            // error dialogs below overwrite drResult with their answer, so that answer controls
            // later calls too.
            if (!string.IsNullOrEmpty(strTrendLogFileName) && drResult == DialogResult.OK)
            {

                if (chkAutoSave.Checked != false)
                {
                    if (blnConfigurationChanged == true)
                    {
                        // The name is re-formed before the file is opened, so after a
                        // configuration change this record goes to a file with a fresh instance
                        // stamp. The boolean result is not checked here.
                        FormTrendLogFileName();
                    }
                    FileStream fs = null;
                    try
                    {
                        // FileMode.Append creates the file if it is missing and positions the
                        // stream at its end.
                        fs = new FileStream(strTrendLogFileName, FileMode.Append);
                    }
                    catch (IOException)
                    {
                        // drResult is set to None, then replaced by the dialog's answer. If the
                        // answer is OK, this call ends without writing.
                        drResult = DialogResult.None;
                        drResult = objDlg.DTGMessageBox(TextFromResource(RES_FILE_WRITE_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(TREND), "", 0);

                        if (drResult == DialogResult.OK)
                        {
                            return;
                        }
                    }
                    catch (UnauthorizedAccessException)
                    {
                        drResult = DialogResult.None;
                        drResult = objDlg.DTGMessageBox(TextFromResource(RES_FILE_WRITE_ERROR), MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(TREND), "", 0);

                        if (drResult == DialogResult.OK)
                        {
                            return;
                        }
                    }
                    StringBuilder strbldVal = new StringBuilder();
                    string strLogTrendData = string.Empty;
                    try
                    {
                        // The header is written on the session's first record or after a
                        // configuration change. It is two lines: the group box text, then TIME
                        // followed by ";name" for each curve that will be logged.
                        if ((blnIsFirstRecord == true) || (blnConfigurationChanged == true))
                        {
                            StringBuilder sbTrend = new StringBuilder();
                            sbTrend.Append(grpTrendValues.Text);
                            sbTrend.Append("\n");
                            sbTrend.Append(TIME);
                            //Check if chkbox curve1 is visible if true append name
                            for (i = 0; i < objCurveProp.GetLength(0); i++)
                            {
                                switch (i)
                                {
                                    case 0:
                                        // Curve 1 is added whenever it is visible. Tag 1 marks a
                                        // combo whose curve is in the header, so the value loop
                                        // below writes a matching column. Commas in names become
                                        // dots.
                                        if (chkVisibleCurve1.Checked == true)
                                        {
                                            cmbCurve1.Tag = 1;
                                            sbTrend.Append(";");
                                            sbTrend.Append(cmbCurve1.SelectedItem.ToString().Replace(',', '.'));
                                        }
                                        else
                                        {
                                            cmbCurve1.Tag = 0;
                                        }
                                        break;

                                    case 1:
                                        // Curves 2 to 5 are added only when visible, selected, and
                                        // not already present. Contains is a substring test on the
                                        // whole header so far, so a name that appears inside the
                                        // title, TIME or an earlier name is also skipped. A
                                        // visible combo with no selection keeps its previous Tag.
                                        if ((chkVisibleCurve2.Checked == true) && ((cmbCurve2.SelectedItem == null)
                                            || !(sbTrend.ToString().Contains(cmbCurve2.SelectedItem.ToString()))))
                                        {
                                            if (cmbCurve2.SelectedItem != null)
                                            {
                                                cmbCurve2.Tag = 1;
                                                sbTrend.Append(";");
                                                sbTrend.Append(cmbCurve2.SelectedItem.ToString().Replace(',', '.'));
                                            }
                                        }
                                        else
                                        {
                                            // Tag 0 stops the value row from writing a column that
                                            // the header lacks.
                                            cmbCurve2.Tag = 0;
                                        }
                                        break;

                                    case 2:
                                        if ((chkVisibleCurve3.Checked == true) && ((cmbCurve3.SelectedItem == null)
                                            || !(sbTrend.ToString().Contains(cmbCurve3.SelectedItem.ToString()))))
                                        {
                                            if (cmbCurve3.SelectedItem != null)
                                            {
                                                cmbCurve3.Tag = 1;
                                                sbTrend.Append(";");
                                                sbTrend.Append(cmbCurve3.SelectedItem.ToString().Replace(',', '.'));
                                            }
                                        }
                                        else
                                        {
                                            cmbCurve3.Tag = 0;
                                        }
                                        break;

                                    case 3:
                                        if ((chkVisibleCurve4.Checked == true) && ((cmbCurve4.SelectedItem == null)
                                            || !(sbTrend.ToString().Contains(cmbCurve4.SelectedItem.ToString()))))
                                        {
                                            if (cmbCurve4.SelectedItem != null)
                                            {
                                                cmbCurve4.Tag = 1;
                                                sbTrend.Append(";");
                                                sbTrend.Append(cmbCurve4.SelectedItem.ToString().Replace(',', '.'));
                                            }
                                        }
                                        else
                                        {
                                            cmbCurve4.Tag = 0;
                                        }


                                        break;

                                    case 4:
                                        if ((chkVisibleCurve5.Checked == true) && ((cmbCurve5.SelectedItem == null)
                                            || !(sbTrend.ToString().Contains(cmbCurve5.SelectedItem.ToString()))))
                                        {
                                            if (cmbCurve5.SelectedItem != null)
                                            {
                                                cmbCurve5.Tag = 1;
                                                sbTrend.Append(";");
                                                sbTrend.Append(cmbCurve5.SelectedItem.ToString().Replace(',', '.'));
                                            }
                                        }
                                        else
                                        {
                                            cmbCurve5.Tag = 0;
                                        }
                                        break;
                                }
                            }//end of for loop
                            // Both flags are cleared once the header is built, so later calls
                            // write only value rows until the next first record or configuration
                            // change.
                            if (blnConfigurationChanged == true)
                            {
                                blnConfigurationChanged = false;
                            }
                            if (blnIsFirstRecord == true)
                            {
                                blnIsFirstRecord = false;
                            }
                            // Closing the writer also closes fs, so a new Append stream is opened
                            // for the value row. StreamWriter writes the UTF-16 byte order mark
                            // only at stream position 0, so appended lines do not repeat it.
                            StreamWriter swLogTrend = new StreamWriter(fs, Encoding.Unicode);
                            swLogTrend.WriteLine(sbTrend.ToString());
                            swLogTrend.Close();
                            fs.Close();
                            fs = new FileStream(strTrendLogFileName, FileMode.Append);
                        }
                        strbldVal = new StringBuilder();
                        strLogTrendData = string.Empty;
                        string strDateTime = string.Empty;
                        if (!blnCustomTime)
                        {
                            // Without custom time, the row uses the current time in the current
                            // culture's default format; LoadDataFile parses it back with
                            // Convert.ToDateTime in the same culture.
                            strDateTime = System.DateTime.Now.ToString(objCurrentCultureInfo);
                        }
                        else
                        {
                            // dateTime is already a string; ToString with a provider returns it as
                            // is. LoadDataFile parses these values with DATE_FMT_YEAR.
                            strDateTime = dateTime.ToString(objCurrentCultureInfo);
                        }
                        strbldVal.Append(strDateTime);
                        // The value row mirrors the header: a curve gets a column only if it is
                        // visible and its Tag is 1. Example: curves 1 and 3 logged with values
                        // 12.5 and 3 and units U1 and U3 give "T;12.5 U1;3 U3".
                        for (i = 0; i < objCurveProp.GetLength(0); i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    if (chkVisibleCurve1.Checked != false)
                                    {
                                        // The Tag is compared as text with 1 formatted in the
                                        // current culture.
                                        if (cmbCurve1.Tag.ToString() == 1.ToString(objCurrentCultureInfo))
                                        {
                                            strbldVal.Append(";");
                                            // The single space between value and unit is what
                                            // LoadDataFile splits on to separate them.
                                            string val = dtgtxtValue1.Text + " ";
                                            strbldVal.Append(val);
                                            strbldVal.Append(arr_m_Unit[i]);
                                        }
                                    }
                                    break;

                                case 1:
                                    if (chkVisibleCurve2.Checked != false)
                                    {
                                        if (cmbCurve2.Tag.ToString() == 1.ToString(objCurrentCultureInfo))
                                        {
                                            strbldVal.Append(";");
                                            string val = dtgtxtValue2.Text + " ";
                                            strbldVal.Append(val);
                                            strbldVal.Append(arr_m_Unit[i]);
                                        }
                                    }
                                    break;

                                case 2:
                                    if (chkVisibleCurve3.Checked != false)
                                    {
                                        if (cmbCurve3.Tag.ToString() == 1.ToString(objCurrentCultureInfo))
                                        {
                                            strbldVal.Append(";");
                                            string val = dtgtxtValue3.Text + " ";
                                            strbldVal.Append(val);
                                            strbldVal.Append(arr_m_Unit[i]);
                                        }
                                    }
                                    break;

                                case 3:
                                    if (chkVisibleCurve4.Checked != false)
                                    {
                                        if (cmbCurve4.Tag.ToString() == 1.ToString(objCurrentCultureInfo))
                                        {
                                            strbldVal.Append(";");
                                            string val = dtgtxtValue4.Text + " ";
                                            strbldVal.Append(val);
                                            strbldVal.Append(arr_m_Unit[i]);
                                        }
                                    }
                                    break;
                                case 4:
                                    if (chkVisibleCurve5.Checked != false)
                                    {
                                        if (cmbCurve5.Tag.ToString() == 1.ToString(objCurrentCultureInfo))
                                        {
                                            strbldVal.Append(";");
                                            string val = dtgtxtValue5.Text + " ";
                                            strbldVal.Append(val);
                                            strbldVal.Append(arr_m_Unit[i]);
                                        }
                                    }
                                    break;
                            }
                        }
                        // Flush pushes the buffered row out before Close, which also closes fs.
                        StreamWriter swLogValues = new StreamWriter(fs, Encoding.Unicode);
                        strLogTrendData = strbldVal.ToString();
                        swLogValues.WriteLine(strLogTrendData);
                        swLogValues.Flush();
                        swLogValues.Close();
                        fs.Close();
                    }
                    catch (NullReferenceException err1)
                    {
                        // Errors while building or writing the record are only traced; this call's
                        // record is dropped.
                        objDebugger.DTGTraceMessage(COMPONENTNAME, DRAVEVIO.DTM500.Library.Severity.Error, (err1.Message + err1.StackTrace));
                    }
                    catch (IndexOutOfRangeException err)
                    {
                        objDebugger.DTGTraceMessage(COMPONENTNAME, DRAVEVIO.DTM500.Library.Severity.Error, (err.Message + err.StackTrace));
                    }
                    catch (UnauthorizedAccessException err3)
                    {
                        objDebugger.DTGTraceMessage(COMPONENTNAME, DRAVEVIO.DTM500.Library.Severity.Error, (err3.Message + err3.StackTrace));
                    }
                    catch (System.IO.IOException err4)
                    {
                        objDebugger.DTGTraceMessage(COMPONENTNAME, DRAVEVIO.DTM500.Library.Severity.Error, (err4.Message + err4.StackTrace));
                    }
                    catch (ArgumentException err5)
                    {
                        objDebugger.DTGTraceMessage(COMPONENTNAME, DRAVEVIO.DTM500.Library.Severity.Error, (err5.Message + err5.StackTrace));
                    }
                    finally
                    {
                        // Runs on every path, including the early returns above. Closing a
                        // FileStream that is already closed has no effect.
                        if (fs != null)
                        {
                            fs.Close();
                        }
                    }
                }
            }
        }
        #endregion //LogTrendData

        #region ShowOnlyTrendArea

        /// <summary>
        /// Show only trend area
        /// </summary>
        private void ShowOnlyTrendArea()
        {
            // Undocks the value group, clears every chart series, shows the legend and then calls
            // ResetCurves.
            grpTrendValues.Dock = DockStyle.None;
            chartControl1.Series.Clear();
            chartControl1.ShowLegend = true;
            ResetCurves();
        }
        #endregion //ShowOnlyTrendArea

        #region ShowTrendValues

        /// <summary>
        /// Show trend values
        /// </summary>
        private void ShowTrendValues()
        {
            // Docks the value group at the top and hides the legend; unlike ShowOnlyTrendArea, it
            // leaves the series in place.
            grpTrendValues.Dock = DockStyle.Top;
            chartControl1.ShowLegend = false;
        }

        #endregion //ShowTrendValues

        #region LoadDataFile

        /// <summary>
        /// LoadDataFile
        /// </summary>
        private bool LoadDataFile()
        {
            // Loads a saved log into chart series. Returns true once the whole file is plotted.
            // Returns false if the dialog is cancelled, the title does not match, compare-mode
            // names differ, or any exception occurs; an exception also shows a failure box.
            string fName = string.Empty;

            try
            {
                objComDlg.Title = TextFromResource(LOADTREND);
                objComDlg.Filter = TextFromResource(CSVFILES);
                objComDlg.CheckPathExists = true;
                objComDlg.CheckFileExists = true;
                // This local drResult hides the field of the same name, so the file dialog's
                // answer does not affect logging in LogTrendData.
                DialogResult drResult = (DialogResult)objComDlg.ShowOpenFileDialog();
                if (drResult == DialogResult.OK)
                {
                    fName = objComDlg.FileName;
                }
                // A cancelled dialog leaves fName empty.
                if (string.IsNullOrEmpty(fName))
                {
                    return false;
                }
                // In compare mode the existing history curves are kept, so the loaded set is added
                // beside them.
                if (blnCanCompare != true)
                {
                    //reset curves                    
                    ResetCurves();
                }
                string strCSVData;

                string[] arrStrData;

                string[] arr_strUnitandValue = new string[2];
                char[] charSemicolon = new char[] { ';' };
                char[] charSpace = new char[] { ' ' };
                // The using block disposes the file stream. StreamReader detects the byte order
                // mark, so UTF-16 files written by LogTrendData are decoded correctly.
                using (FileStream fs = new FileStream(fName, FileMode.Open, FileAccess.Read))
                {
                    StreamReader sr = new StreamReader(fs);

                    //reads trend
                    strCSVData = sr.ReadLine();

                    // The first field of the first line is the title. An empty file makes ReadLine
                    // return null, and the Split call throws into the outer catch.
                    arrStrData = strCSVData.Split(charSemicolon);

                    string strTrend = arrStrData[0];

                    // The title must equal the resource text for the group title or the literal
                    // "PelvoLix"; only the latter makes the units line below be read.
                    if ((strTrend != TextFromResource(grpTrendValues.Text)) && (strTrend != "PelvoLix"))
                    {
                        objDlg.DTGMessageBox(TextFromResource(RES_DTGTREND_CONFIG), MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_LOAD_TREND), "", 0);
                        return false;
                    }

                    //reads trend names for cmbx
                    strCSVData = sr.ReadLine();

                    // The second line holds TIME and then the curve names; element 0 is skipped
                    // everywhere below.
                    arrStrData = strCSVData.Split(charSemicolon);
                    // In compare mode, the names must pass CheckForCompare against the history
                    // names before any series is added.
                    if ((blnCanCompare == true) && (!CheckForCompare(arrStrData)))
                    {
                        objDlg.DTGMessageBox(TextFromResource(RES_DTGTREND_CONFIG), MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                              MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, TextFromResource(RES_LOAD_TREND), "", 0);
                        return false;
                    }
                    // Reallocated with five slots on every load and filled only outside compare
                    // mode. A header with more than five names overflows it, which ends in the
                    // outer catch.
                    arrstrCurveNames = new string[5];
                    // Creates one line series and one vertical axis per curve name. Example:
                    // "TIME;A;B" gives two series.
                    for (int intIndex = 0; intIndex < arrStrData.Length - 1; intIndex++)
                    {
                        //create a ChartSeries object by passing curve name   
                        ChartSeries series1 = new ChartSeries(arrStrData[intIndex + 1]);
                        if (blnCanCompare != true)
                        {
                            arrstrCurveNames[intIndex] = arrStrData[intIndex + 1];
                        }
                        //set the chart type as line type
                        series1.Type = ChartSeriesType.Line;
                        //set the interior of the series 
                        if (blnCanCompare != true)
                        {
                            // The colour is picked by column index from the history palette, or
                            // from the compare palette in compare mode.
                            series1.Style.Interior = new BrushInfo(PatternStyle.None, arrclrHistoryCurveColor[intIndex], arrclrHistoryCurveColor[intIndex]);
                        }
                        else
                        {
                            series1.Style.Interior = new BrushInfo(PatternStyle.None, arrclrCompareCurveColor[intIndex], arrclrCompareCurveColor[intIndex]);
                        }
                        chartControl1.Series.Add(series1);
                        ChartAxis axis1 = new ChartAxis();
                        axis1.Orientation = ChartOrientation.Vertical;
                        axis1.LabelIntersectAction = ChartLabelIntersectAction.MultipleRows;
                        // Axes.Add returns the new axis's index, which is used to attach it to its
                        // series.
                        int axisindex = chartControl1.Axes.Add(axis1);
                        //assign axis as y axis  
                        if (blnCanCompare != true)
                        {
                            // History axes go into caxlayout1, and series intIndex takes the new
                            // axis. In compare mode the axis goes into caxlayout2 and is attached
                            // through axisindex - 1 instead.
                            caxlayout1.Axes.Add(axis1);
                            chartControl1.Series[intIndex].YAxis = chartControl1.Axes[axisindex];

                            // One interval, no grid and an automatic range let each curve scale to
                            // its own data on its own axis.
                            chartControl1.Series[intIndex].YAxis.DesiredIntervals = 1;
                            //set y axis color
                            chartControl1.Series[intIndex].YAxis.LineType.ForeColor = arrclrHistoryCurveColor[intIndex];
                            //set drawGrid
                            chartControl1.Series[intIndex].YAxis.DrawGrid = false;
                            //Auto adjust y axis
                            chartControl1.Series[intIndex].YAxis.RangeType = ChartAxisRangeType.Auto;//Enable / disable auto range calculation
                        }
                        else
                        {
                            caxlayout2.Axes.Add(axis1);
                            chartControl1.Series[axisindex - 1].YAxis = chartControl1.Axes[axisindex];

                            chartControl1.Series[axisindex - 1].YAxis.DesiredIntervals = 1;
                            //set y axis color
                            chartControl1.Series[axisindex - 1].YAxis.LineType.ForeColor = arrclrCompareCurveColor[intIndex];
                            //set drawGrid
                            chartControl1.Series[axisindex - 1].YAxis.DrawGrid = false;
                            //Auto adjust y axis
                            chartControl1.Series[axisindex - 1].YAxis.RangeType = ChartAxisRangeType.Auto;//Enable / disable auto range calculation
                        }
                    }
                    // Only the layout for the set just loaded is added; layouts are spaced 10
                    // apart.
                    if (blnCanCompare != true)
                    {
                        chartControl1.ChartArea.YLayouts.Add(caxlayout1);
                    }
                    else
                    {
                        chartControl1.ChartArea.YLayouts.Add(caxlayout2);
                    }
                    chartControl1.ChartArea.YLayouts.Spacing = 10;
                    // The count covers history and compare series together. Compare values go to
                    // intSeriesCount / 2 + i, which lands on the compare set when both sets have
                    // the same number of curves. Example: 3 + 3 = 6 series, so compare column 0
                    // goes to series 3.
                    int intSeriesCount = chartControl1.Series.Count;
                    //read unit
                    strCSVData = sr.ReadLine();

                    //check if trend is cc-offset---
                    if (string.Equals(strTrend, "PelvoLix"))
                    {
                        //read units---
                        arrStrData = strCSVData.Split(charSemicolon);
                        // Each unit field becomes the title of the matching series' Y axis.
                        for (int intIndex = 0; intIndex < arrStrData.Length - 1; intIndex++)
                        {
                            chartControl1.Series[intIndex].YAxis.Title = arrStrData[intIndex + 1];
                        }

                        //read time start

                        strCSVData = sr.ReadLine();
                    }

                    // Only a "PelvoLix" log carries a units line, whose titles are set above; a
                    // further line is then read. In other logs the third line is already the first
                    // data row. LogTrendData writes no units line.
                    string strTimeVal = string.Empty;
                    // The first data row's time becomes dtHistoryStartTime, which sets the X axis
                    // range below. It is parsed with Convert.ToDateTime in the current culture, or
                    // with DATE_FMT_YEAR when custom time is on.
                    if (!string.IsNullOrEmpty(strCSVData))
                    {
                        arrStrData = strCSVData.Split(charSemicolon);
                        strTimeVal = arrStrData[0];

                        if (!blnCustomTime)
                        {
                            dtHistoryStartTime = Convert.ToDateTime(strTimeVal, objCurrentCultureInfo);
                        }
                        else
                        {
                            string dateformat = DATE_FMT_YEAR;
                            dtHistoryStartTime = DateTime.ParseExact(strTimeVal, dateformat, objCurrentCultureInfo);
                        }
                    }
                    // Reads until ReadLine returns null or an empty line, so a blank line ends the
                    // data early.
                    while (!string.IsNullOrEmpty(strCSVData))
                    {
                        arrStrData = strCSVData.Split(charSemicolon);

                        strTimeVal = arrStrData[0];

                        // The placeholder value is always replaced by the parse. Unparseable time
                        // text throws and aborts the whole load through the outer catch.
                        DateTime startTime = DateTime.Now;

                        if (!blnCustomTime)
                        {
                            startTime = Convert.ToDateTime(strTimeVal, objCurrentCultureInfo);
                        }
                        else
                        {
                            string dateformat = DATE_FMT_YEAR;
                            startTime = DateTime.ParseExact(strTimeVal, dateformat, objCurrentCultureInfo);
                        }
                        for (int i = 0; i < arrStrData.Length - 1; i++)
                        {
                            // A "value unit" cell is split on spaces, with element 1 used as the
                            // axis title on every row. Example: "12.5 bar" gives value "12.5" and
                            // title "bar". A cell without a space is taken as a bare value.
                            if (arrStrData[i + 1].Contains(" "))
                            {
                                arr_strUnitandValue = arrStrData[i + 1].Split(charSpace);
                                if (blnCanCompare != true)
                                {
                                    chartControl1.Series[i].YAxis.Title = arr_strUnitandValue[1];
                                }
                                else
                                {
                                    chartControl1.Series[intSeriesCount / 2 + i].YAxis.Title = arr_strUnitandValue[1];

                                }
                            }
                            else
                            {
                                arr_strUnitandValue[0] = arrStrData[i + 1];
                            }

                            double val;

                            // NumberStyles.Any with the current culture's number format. A cell
                            // that does not parse is skipped, leaving a gap instead of failing the
                            // load.
                            if (double.TryParse(arr_strUnitandValue[0], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out val))
                            {
                                if (blnCanCompare != true)
                                {
                                    chartControl1.Series[i].Points.Add(startTime, val);
                                }
                                else
                                {
                                    chartControl1.Series[intSeriesCount / 2 + i].Points.Add(startTime, val);
                                }
                            }
                        }
                        strCSVData = sr.ReadLine();
                    }
                    // Without custom time, the X axis uses DATE_FMT_YEAR_1 and shows the first 60
                    // seconds from the start time with 10-second intervals. Example: a start of
                    // 10:00:00 shows 10:00:00 to 10:01:00.
                    if (!blnCustomTime)
                    {
                        chartControl1.PrimaryXAxis.DateTimeFormat = DATE_FMT_YEAR_1;
                        chartControl1.PrimaryXAxis.DateTimeRange = new ChartDateTimeRange(dtHistoryStartTime, dtHistoryStartTime.AddSeconds(60), 10, ChartDateTimeIntervalType.Seconds);
                    }
                    else
                    {
                        SetHistoryXaxisTimeFormat(dtHistoryStartTime);
                    }
                    // Set only after every row has been plotted.
                    blnFileLoaded = true;
                    chartControl1.Redraw(true);
                    return true;
                }
            }
            catch (Exception err)
            {
                // Any failure is traced under the control's Name and reported in a message box;
                // series already added during this load stay on the chart.
                objDebugger.DTGTraceMessage(Name, DRAVEVIO.DTM500.Library.Severity.Error, (err.Message + err.StackTrace));
                objDlg.DTGMessageBox(TextFromResource("DTG_LOAD_FILE_FAILED"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, "", "", 0);
                return false;
            }
        }
        #endregion //LoadDataFile

        #region CancelZoom

        /// <summary>
        /// Cancel zoom
        /// </summary>
        private void CancelZoom()
        {
            // Runs the chart library's reset-zooming command against chartControl1.
            ChartCommand chartCmdCancel = ChartCommands.ResetZooming;
            chartCmdCancel.Execute(chartControl1, "");
        }
        #endregion //CancelZoom

        #region CheckForCompare

        /// <summary>
        /// Check for compare
        /// </summary>
        /// <param name="arrStrData"></param>
        /// <returns></returns>
        private bool CheckForCompare(string[] arrStrData)
        {
            // Copies the loaded names from element 1 onward into a new five-slot array; more than
            // five names throw IndexOutOfRangeException into LoadDataFile's catch.
            arrstrCompareCurves = new string[5];
            for (int intIndex = 0; intIndex < arrStrData.Length - 1; intIndex++)
            {
                arrstrCompareCurves[intIndex] = arrStrData[intIndex + 1];
            }
            // Both arrays are created with five slots in this file. The loop then compares slots 0
            // to 3 with ordinal string.Equals, where two nulls count as equal, so unused slots
            // match. Example: history "A;B" and compare "A;B" match in slots 0 and 1, with null
            // equal to null in slots 2 and 3, so the result is true.
            if (blnCanCompare == true && arrstrCompareCurves.Length == arrstrCurveNames.Length)
            {
                for (int count = 0; count < arrstrCompareCurves.Length - 1; count++)
                {
                    if (!string.Equals(arrstrCurveNames[count], arrstrCompareCurves[count]))
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion //CheckForCompare

        #region FillImageList

        /// <summary>
        /// Fills the image list.
        /// </summary>
        private void FillImageList()
        {
            // Runs only while the image list is empty and a parent exists, so the list is filled
            // once. Icons are added in a fixed order; a missing icon is skipped, which moves each
            // later icon down one index.
            if (imlIcons.Images.Count == 0 && objParent != null)
            {
                Icon iconFromResource = objParent.GetIconFromResource(STATUS_GOOD);
                if (iconFromResource != null)
                {
                    imlIcons.Images.Add(iconFromResource);
                }

                iconFromResource = objParent.GetIconFromResource(RES_DEVICE_OFF_SPEC);
                if (iconFromResource != null)
                {
                    imlIcons.Images.Add(iconFromResource);
                }

                iconFromResource = objParent.GetIconFromResource(RES_DEVICE_UNDER_TEST);
                if (iconFromResource != null)
                {
                    imlIcons.Images.Add(iconFromResource);
                }

                iconFromResource = objParent.GetIconFromResource(RES_DEVICE_MAINT_REQUIRED);
                if (iconFromResource != null)
                {
                    imlIcons.Images.Add(iconFromResource);
                }

                iconFromResource = objParent.GetIconFromResource(RES_DEVICE_FAILURE);
                if (iconFromResource != null)
                {
                    imlIcons.Images.Add(iconFromResource);
                }
            }
        }

        #endregion //FillImageList

        #region SetToolBarLocation

        /// <summary>
        /// Sets ToolBar's location.
        /// </summary>
        private void SetToolBarLocation()
        {
            // Puts the toolbar's left edge 250 pixels left of the chart's right edge and keeps its
            // Y position. Example: width 800 gives X 550; a chart narrower than 250 gives a
            // negative X.
            int x = this.chartControl1.Width - 250;
            this.chartControl1.ToolBar.Location = new System.Drawing.Point(x, this.chartControl1.ToolBar.Location.Y);
        }

        #endregion

        #region UpdateViewSettingsString

        /// <summary>
        /// Update view settings string.
        /// </summary>
        /// <param name="sbData">sbData.</param>
        /// <param name="currentCheckbox">currentCheckbox.</param>
        /// <param name="currentCombo">currentCombo.</param>
        private void UpdateViewSettingsString(ref StringBuilder sbData, CheckBox currentCheckbox, ComboBox currentCombo)
        {
            // Appends "c%i#", where c is 1 or 0 for the checkbox and i is the combo's
            // SelectedIndex (-1 when nothing is selected). Example: checked with item 2 selected
            // gives "1%2#".
            sbData.Append(Convert.ToInt32(currentCheckbox.Checked, this.objCurrentCultureInfo));
            sbData.Append("%");
            sbData.Append(currentCombo.SelectedIndex);
            sbData.Append("#");
        }

        #endregion

        #region GetCurrentSettingsValues
        /// <summary>
        /// GetCurrentSettingsValues
        /// </summary>
        private void GetCurrentSettingsValues()
        {
            // Builds "#path#auto#" followed by one entry per configured curve, up to five, and
            // stores it in objTrendView.strObjectData. Example: path P, auto-save on, two curves
            // gives "#P#1#1%0#0%3#". Nothing is stored when the curve count is zero or less.
            int index = 0;
            if (this.intConfigCurveCount <= 0)
                return;
            StringBuilder sbData = new StringBuilder();
            sbData.Append("#");

            if (string.IsNullOrEmpty(strSavePath))
            {
                // A single space keeps the path field non-empty, so it survives the
                // RemoveEmptyEntries split in SetCurrentSettingsValues and the later fields keep
                // their positions.
                sbData.Append(" ");
            }
            else
            {
                sbData.Append(this.strSavePath);
            }
            sbData.Append("#");
            sbData.Append(Convert.ToInt32(this.chkAutoSave.Checked, this.objCurrentCultureInfo));
            sbData.Append("#");

            if (index < this.intConfigCurveCount)
            {
                UpdateViewSettingsString(ref sbData, this.chkVisibleCurve1, this.cmbCurve1);
                index++;
            }
            if (index < this.intConfigCurveCount)
            {
                UpdateViewSettingsString(ref sbData, this.chkVisibleCurve2, this.cmbCurve2);
                index++;
            }
            if (index < this.intConfigCurveCount)
            {
                UpdateViewSettingsString(ref sbData, this.chkVisibleCurve3, this.cmbCurve3);

                index++;
            }
            if (index < this.intConfigCurveCount)
            {
                UpdateViewSettingsString(ref sbData, this.chkVisibleCurve4, this.cmbCurve4);
                index++;
            }
            if (index < this.intConfigCurveCount)
            {
                UpdateViewSettingsString(ref sbData, this.chkVisibleCurve5, this.cmbCurve5);
                index++;
            }
            this.objTrendView.strObjectData = sbData.ToString();
        }
        #endregion

        #region SetCurrentSettingsValues
        /// <summary>
        /// SetCurrentSettingsValues
        /// </summary>
        private void SetCurrentSettingsValues()
        {
            // Parses the string GetCurrentSettingsValues builds. Only runs when strObjectNameTrend
            // is set and at least one curve is configured.
            if (!string.IsNullOrEmpty(this.strObjectNameTrend))
            {
                if (this.intConfigCurveCount > 0)
                {
                    char[] separator = { '#' };
                    char[] subdata = { '%' };
                    // RemoveEmptyEntries drops the leading and trailing '#'. Example:
                    // "#P#1#1%0#0%3#" becomes ["P", "1", "1%0", "0%3"].
                    string[] strdata = this.objTrendView.strObjectData.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    int total = strdata.Length;
                    for (int loop = 0; loop < strdata.Length; loop++)
                    {
                        // Any entry that begins with INVALID_CHAR_CHECK_STRING is blanked before
                        // use.
                        if (strdata[loop].StartsWith(INVALID_CHAR_CHECK_STRING))
                        {
                            strdata[loop] = string.Empty;
                        }
                    }
                    // strdata[0] must exist; if strObjectData splits to nothing, this line throws,
                    // since there is no catch here.
                    this.strSavePath = strdata[0];
                    this.lblPath.Text = strSavePath;
                    // The log name is re-formed from the restored path; a single-space path makes
                    // it return false and form no name.
                    FormTrendLogFileName();
                    if (strdata.Length > 1)
                    {
                        this.chkAutoSave.Checked = Convert.ToBoolean(Convert.ToInt32(strdata[1], this.objCurrentCultureInfo), this.objCurrentCultureInfo);
                    }

                    // Curve entries start at index 2 in the order curve 1 to curve 5. With fewer
                    // entries, the remaining curves keep their current settings.
                    int index = 2;
                    string[] result = null;
                    if (index < total)
                    {
                        // Each "c%i" entry needs both parts, because result[1] is read whenever
                        // result has any element. A nonzero c checks the box, and an index of -1
                        // clears the selection.
                        result = strdata[index].Split(subdata, StringSplitOptions.RemoveEmptyEntries);
                        if (result.Length > 0)
                        {
                            this.chkVisibleCurve1.Checked = Convert.ToBoolean(Convert.ToInt32(result[0], this.objCurrentCultureInfo), this.objCurrentCultureInfo);
                            this.cmbCurve1.SelectedIndex = Convert.ToInt32(result[1], this.objCurrentCultureInfo);
                        }
                        index++;
                    }
                    if (index < total)
                    {
                        result = strdata[index].Split(subdata, StringSplitOptions.RemoveEmptyEntries);
                        if (result.Length > 0)
                        {
                            this.chkVisibleCurve2.Checked = Convert.ToBoolean(Convert.ToInt32(result[0], this.objCurrentCultureInfo), this.objCurrentCultureInfo);
                            this.cmbCurve2.SelectedIndex = Convert.ToInt32(result[1], this.objCurrentCultureInfo);
                        }
                        index++;
                    }
                    if (index < total)
                    {
                        result = strdata[index].Split(subdata, StringSplitOptions.RemoveEmptyEntries);
                        if (result.Length > 0)
                        {
                            this.chkVisibleCurve3.Checked = Convert.ToBoolean(Convert.ToInt32(result[0], this.objCurrentCultureInfo), this.objCurrentCultureInfo);
                            this.cmbCurve3.SelectedIndex = Convert.ToInt32(result[1], this.objCurrentCultureInfo);
                        }
                        index++;
                    }
                    if (index < total)
                    {
                        result = strdata[index].Split(subdata, StringSplitOptions.RemoveEmptyEntries);
                        if (result.Length > 0)
                        {
                            this.chkVisibleCurve4.Checked = Convert.ToBoolean(Convert.ToInt32(result[0], this.objCurrentCultureInfo), this.objCurrentCultureInfo);
                            this.cmbCurve4.SelectedIndex = Convert.ToInt32(result[1], this.objCurrentCultureInfo);
                        }
                        index++;
                    }
                    if (index < total)
                    {
                        result = strdata[index].Split(subdata, StringSplitOptions.RemoveEmptyEntries);
                        if (result.Length > 0)
                        {
                            this.chkVisibleCurve5.Checked = Convert.ToBoolean(Convert.ToInt32(result[0], this.objCurrentCultureInfo), this.objCurrentCultureInfo);
                            this.cmbCurve5.SelectedIndex = Convert.ToInt32(result[1], this.objCurrentCultureInfo);
                        }
                        index++;
                    }
                    // Enables each combo to match its checkbox, then runs click handlers: curve
                    // 1's handler only when it is unchecked, and curves 2 to 5's handlers only
                    // when they are checked.
                    if (chkVisibleCurve1.Checked == true)
                    {
                        this.cmbCurve1.Enabled = true;
                    }
                    else
                    {
                        this.cmbCurve1.Enabled = false;
                        chkVisibleCurve1_Click(chkVisibleCurve1, new EventArgs());
                    }
                    if (chkVisibleCurve2.Checked == true)
                    {
                        this.cmbCurve2.Enabled = true;
                        chkVisibleCurve2_Click(chkVisibleCurve2, new EventArgs());

                    }
                    else
                    {
                        this.cmbCurve2.Enabled = false;
                    }
                    if (chkVisibleCurve3.Checked == true)
                    {
                        this.cmbCurve3.Enabled = true;
                        chkVisibleCurve3_Click(chkVisibleCurve3, new EventArgs());
                    }
                    else
                    {
                        this.cmbCurve3.Enabled = false;
                    }
                    if (chkVisibleCurve4.Checked == true)
                    {
                        this.cmbCurve4.Enabled = true;
                        chkVisibleCurve4_Click(chkVisibleCurve4, new EventArgs());
                    }
                    else
                    {
                        this.cmbCurve4.Enabled = false;
                    }
                    if (chkVisibleCurve5.Checked == true)
                    {
                        this.cmbCurve5.Enabled = true;
                        chkVisibleCurve5_Click(chkVisibleCurve5, new EventArgs());
                    }
                    else
                    {
                        this.cmbCurve5.Enabled = false;
                    }
                }
            }
        }
        #endregion

        #endregion //Private Functions

    }//End of DTGTrend
    #endregion //DTGTrend

}//End of namespace
