/*
 * Drives the per-curve controls of a five-curve trend chart: it validates axis ranges the user
 * types, shows tooltips, pushes stored values to the display and registers or unregisters the
 * value and range text boxes. Curve slots 1 to 5 map to chart series 0 to 4, while the
 * per-attribute arrays (values, units, deviation limits, status) are indexed by the index selected
 * in the curve's combo box. RegisterTrendControls builds a fresh vertical Y axis for each checked
 * curve from the range boxes. The Set methods write into the shared arrays and then call the
 * matching Refresh method. In custom-time mode, plot values go to a separate store and are not
 * refreshed here.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;

using DRAVEVIO.DTM500.Library;

using Syncfusion.Windows.Forms.Chart;

namespace JALTAVAN
{
	/// <summary>
	/// Summary description for DTGTrend.
	/// </summary>
	public sealed partial class DTGTrend : System.Windows.Forms.UserControl, IRegUnregister, IContextHelp
	{
		#region Events

		#region Controls Events
		
		// called when Max range of Trend Curve is changed.
		private void dtgtxtMaxRange5_Leave(object sender, System.EventArgs e)
		{
			// Range edits are ignored until the control is registered and while curve 5 is hidden,
			// so text typed then never reaches the chart axis.
			if(!this.blnRegistered)
				return;
			//get the index of selected curve
			if(!chkVisibleCurve5.Checked)
				return;

			// The combo's selected index picks the attribute slot in the shared arrays, not the
			// curve slot; the chart series stays fixed at index 4 for this curve.
			int intIndex = cmbCurve5.SelectedIndex;

			try
			{
				double dblMinRangeValue;
				// A failed parse sets the value to 0, so empty or bad text is treated as 0 before
				// CheckNAN gets it.
				double.TryParse(dtgtxtMinRange5.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMinRangeValue);
				CheckNAN(ref dblMinRangeValue);

				double dblMaxRangeValue;
				double.TryParse(dtgtxtMaxRange5.Text, NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out dblMaxRangeValue);
				CheckNAN(ref dblMaxRangeValue);

				// Equal bounds are rejected too, because a zero span would make the axis interval
				// zero; for example min 50 and max 50 shows the message and reverts.
				if(dblMinRangeValue >= dblMaxRangeValue)
				{
					//Message : Max Range < Min Range
					objDlg.DTGMessageBox(TextFromResource(RES_MINMAX_RANGE),
						MessageBoxButtons.OK, MessageBoxIcon.Information,
						MessageBoxDefaultButton.Button1,
						MessageBoxOptions.DefaultDesktopOnly,
						TextFromResource(RES_MINMAX), "", 0);
					// The revert path depends on whether the attribute's ObjectNameMax text parses
					// as a number: if it does, the box gets back the last stored max string; if
					// not, the text box discards its pending change.
					double dblTemp;
					
					if(double.TryParse(objCurveProp[intIndex].ObjectNameMax, NumberStyles.Any,
						objCurrentCultureInfo.NumberFormat,
						out dblTemp))
					{
						dtgtxtMaxRange5.Text = arr_m_DevMaxValue[intIndex];
					}
					else
					{
						((IRegUnregister)dtgtxtMaxRange5).DiscardParameterChange();
					}
					
					// Returning here leaves the axis range and arr_m_DevMaxValue as they were
					// before the bad edit.
					return;
				}
				
				//set the Y axis max and min
				this.chartControl1.Series[4].YAxis.Range.Min = dblMinRangeValue;
				this.chartControl1.Series[4].YAxis.Range.Max = dblMaxRangeValue;
				// The interval divides the span into intYAxisIntervals steps; for example min -10,
				// max 40 and 5 intervals give a step of 10. The division is done in double, so a
				// zero count gives infinity rather than an exception.
				this.chartControl1.Series[4].YAxis.Range.Interval = (dblMaxRangeValue - 
					dblMinRangeValue)/this.intYAxisIntervals;
				// The new max is stored as a string formatted with the current culture, matching
				// how the range boxes are parsed, and then RefreshMinMax redraws the limits for
				// that attribute slot.
				arr_m_DevMaxValue[intIndex] = dblMaxRangeValue.ToString(
				objCurrentCultureInfo);

				RefreshMinMax(intIndex);

			}
			catch(InvalidCastException ex)
			{
				// Only cast and argument errors are caught; they are logged with their stack trace
				// and swallowed, and any other exception type propagates out of the Leave handler.
				objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error,
					ex.Message + ex.StackTrace);
			}
			catch(ArgumentException ex)
			{
				objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error,
					ex.Message + ex.StackTrace);
			}

		}
		
		// mouse hover over dropdown of curve 
		private void cmbCurve1_MouseHover(object sender, System.EventArgs e)
		{
			// The tooltip is reset on every hover, so it always shows the combo's current text
			// even after the selection has changed.
			ttpTrend.SetToolTip((Control)sender, this.cmbCurve1.Text);
		}

		private void cmbCurve2_MouseHover(object sender, System.EventArgs e)
		{
			ttpTrend.SetToolTip((Control)sender, this.cmbCurve2.Text);
		}

		private void cmbCurve3_MouseHover(object sender, System.EventArgs e)
		{
			ttpTrend.SetToolTip((Control)sender, this.cmbCurve3.Text);
		}
		
		private void cmbCurve4_MouseHover(object sender, System.EventArgs e)
		{
			ttpTrend.SetToolTip((Control)sender, this.cmbCurve4.Text);
		}

		private void cmbCurve5_MouseHover(object sender, System.EventArgs e)
		{
			ttpTrend.SetToolTip((Control)sender, this.cmbCurve5.Text);
		}

		private void pictureBox1_MouseEnter(object sender, System.EventArgs e)
		{
			// An image index of -1 means no status is shown for this curve, and no tooltip is set.
			if(this.intImageIndex1 == -1)
				return;
			Control objCtrl = (Control)sender;
			
			// The tooltip is the localized "Status" text, an arrow and the raw index number; for
			// example, index 2 gives the resource text followed by " -> 2".
			string strTooltipText = TextFromResource("Status") + " -> " +
				this.intImageIndex1.ToString(objCurrentCultureInfo);
			ttpTrend.SetToolTip(objCtrl, strTooltipText);
		}
		private void pictureBox2_MouseEnter(object sender, System.EventArgs e)
		{
			if(this.intImageIndex2 == -1)
				return;
			Control objCtrl = (Control)sender;
			
			string strTooltipText = TextFromResource("Status") + " -> " +
				this.intImageIndex2.ToString(objCurrentCultureInfo);
			ttpTrend.SetToolTip(objCtrl, strTooltipText);
		}
		private void pictureBox3_MouseEnter(object sender, System.EventArgs e)
		{
			if(this.intImageIndex3 == -1)
				return;
			Control objCtrl = (Control)sender;
			
			string strTooltipText = TextFromResource("Status") + " -> " +
				this.intImageIndex3.ToString(objCurrentCultureInfo);
			ttpTrend.SetToolTip(objCtrl, strTooltipText);
		}
		private void pictureBox4_MouseEnter(object sender, System.EventArgs e)
		{
			if(this.intImageIndex4 == -1)
				return;
			Control objCtrl = (Control)sender;
			
			string strTooltipText = TextFromResource("Status") + " -> " +
				this.intImageIndex4.ToString(objCurrentCultureInfo);
			ttpTrend.SetToolTip(objCtrl, strTooltipText);
		}
		private void pictureBox5_MouseEnter(object sender, System.EventArgs e)
		{
			if(this.intImageIndex5 == -1)
				return;
			Control objCtrl = (Control)sender;
			
			string strTooltipText = TextFromResource("Status") + " -> " +
				this.intImageIndex5.ToString(objCurrentCultureInfo);
			ttpTrend.SetToolTip(objCtrl, strTooltipText);
		}
		#endregion Controls Events
		#region Other Events
		//Tick Event for the timer
		private void tmrUpdate_Tick(object sender, System.EventArgs e)
		{
			// The timer only redraws stored values in time-based mode; in custom-time mode, values
			// are kept in m_CustomTimeValues and are not shown by this loop.
			if(!blnCustomTime)	//refresh only the values and unit for time based trend
			{
				//Display the stored values
				for(int intIndex = 0; intIndex < this.arr_m_Value.Length; intIndex++)
				{
					RefreshValue(intIndex, arr_m_Value[intIndex]);
				}
			}
		}

		#endregion Other Events
		#endregion Events

		#region Methods
		/// <summary>
		/// For each checked curve, this adds a new vertical axis to the chart's axis collection and
		/// binds it to that curve's series. It then sets the axis range, step, color, unit title
		/// and grid off from the range boxes, arrclrCurveColor and arr_m_Unit. Each call adds
		/// another axis per checked curve. When blnRegNeeded is false, the combos keep their
		/// current enabled state.
		/// </summary>
		private void RegisterTrendControls(bool blnRegNeeded)
		{
			
			//1st Curve
			if(chkVisibleCurve1.Checked==true)
			{
				// Only enables the combo; it is never disabled here when blnRegNeeded is false.
				if(blnRegNeeded == true)
					cmbCurve1.Enabled = true;
						
				//create Y axis here only for Max and Min
				Syncfusion.Windows.Forms.Chart.ChartAxis objAxis11 = new Syncfusion.Windows.Forms.Chart.ChartAxis();
				objAxis11.Orientation = ChartOrientation.Vertical;
				// Add returns the new axis's position in the collection, and that index is used to
				// fetch it back for the series.
				int intTmpIndex1 = this.chartControl1.Axes.Add(objAxis11);
				this.chartControl1.Series[0].YAxis = this.chartControl1.Axes[intTmpIndex1];
			
				double dblMinRange;
				double.TryParse(this.dtgtxtMinRange1.Text, NumberStyles.Any, this.objCurrentCultureInfo.NumberFormat, out dblMinRange);
				CheckNAN(ref dblMinRange);
				// Min and max are parsed separately, and unparsable text becomes 0 as in the Leave
				// handler; unlike that handler, no min < max check is made here.
				this.chartControl1.Series[0].YAxis.Range.Min = dblMinRange;

				double dblMaxRange;
				double.TryParse(this.dtgtxtMaxRange1.Text, NumberStyles.Any, this.objCurrentCultureInfo.NumberFormat, out dblMaxRange);
				CheckNAN(ref dblMaxRange);
				this.chartControl1.Series[0].YAxis.Range.Max = dblMaxRange;
				// Same step rule as the Leave handler: the span divided by intYAxisIntervals, for
				// example 0 to 100 with 4 intervals gives 25.
				this.chartControl1.Series[0].YAxis.Range.Interval = (dblMaxRange - 
					dblMinRange)/this.intYAxisIntervals;
				
				this.chartControl1.Series[0].YAxis.LineType.ForeColor = arrclrCurveColor[0];
				// The axis title is the unit stored for the attribute chosen in the combo; a
				// SelectedIndex of -1 would index arr_m_Unit out of range.
				this.chartControl1.Series[0].YAxis.Title = arr_m_Unit[this.cmbCurve1.SelectedIndex];
				this.chartControl1.Series[0].YAxis.DrawGrid = false;
			}
			

			//other curves
			//2nd Curve
			if(chkVisibleCurve2.Checked==true)
			{
				if(blnRegNeeded == true)
					cmbCurve2.Enabled = true; 
				//create Y axis here only for Max and Min
				Syncfusion.Windows.Forms.Chart.ChartAxis objAxis21 = new Syncfusion.Windows.Forms.Chart.ChartAxis();
				objAxis21.Orientation = ChartOrientation.Vertical;
				int intTmpIndex2 = this.chartControl1.Axes.Add(objAxis21);
				
				this.chartControl1.Series[1].YAxis = this.chartControl1.Axes[intTmpIndex2];
			
				double dblMinRange2;
				double.TryParse(this.dtgtxtMinRange2.Text, NumberStyles.Any, this.objCurrentCultureInfo.NumberFormat, out dblMinRange2);
				CheckNAN(ref dblMinRange2);
				this.chartControl1.Series[1].YAxis.Range.Min = dblMinRange2;

				double dblMaxRange2;
				double.TryParse(this.dtgtxtMaxRange2.Text, NumberStyles.Any, this.objCurrentCultureInfo.NumberFormat, out dblMaxRange2);
				CheckNAN(ref dblMaxRange2);
				this.chartControl1.Series[1].YAxis.Range.Max = dblMaxRange2;
				this.chartControl1.Series[1].YAxis.Range.Interval = (dblMaxRange2 - 
					dblMinRange2)/this.intYAxisIntervals;
				
				this.chartControl1.Series[1].YAxis.LineType.ForeColor = arrclrCurveColor[1];
				this.chartControl1.Series[1].YAxis.Title = arr_m_Unit[this.cmbCurve2.SelectedIndex];
				this.chartControl1.Series[1].YAxis.DrawGrid = false;

			}
			
			//3rd Curve
			if(chkVisibleCurve3.Checked==true)
			{
				if(blnRegNeeded == true)
					cmbCurve3.Enabled = true;
					
				//create Y axis here only for Max and Min
				Syncfusion.Windows.Forms.Chart.ChartAxis objAxis31 = new Syncfusion.Windows.Forms.Chart.ChartAxis();
				objAxis31.Orientation = ChartOrientation.Vertical;
				int intTmpIndex3 = this.chartControl1.Axes.Add(objAxis31);
				
				this.chartControl1.Series[2].YAxis = this.chartControl1.Axes[intTmpIndex3];
			
				double dblMinRange3;
				double.TryParse(this.dtgtxtMinRange3.Text, NumberStyles.Any, this.objCurrentCultureInfo.NumberFormat, out dblMinRange3);
				CheckNAN(ref dblMinRange3);
				this.chartControl1.Series[2].YAxis.Range.Min = dblMinRange3;

				double dblMaxRange3;
				double.TryParse(this.dtgtxtMaxRange3.Text, NumberStyles.Any, this.objCurrentCultureInfo.NumberFormat, out dblMaxRange3);
				CheckNAN(ref dblMaxRange3);
				this.chartControl1.Series[2].YAxis.Range.Max = dblMaxRange3;
				this.chartControl1.Series[2].YAxis.Range.Interval = (dblMaxRange3 - 
					dblMinRange3)/this.intYAxisIntervals;
				
				this.chartControl1.Series[2].YAxis.LineType.ForeColor = arrclrCurveColor[2];
				this.chartControl1.Series[2].YAxis.Title = arr_m_Unit[this.cmbCurve3.SelectedIndex];
				this.chartControl1.Series[2].YAxis.DrawGrid = false;
			}
			
			//4th Curve
			if(chkVisibleCurve4.Checked==true)
			{
				if(blnRegNeeded == true)
					cmbCurve4.Enabled = true;
					
				//create Y axis here only for Max and Min
				Syncfusion.Windows.Forms.Chart.ChartAxis objAxis41 = new Syncfusion.Windows.Forms.Chart.ChartAxis();
				objAxis41.Orientation = ChartOrientation.Vertical;
				int intTmpIndex4 = this.chartControl1.Axes.Add(objAxis41);
				
				this.chartControl1.Series[3].YAxis = this.chartControl1.Axes[intTmpIndex4];
			
				double dblMinRange4;
				double.TryParse(this.dtgtxtMinRange4.Text, NumberStyles.Any, this.objCurrentCultureInfo.NumberFormat, out dblMinRange4);
				CheckNAN(ref dblMinRange4);
				this.chartControl1.Series[3].YAxis.Range.Min = dblMinRange4;

				double dblMaxRange4;
				double.TryParse(this.dtgtxtMaxRange4.Text, NumberStyles.Any, this.objCurrentCultureInfo.NumberFormat, out dblMaxRange4);
				CheckNAN(ref dblMaxRange4);
				this.chartControl1.Series[3].YAxis.Range.Max = dblMaxRange4;
				this.chartControl1.Series[3].YAxis.Range.Interval = (dblMaxRange4 - 
					dblMinRange4)/this.intYAxisIntervals;
				
				this.chartControl1.Series[3].YAxis.LineType.ForeColor = arrclrCurveColor[3];
				this.chartControl1.Series[3].YAxis.Title = arr_m_Unit[this.cmbCurve4.SelectedIndex];
				this.chartControl1.Series[3].YAxis.DrawGrid = false;
			}
			
			//5th Curve
			if(chkVisibleCurve5.Checked==true)
			{
				if(blnRegNeeded == true)
					cmbCurve5.Enabled = true;
					
				//create Y axis here only for Max and Min
				Syncfusion.Windows.Forms.Chart.ChartAxis objAxis51 = new Syncfusion.Windows.Forms.Chart.ChartAxis();
				objAxis51.Orientation = ChartOrientation.Vertical;
				int intTmpIndex5 = this.chartControl1.Axes.Add(objAxis51);
				
				this.chartControl1.Series[4].YAxis = this.chartControl1.Axes[intTmpIndex5];
			
				double dblMinRange5;
				double.TryParse(this.dtgtxtMinRange5.Text, NumberStyles.Any, this.objCurrentCultureInfo.NumberFormat, out dblMinRange5);
				CheckNAN(ref dblMinRange5);
				this.chartControl1.Series[4].YAxis.Range.Min = dblMinRange5;

				double dblMaxRange5;
				double.TryParse(this.dtgtxtMaxRange5.Text, NumberStyles.Any, this.objCurrentCultureInfo.NumberFormat, out dblMaxRange5);
				CheckNAN(ref dblMaxRange5);
				this.chartControl1.Series[4].YAxis.Range.Max = dblMaxRange5;
				this.chartControl1.Series[4].YAxis.Range.Interval = (dblMaxRange5 - 
					dblMinRange5)/this.intYAxisIntervals;
				
				this.chartControl1.Series[4].YAxis.LineType.ForeColor = arrclrCurveColor[4];
				this.chartControl1.Series[4].YAxis.Title = arr_m_Unit[this.cmbCurve5.SelectedIndex];
				this.chartControl1.Series[4].YAxis.DrawGrid = false;
			}

		}
		/// <summary>
		/// Unregisters all fifteen text boxes (value, min range and max range for each of the five
		/// curves) and then unchecks all five visibility boxes. The checkboxes are cleared after
		/// the text boxes are unregistered.
		/// </summary>
		private void UnRegisterTrendControls()
		{
			//Value fields
			//1st Curve
			((IRegUnregister)this.dtgtxtValue1).UnRegister();
			//2nd Curve
			((IRegUnregister)this.dtgtxtValue2).UnRegister();
			//3rd Curve
			((IRegUnregister)this.dtgtxtValue3).UnRegister();
			//4th Curve
			((IRegUnregister)this.dtgtxtValue4).UnRegister();
			//5th Curve
			((IRegUnregister)this.dtgtxtValue5).UnRegister();

			//Min and Max Ranges
			//1st Curve
			((IRegUnregister)this.dtgtxtMinRange1).UnRegister();
			//2nd Curve
			((IRegUnregister)this.dtgtxtMinRange2).UnRegister();
			//3rd Curve
			((IRegUnregister)this.dtgtxtMinRange3).UnRegister();
			//4th Curve
			((IRegUnregister)this.dtgtxtMinRange4).UnRegister();
			//5th Curve
			((IRegUnregister)this.dtgtxtMinRange5).UnRegister();
			//1st Curve
			((IRegUnregister)this.dtgtxtMaxRange1).UnRegister();
			//2nd Curve
			((IRegUnregister)this.dtgtxtMaxRange2).UnRegister();
			//3rd Curve
			((IRegUnregister)this.dtgtxtMaxRange3).UnRegister();
			//4th Curve
			((IRegUnregister)this.dtgtxtMaxRange4).UnRegister();
			//5th Curve
			((IRegUnregister)this.dtgtxtMaxRange5).UnRegister();

			//Checkbox
			//5 checkbox
			this.chkVisibleCurve1.Checked = false;
			this.chkVisibleCurve2.Checked = false;
			this.chkVisibleCurve3.Checked = false;
			this.chkVisibleCurve4.Checked = false;
			this.chkVisibleCurve5.Checked = false;
		}
		/// <summary>
		/// Only disables the five curve combo boxes; the value text boxes are not unregistered
		/// here. Each combo is set only when it is currently enabled.
		/// </summary>
		private void UnRegisterTrendValueControls()
		{
			//UnRegister only the front end value controls
			//Value fields
			//1st Curve
			if(this.cmbCurve1.Enabled)
				this.cmbCurve1.Enabled = false;
			//2nd Curve
			if(this.cmbCurve2.Enabled)
				this.cmbCurve2.Enabled = false;
			//3rd Curve
			if(this.cmbCurve3.Enabled)
				this.cmbCurve3.Enabled = false;
			//4th Curve
			if(this.cmbCurve4.Enabled)
				this.cmbCurve4.Enabled = false;
			//5th Curve
			if(this.cmbCurve5.Enabled)
				this.cmbCurve5.Enabled = false;
		}
		/// <summary>
		/// Unregisters just the ten min and max range boxes, leaving the value boxes and checkboxes
		/// untouched.
		/// </summary>
		private void UnRegisterTrendMinMaxControls()
		{
			//Min and Max Ranges
			//1st Curve
			((IRegUnregister)this.dtgtxtMinRange1).UnRegister();
			//2nd Curve
			((IRegUnregister)this.dtgtxtMinRange2).UnRegister();
			//3rd Curve
			((IRegUnregister)this.dtgtxtMinRange3).UnRegister();
			//4th Curve
			((IRegUnregister)this.dtgtxtMinRange4).UnRegister();
			//5th Curve
			((IRegUnregister)this.dtgtxtMinRange5).UnRegister();
			//1st Curve
			((IRegUnregister)this.dtgtxtMaxRange1).UnRegister();
			//2nd Curve
			((IRegUnregister)this.dtgtxtMaxRange2).UnRegister();
			//3rd Curve
			((IRegUnregister)this.dtgtxtMaxRange3).UnRegister();
			//4th Curve
			((IRegUnregister)this.dtgtxtMaxRange4).UnRegister();
			//5th Curve
			((IRegUnregister)this.dtgtxtMaxRange5).UnRegister();
		}

		//Set Values to the arrays
		internal void SetPlotValue(int intIndex, string strValue)
		{
			// In custom-time mode, the value goes only to m_CustomTimeValues and nothing is
			// redrawn; arr_m_Value keeps its last time-based value.
			if(blnCustomTime)
			{
				m_CustomTimeValues[intIndex] = strValue;
				return;
			}
			arr_m_Value[intIndex] = strValue;
			
			// RefreshValue touches controls, so a call from a non-UI thread is marshalled to the
			// control's thread.
			if (this.InvokeRequired)
			{
				MethodInvoker del = null;
				if (del == null)
				{
					del = new MethodInvoker(delegate() {RefreshValue(intIndex, strValue);} );
				}
				// BeginInvoke followed at once by EndInvoke blocks the caller until RefreshValue
				// has run on the UI thread, which makes this behave like a synchronous Invoke.
				IAsyncResult result = BeginInvoke(del);
				EndInvoke(result);
			}
			else
			{
				// On the UI thread, the refresh runs directly without marshalling.
				RefreshValue(intIndex, strValue);
			}
		}

		//Get Value from the Arrays
		internal string GetPlotValue(int intIndex)
		{
			// Returns the last time-based value; values set in custom-time mode are not visible
			// through this getter.
			return arr_m_Value[intIndex];
		}

		//Set Unit to the arrays
		internal void SetUnit(int intIndex, string strValue)
		{
			//Set the unit of selected attribute.
			strValue = strValue.Trim('\0');
			// Trim removes NUL characters at both ends. The array stores the resource-translated
			// text shown as the axis title, while RefreshUnit receives the untranslated, trimmed
			// key.
			arr_m_Unit[intIndex] = TextFromResource(strValue);
			RefreshUnit(intIndex,strValue);
		}

		//Get Unit from the Arrays
		internal string GetUnit(int intIndex)
		{
			return arr_m_Unit[intIndex];				
		}

		//Set the Minimum Deviation Value to the array
		internal void SetDevMinValue(int intIndex, string strValue)
		{
			// Storing the min limit redraws both limits for that slot through RefreshMinMax.
			arr_m_DevMinValue[intIndex] = strValue;
			RefreshMinMax(intIndex);
		}

		//get Device status value for performance specifications tooltip.
		internal string GetDevStatusValue(int intIndex)
		{
			return arr_m_DevStatusValue[intIndex];
		}

		//set device status value for performance specifications tooltip.
		internal void SetDevStatusValue(int intIndex, string strValue)
		{
			// The status value is only stored; no display is refreshed here.
			arr_m_DevStatusValue[intIndex] = strValue;
		}
		
		//Get Minimum Deviation Value to the array
		internal string GetDevMinValue(int intIndex)
		{
			return arr_m_DevMinValue[intIndex];
		}

		//Set the Maximum Deviation Value to the array
		internal void SetDevMaxValue(int intIndex, string strValue)
		{
			// Same as the min setter: store first, then RefreshMinMax reads the updated array.
			this.arr_m_DevMaxValue[intIndex] = strValue;
			RefreshMinMax(intIndex);
		}

		//Get Maximum Deviation Value to the array
		internal string GetDevMaxValue(int intIndex)
		{
			return this.arr_m_DevMaxValue[intIndex];		
		}

		//UnRegister the controls in the Panel
		private void UnRegisterPanelItems(int comboNumber)
		{
			// comboNumber is the 1-based curve slot; for any value outside 1 to 5, nothing is
			// unregistered.
			switch (comboNumber)
			{  
				// Besides unregistering the three boxes of the slot, the value box shows the
				// spooler icon and the text "nan" until it is registered again.
				case 1:
					//PlotValue
					((IRegUnregister)this.dtgtxtValue1).UnRegister();
					((DTGIntermediateTextBox)dtgtxtValue1).SetIcon = ParameterIcon.Spooler;
					((DTGIntermediateTextBox)dtgtxtValue1).Text = "nan";
					//MinRange
					((IRegUnregister)this.dtgtxtMinRange1).UnRegister();
					//MaxRange
					((IRegUnregister)this.dtgtxtMaxRange1).UnRegister();
					break; 
				case 2:
					//PlotValue
					((IRegUnregister)this.dtgtxtValue2).UnRegister();
					((DTGIntermediateTextBox)dtgtxtValue2).SetIcon = ParameterIcon.Spooler;
					((DTGIntermediateTextBox)dtgtxtValue2).Text = "nan";
					//MinRange
					((IRegUnregister)this.dtgtxtMinRange2).UnRegister();
					//MaxRange
					((IRegUnregister)this.dtgtxtMaxRange2).UnRegister();
					break;
				case 3:
					//PlotValue
					((IRegUnregister)this.dtgtxtValue3).UnRegister();
					((DTGIntermediateTextBox)dtgtxtValue3).SetIcon = ParameterIcon.Spooler;
					((DTGIntermediateTextBox)dtgtxtValue3).Text = "nan";
					//MinRange
					((IRegUnregister)this.dtgtxtMinRange3).UnRegister();
					//MaxRange
					((IRegUnregister)this.dtgtxtMaxRange3).UnRegister();
					break;
				case 4:
					//PlotValue
					((IRegUnregister)this.dtgtxtValue4).UnRegister();
					((DTGIntermediateTextBox)dtgtxtValue4).SetIcon = ParameterIcon.Spooler;
					((DTGIntermediateTextBox)dtgtxtValue4).Text = "nan";
					//MinRange
					((IRegUnregister)this.dtgtxtMinRange4).UnRegister();
					//MaxRange
					((IRegUnregister)this.dtgtxtMaxRange4).UnRegister();
					break;
				case 5:
					//PlotValue
					((IRegUnregister)this.dtgtxtValue5).UnRegister();
					((DTGIntermediateTextBox)dtgtxtValue5).SetIcon = ParameterIcon.Spooler;
					((DTGIntermediateTextBox)dtgtxtValue5).Text = "nan";
					//MinRange
					((IRegUnregister)this.dtgtxtMinRange5).UnRegister();
					//MaxRange
					((IRegUnregister)this.dtgtxtMaxRange5).UnRegister();
					break;
			
			}
		}

		#endregion Methods

	}
}
