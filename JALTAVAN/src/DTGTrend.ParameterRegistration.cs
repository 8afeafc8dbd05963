/*
 * Binds up to five curve rows of the trend control to the configured curve entries in
 * objCurveProp. FillCombobox fills the curve selector combo boxes and gives each one its own
 * starting selection. InitializeComboIndex then records those selections in arrPrevComboIndex.
 * When a combo changes, RegUnregParameter moves the trend view's registration from the combo's
 * recorded index to the new one, then rechecks whether tmrUpdate should run. RegUnregPanelItems
 * rebinds one row's value, minimum and maximum text boxes to an entry, registering them with
 * objAppletItemManager or showing a fixed number. Combo numbers 1 to 5 map to arrPrevComboIndex
 * slots 0 to 4.
 */
using DRAVEVIO.DTM500.Library;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace JALTAVAN
{
    /// <summary>
    /// User Control For Displaying Trend Values Based on the component configuration done via DIA Tool.
    /// </summary>
    public sealed partial class DTGTrend : System.Windows.Forms.UserControl, IRegUnregister, IContextHelp
    {
        #region Private Methods
        /// <summary>
        /// Rebinds the text boxes of one curve row (comboNumber 1 to 5) to objCurveProp[intIndex].
        /// Each box that is bound goes through the same steps: UnRegister, then set its object name
        /// and precision, then Register with objAppletItemManager and objParent. When unregAfterReg
        /// is true, the new registration is undone at once, or, for the value box of rows 2 to 5,
        /// never made. A comboNumber outside 1 to 5 matches no case and changes nothing.
        /// </summary>
        private void RegUnregPanelItems(int intIndex, int comboNumber, bool unregAfterReg)
        {
            // A negative index, such as the -1 a combo box reports when nothing is selected, would
            // be out of range for objCurveProp and the deviation arrays, so every control is left
            // untouched.
            if (intIndex < 0)
            {
                return;
            }
            // Every case sets devMinValue and devMaxValue through TryParse before reading them.
            // testValue only receives the parse of the configured min and max strings, and it is
            // that parse result which picks the branch.
            double devMinValue, devMaxValue, testValue = 0.0;

            // Only InvalidCastException and ArgumentException, including its null and out-of-range
            // subtypes, are caught below. An IndexOutOfRangeException from an index past the
            // arrays, or a FormatException or OverflowException from Convert.ToInt16, leaves this
            // method. Controls already changed before the throw keep their new state.
            try
            {
                IRegUnregister regObj = null;
                // All five cases follow one pattern on their own row of controls, with small
                // differences noted in each case, so a change to the steps of one row normally
                // belongs in every case.
                switch (comboNumber)
                {
                    case 1:
                        regObj = dtgtxtValue1;
                        // Unregistering comes first. Then the object name, cycle time, unit and
                        // precision are all assigned before Register runs, so the box already
                        // holds the new entry's values when it registers.
                        regObj.UnRegister();
                        regObj = this.dtgtxtValue1;
                        this.dtgtxtValue1.ObjectNameText = objCurveProp[intIndex].ObjectNameValue;
                        // CycleTimeValue is converted with objCurrentCultureInfo and must fit the
                        // Int16 range of -32768 to 32767, or Convert.ToInt16 throws.
                        this.dtgtxtValue1.CycleTimeText = Convert.ToInt16(objCurveProp[intIndex].CycleTimeValue, objCurrentCultureInfo);
                        this.dtgtxtValue1.CycleTimeUnit = Convert.ToInt16(objCurveProp[intIndex].CycleTimeValue, objCurrentCultureInfo);
                        // Only the unit goes through TextFromResource; the object name is assigned
                        // exactly as configured.
                        this.dtgtxtValue1.ObjectNameUnit = TextFromResource(objCurveProp[intIndex].ObjectNameUnit);
                        this.dtgtxtValue1.SetPrecision = objCurveProp[intIndex].Precision;
                        regObj.Register(this.objAppletItemManager, this.objParent);
                        // Row 1 always registers its value box and, with unregAfterReg set,
                        // unregisters it right away. The box keeps the new name, unit and
                        // precision but ends without a registration. Rows 2 to 5 treat this flag
                        // differently for their value box.
                        if (unregAfterReg)
                        {
                            regObj.UnRegister();
                        }

                        // TryParse sets the out value to 0 when the string cannot be parsed, so an
                        // empty or non-numeric deviation entry shows as 0 in a range box.
                        // NumberStyles.Any with objCurrentCultureInfo's number format accepts
                        // signs, group separators, currency symbols and exponents. For example,
                        // "1.234,5" in a culture that uses comma decimals gives 1234.5.
                        Double.TryParse(arr_m_DevMinValue[intIndex], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out devMinValue);
                        Double.TryParse(arr_m_DevMaxValue[intIndex], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out devMaxValue);

                        // To Check dtgtxtMinRange for Numeric Value
                        if (Double.TryParse(objCurveProp[intIndex].ObjectNameMin, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out testValue))
                        {
                            // A numeric ObjectNameMin marks the minimum as a fixed number rather
                            // than an object to register. The text shown is the deviation minimum,
                            // not the parsed ObjectNameMin. Example: ObjectNameMin "0" with
                            // deviation entry "-5" shows -5, and with deviation entry "abc" it
                            // shows 0.
                            this.dtgtxtMinRange1.Text = devMinValue.ToString(objCurrentCultureInfo);
                        }
                        else
                        {
                            // A non-numeric ObjectNameMin is treated as an object name, so the min
                            // box is rebound like the value box, but it receives no cycle time or
                            // unit.
                            regObj = dtgtxtMinRange1;
                            regObj.UnRegister();
                            regObj = this.dtgtxtMinRange1;
                            this.dtgtxtMinRange1.ObjectNameText = objCurveProp[intIndex].ObjectNameMin;
                            this.dtgtxtMinRange1.SetPrecision = objCurveProp[intIndex].Precision;
                            // Every box in every row registers against the same
                            // objAppletItemManager and objParent pair.
                            regObj.Register(this.objAppletItemManager, this.objParent);
                            if (unregAfterReg)
                            {
                                regObj.UnRegister();
                            }
                        }
                        // To Check dtgtxtMaxRange for Numeric Value
                        if (Double.TryParse(objCurveProp[intIndex].ObjectNameMax, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out testValue))
                        {
                            // Same rule as the minimum: a numeric ObjectNameMax only selects this
                            // branch, and the deviation maximum is the number that appears.
                            this.dtgtxtMaxRange1.Text = devMaxValue.ToString(objCurrentCultureInfo);
                        }
                        else
                        {
                            //Unregister first
                            regObj = dtgtxtMaxRange1;
                            regObj.UnRegister();
                            regObj = this.dtgtxtMaxRange1;
                            // Like the min box, only the object name and precision are set here
                            // before Register.
                            this.dtgtxtMaxRange1.ObjectNameText = objCurveProp[intIndex].ObjectNameMax;
                            this.dtgtxtMaxRange1.SetPrecision = objCurveProp[intIndex].Precision;
                            regObj.Register(this.objAppletItemManager, this.objParent);
                            if (unregAfterReg)
                            {
                                regObj.UnRegister();
                            }
                        }

                        // The three boxes are enabled only for a registered row whose visibility
                        // check box is ticked. In every other case Enabled is left as it was, not
                        // set to false.
                        if (!unregAfterReg && chkVisibleCurve1.Checked)
                        {
                            dtgtxtMinRange1.Enabled = true;
                            dtgtxtMaxRange1.Enabled = true;
                            dtgtxtValue1.Enabled = true;
                        }

                        break;
                    case 2:
                        // For rows 2 to 5, unregAfterReg skips registering the value box
                        // altogether. Instead the box gets the NotAvailable icon, the text "nan"
                        // and read-only mode. The min and max boxes below still follow the
                        // register-then-unregister path.
                        if (unregAfterReg)
                        {
                            this.dtgtxtValue2.SetIcon = ParameterIcon.NotAvailable;
                            this.dtgtxtValue2.Text = "nan";
                            this.dtgtxtValue2.ReadOnly = true;
                        }
                        else
                        {
                            regObj = dtgtxtValue2;
                            regObj.UnRegister();
                            regObj = this.dtgtxtValue2;
                            this.dtgtxtValue2.ObjectNameText = objCurveProp[intIndex].ObjectNameValue;
                            // Same Int16 conversion and range limit as row 1.
                            this.dtgtxtValue2.CycleTimeText = Convert.ToInt16(objCurveProp[intIndex].CycleTimeValue, objCurrentCultureInfo);
                            this.dtgtxtValue2.CycleTimeUnit = Convert.ToInt16(objCurveProp[intIndex].CycleTimeValue, objCurrentCultureInfo);
                            this.dtgtxtValue2.ObjectNameUnit = TextFromResource(objCurveProp[intIndex].ObjectNameUnit);
                            this.dtgtxtValue2.SetPrecision = objCurveProp[intIndex].Precision;
                            // Only row 2 sets ShowIcon when it registers; rows 1, 3, 4 and 5 leave
                            // ShowIcon unchanged.
                            this.dtgtxtValue2.ShowIcon = true;
                            regObj.Register(this.objAppletItemManager, this.objParent);
                        }

                        // The deviation strings are parsed even when unregAfterReg is set, because
                        // the numeric min and max branches display them in either mode.
                        Double.TryParse(arr_m_DevMinValue[intIndex], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out devMinValue);
                        Double.TryParse(arr_m_DevMaxValue[intIndex], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out devMaxValue);

                        // To Check dtgtxtMinRange for Numeric Value
                        if (Double.TryParse(objCurveProp[intIndex].ObjectNameMin, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out testValue))
                        {
                            this.dtgtxtMinRange2.Text = devMinValue.ToString(objCurrentCultureInfo);
                        }
                        else
                        {
                            // Here the object name is assigned before UnRegister, while row 1
                            // unregisters first. Either order leaves the name and precision in
                            // place before Register runs.
                            this.dtgtxtMinRange2.ObjectNameText = objCurveProp[intIndex].ObjectNameMin;
                            regObj = dtgtxtMinRange2;
                            regObj.UnRegister();
                            this.dtgtxtMinRange2.SetPrecision = objCurveProp[intIndex].Precision;
                            regObj.Register(this.objAppletItemManager, this.objParent);
                            if (unregAfterReg)
                            {
                                regObj.UnRegister();
                            }
                        }
                        // To Check dtgtxtMaxRange for Numeric Value
                        if (Double.TryParse(objCurveProp[intIndex].ObjectNameMax, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out testValue))
                        {
                            // The deviation maximum parsed above is shown; it is 0 if that entry
                            // could not be parsed.
                            dtgtxtMaxRange2.Text = devMaxValue.ToString(objCurrentCultureInfo);
                        }
                        else
                        {
                            this.dtgtxtMaxRange2.ObjectNameText = objCurveProp[intIndex].ObjectNameMax;
                            regObj = dtgtxtMaxRange2;
                            regObj.UnRegister();

                            this.dtgtxtMaxRange2.SetPrecision = objCurveProp[intIndex].Precision;
                            regObj.Register(this.objAppletItemManager, this.objParent);
                            if (unregAfterReg)
                            {
                                regObj.UnRegister();
                            }
                        }
                        // As in row 1, nothing here disables the boxes when the row is
                        // unregistered or its check box is clear.
                        if (!unregAfterReg && chkVisibleCurve2.Checked)
                        {
                            dtgtxtMinRange2.Enabled = true;
                            dtgtxtMaxRange2.Enabled = true;
                            dtgtxtValue2.Enabled = true;
                        }
                        break;
                    case 3:
                        // Row 3 follows the same flow as row 2, except that ShowIcon is not set on
                        // registration.
                        if (unregAfterReg)
                        {
                            this.dtgtxtValue3.SetIcon = ParameterIcon.NotAvailable;
                            this.dtgtxtValue3.Text = "nan";
                            this.dtgtxtValue3.ReadOnly = true;
                        }
                        else
                        {
                            regObj = dtgtxtValue3;
                            regObj.UnRegister();
                            regObj = this.dtgtxtValue3;
                            this.dtgtxtValue3.ObjectNameText = objCurveProp[intIndex].ObjectNameValue;
                            this.dtgtxtValue3.CycleTimeText = Convert.ToInt16(objCurveProp[intIndex].CycleTimeValue, objCurrentCultureInfo);
                            this.dtgtxtValue3.CycleTimeUnit = Convert.ToInt16(objCurveProp[intIndex].CycleTimeValue, objCurrentCultureInfo);
                            this.dtgtxtValue3.ObjectNameUnit = TextFromResource(objCurveProp[intIndex].ObjectNameUnit);
                            this.dtgtxtValue3.SetPrecision = objCurveProp[intIndex].Precision;
                            regObj.Register(this.objAppletItemManager, this.objParent);
                        }

                        // As in the other rows, these values are used only if the configured min
                        // or max parses as a number.
                        Double.TryParse(arr_m_DevMinValue[intIndex], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out devMinValue);
                        Double.TryParse(arr_m_DevMaxValue[intIndex], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out devMaxValue);

                        // To Check dtgtxtMinRange for Numeric Value
                        if (Double.TryParse(objCurveProp[intIndex].ObjectNameMin, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out testValue))
                        {
                            dtgtxtMinRange3.Text = devMinValue.ToString(objCurrentCultureInfo);
                        }
                        else
                        {
                            // For rows 3 to 5 too, the name is set before unregistering and
                            // precision after it, before Register.
                            this.dtgtxtMinRange3.ObjectNameText = objCurveProp[intIndex].ObjectNameMin;
                            regObj = dtgtxtMinRange3;
                            regObj.UnRegister();
                            this.dtgtxtMinRange3.SetPrecision = objCurveProp[intIndex].Precision;
                            regObj.Register(this.objAppletItemManager, this.objParent);
                            if (unregAfterReg)
                            {
                                regObj.UnRegister();
                            }
                        }
                        // To Check dtgtxtMaxRange for Numeric Value
                        if (Double.TryParse(objCurveProp[intIndex].ObjectNameMax, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out testValue))
                        {
                            dtgtxtMaxRange3.Text = devMaxValue.ToString(objCurrentCultureInfo);
                        }
                        else
                        {
                            this.dtgtxtMaxRange3.ObjectNameText = objCurveProp[intIndex].ObjectNameMax;
                            regObj = dtgtxtMaxRange3;
                            regObj.UnRegister();
                            this.dtgtxtMaxRange3.SetPrecision = objCurveProp[intIndex].Precision;
                            regObj.Register(this.objAppletItemManager, this.objParent);
                            if (unregAfterReg)
                            {
                                regObj.UnRegister();
                            }
                        }
                        if (!unregAfterReg && chkVisibleCurve3.Checked)
                        {
                            dtgtxtMinRange3.Enabled = true;
                            dtgtxtMaxRange3.Enabled = true;
                            dtgtxtValue3.Enabled = true;
                        }
                        break;
                    case 4:
                        // Row 4 follows the same flow as row 3.
                        if (unregAfterReg)
                        {
                            this.dtgtxtValue4.SetIcon = ParameterIcon.NotAvailable;
                            this.dtgtxtValue4.Text = "nan";
                            this.dtgtxtValue4.ReadOnly = true;
                        }
                        else
                        {
                            regObj = dtgtxtValue4;
                            regObj.UnRegister();
                            regObj = this.dtgtxtValue4;
                            this.dtgtxtValue4.ObjectNameText = objCurveProp[intIndex].ObjectNameValue;
                            this.dtgtxtValue4.CycleTimeText = Convert.ToInt16(objCurveProp[intIndex].CycleTimeValue, objCurrentCultureInfo);
                            this.dtgtxtValue4.CycleTimeUnit = Convert.ToInt16(objCurveProp[intIndex].CycleTimeValue, objCurrentCultureInfo);
                            this.dtgtxtValue4.ObjectNameUnit = TextFromResource(objCurveProp[intIndex].ObjectNameUnit);
                            this.dtgtxtValue4.SetPrecision = objCurveProp[intIndex].Precision;
                            regObj.Register(this.objAppletItemManager, this.objParent);
                        }

                        // A deviation entry that fails to parse leaves the corresponding value at
                        // 0.
                        Double.TryParse(arr_m_DevMinValue[intIndex], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out devMinValue);
                        Double.TryParse(arr_m_DevMaxValue[intIndex], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out devMaxValue);

                        // To Check dtgtxtMinRange for Numeric Value
                        if (Double.TryParse(objCurveProp[intIndex].ObjectNameMin, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out testValue))
                        {
                            dtgtxtMinRange4.Text = devMinValue.ToString(objCurrentCultureInfo);
                        }
                        else
                        {
                            this.dtgtxtMinRange4.ObjectNameText = objCurveProp[intIndex].ObjectNameMin;
                            regObj = dtgtxtMinRange4;
                            regObj.UnRegister();
                            this.dtgtxtMinRange4.SetPrecision = objCurveProp[intIndex].Precision;
                            regObj.Register(this.objAppletItemManager, this.objParent);
                            if (unregAfterReg)
                            {
                                regObj.UnRegister();
                            }
                        }
                        // To Check dtgtxtMaxRange for Numeric Value
                        if (Double.TryParse(objCurveProp[intIndex].ObjectNameMax, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out testValue))
                        {
                            dtgtxtMaxRange4.Text = devMaxValue.ToString(objCurrentCultureInfo);
                        }
                        else
                        {
                            this.dtgtxtMaxRange4.ObjectNameText = objCurveProp[intIndex].ObjectNameMax;
                            regObj = dtgtxtMaxRange4;
                            regObj.UnRegister();
                            this.dtgtxtMaxRange4.SetPrecision = objCurveProp[intIndex].Precision;
                            regObj.Register(this.objAppletItemManager, this.objParent);
                            if (unregAfterReg)
                            {
                                regObj.UnRegister();
                            }
                        }
                        if (!unregAfterReg && chkVisibleCurve4.Checked)
                        {
                            dtgtxtMinRange4.Enabled = true;
                            dtgtxtMaxRange4.Enabled = true;
                            dtgtxtValue4.Enabled = true;
                        }
                        break;
                    case 5:
                        // Row 5 follows the same flow as rows 3 and 4.
                        if (unregAfterReg)
                        {
                            this.dtgtxtValue5.SetIcon = ParameterIcon.NotAvailable;
                            this.dtgtxtValue5.Text = "nan";
                            this.dtgtxtValue5.ReadOnly = true;
                        }
                        else
                        {
                            // Both assignments of regObj here refer to the same dtgtxtValue5
                            // control that the other rows reach without the this qualifier.
                            regObj = this.dtgtxtValue5;
                            regObj.UnRegister();
                            regObj = this.dtgtxtValue5;
                            this.dtgtxtValue5.ObjectNameText = objCurveProp[intIndex].ObjectNameValue;
                            this.dtgtxtValue5.CycleTimeText = Convert.ToInt16(objCurveProp[intIndex].CycleTimeValue, objCurrentCultureInfo);
                            this.dtgtxtValue5.CycleTimeUnit = Convert.ToInt16(objCurveProp[intIndex].CycleTimeValue, objCurrentCultureInfo);
                            this.dtgtxtValue5.ObjectNameUnit = TextFromResource(objCurveProp[intIndex].ObjectNameUnit);
                            this.dtgtxtValue5.SetPrecision = objCurveProp[intIndex].Precision;
                            regObj.Register(this.objAppletItemManager, this.objParent);
                        }

                        Double.TryParse(arr_m_DevMinValue[intIndex], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out devMinValue);
                        Double.TryParse(arr_m_DevMaxValue[intIndex], System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out devMaxValue);

                        // To Check dtgtxtMinRange for Numeric Value
                        if (Double.TryParse(objCurveProp[intIndex].ObjectNameMin, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out testValue))
                        {
                            dtgtxtMinRange5.Text = devMinValue.ToString(objCurrentCultureInfo);
                        }
                        else
                        {
                            this.dtgtxtMinRange5.ObjectNameText = objCurveProp[intIndex].ObjectNameMin;
                            regObj = dtgtxtMinRange5;
                            regObj.UnRegister();
                            this.dtgtxtMinRange5.SetPrecision = objCurveProp[intIndex].Precision;
                            regObj.Register(this.objAppletItemManager, this.objParent);
                            if (unregAfterReg)
                            {
                                regObj.UnRegister();
                            }
                        }
                        // To Check dtgtxtMaxRange for Numeric Value
                        if (Double.TryParse(objCurveProp[intIndex].ObjectNameMax, System.Globalization.NumberStyles.Any, objCurrentCultureInfo.NumberFormat, out testValue))
                        {
                            dtgtxtMaxRange5.Text = devMaxValue.ToString(objCurrentCultureInfo);
                        }
                        else
                        {
                            this.dtgtxtMaxRange5.ObjectNameText = objCurveProp[intIndex].ObjectNameMax;
                            regObj = dtgtxtMaxRange5;
                            regObj.UnRegister();
                            this.dtgtxtMaxRange5.SetPrecision = objCurveProp[intIndex].Precision;
                            regObj.Register(this.objAppletItemManager, this.objParent);
                            if (unregAfterReg)
                            {
                                regObj.UnRegister();
                            }
                        }
                        // Enabling only happens for the registered, visible row, matching rows 1
                        // to 4.
                        if (!unregAfterReg && chkVisibleCurve5.Checked)
                        {
                            dtgtxtMinRange5.Enabled = true;
                            dtgtxtMaxRange5.Enabled = true;
                            dtgtxtValue5.Enabled = true;
                        }
                        break;
                }

            }
            catch (InvalidCastException iCEx)
            {
                // Errors are traced under COMPONENTNAME with their message and stack trace and are
                // not rethrown. The caller sees a normal return while the row may be only partly
                // rebound.
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, iCEx.Message + iCEx.StackTrace);
            }
            catch (ArgumentException aEx)
            {
                objDebugger.DTGTraceMessage(COMPONENTNAME, Severity.Error, aEx.Message + aEx.StackTrace);
            }
        }

        /// <summary>
        /// Moves one combo's trend view registration from the index recorded for it to paramIndex.
        /// comboNumber is 1-based, so comboNumber 3 uses slot 2 of arrPrevComboIndex, which holds
        /// the index that combo had before.
        /// </summary>
        private void RegUnregParameter(int paramIndex, int comboNumber)
        {
            // The old index is unregistered only when CheckMultipleSelection returns false for it,
            // and the new one is registered only when it returns false for paramIndex. Because
            // unregistering runs first, equal old and new indexes with both checks false end
            // registered, not unregistered.
            if (!CheckMultipleSelection(comboNumber, arrPrevComboIndex[comboNumber - 1]))
            {
                objTrendView.UnregisterTrendObject(arrPrevComboIndex[comboNumber - 1]);
            }
            if (!CheckMultipleSelection(comboNumber, paramIndex))
            {
                objTrendView.RegisterTrendObject(paramIndex);
            }
            // The slot is overwritten only after both calls, because the unregister step reads the
            // old index from it; the next change of this combo will unregister paramIndex.
            arrPrevComboIndex[comboNumber - 1] = paramIndex;
            // While a custom time is set, this method leaves the timer state as it is.
            if (!blnCustomTime)
            {
                CheckForTimer();
            }
        }

        /// <summary>
        /// Decides from the first item of each slot in objTrendView.arlObjectItemCollection whether
        /// tmrUpdate should run, and keeps blnTimerEnabled in step with it.
        /// </summary>
        private void CheckForTimer()
        {
            // blnTimer starts true, so an empty collection, or one where every slot or its first
            // item is null, stops the timer rather than starting it. Otherwise blnTimer ends as
            // the first true blnShadow found, or as the last non-null item's value when none is
            // true. Example: first items false, null, false give false and start the timer; false,
            // true stops the scan at the second item and stops the timer.
            bool blnTimer = true;
            for (int i = 0; i < objTrendView.arlObjectItemCollection.Length; i++)
            {
                if (objTrendView.arlObjectItemCollection[i] != null)
                {
                    if (objTrendView.arlObjectItemCollection[i][0] != null)
                    {
                        // Only element [0] of each slot is read, and it is cast to SVDObjects. An
                        // item of another type throws InvalidCastException, which this method does
                        // not catch.
                        blnTimer = ((SVDObjects)objTrendView.arlObjectItemCollection[i][0]).blnShadow;
                        if (blnTimer)
                        {
                            break;
                        }
                    }
                }
            }
            // The refresh timer runs only when no listed curve supplies shadow updates and no
            // custom time is set. blnTimerEnabled mirrors
            // every start and stop made here.
            if (!blnTimer && !blnCustomTime)
            {
                // Start is called whenever this branch is taken, whether or not the timer is
                // already running.
                tmrUpdate.Start();
                blnTimerEnabled = true;
            }
            else
            {
                // Stop, and the clearing of blnTimerEnabled, happen only while the timer is
                // enabled. If the timer is already stopped, the flag is left as it is.
                if (tmrUpdate.Enabled)
                {
                    tmrUpdate.Stop();
                    blnTimerEnabled = false;
                }
            }
        }

        /// <summary>
        /// Records each combo's current SelectedIndex as its previous index, in slot k-1 for combo
        /// k; a combo with no selection stores -1. RegUnregParameter treats these slots as the
        /// index to unregister. Running this after FillCombobox therefore makes a combo's first
        /// change unregister the curve it started on.
        /// </summary>
        private void InitializeComboIndex()
        {
            arrPrevComboIndex[0] = cmbCurve1.SelectedIndex;
            arrPrevComboIndex[1] = cmbCurve2.SelectedIndex;
            arrPrevComboIndex[2] = cmbCurve3.SelectedIndex;
            arrPrevComboIndex[3] = cmbCurve4.SelectedIndex;
            arrPrevComboIndex[4] = cmbCurve5.SelectedIndex;
        }

        /// <summary>
        /// Fills the curve combo boxes and gives each filled combo a different starting selection.
        /// The number of combos filled comes from arlFileredValues.Count when that list exists,
        /// else from intConfigCurveCount. The items in every case come from the whole objCurveProp
        /// array.
        /// </summary>
        private void FillCombobox()
        {
            // With no configured curves, InitControls is not called and the combos keep whatever
            // they already held.
            if (intConfigCurveCount == 0)
            {
                return;
            }

            // InitControls runs before the filtered count is checked, so it takes effect even when
            // that count turns out to be zero below.
            InitControls();
            int forIndex = 0;
            int filterCurveCount = intConfigCurveCount;

            if (arlFileredValues != null)
            {
                filterCurveCount = arlFileredValues.Count;
            }
            // An existing but empty arlFileredValues ends the method here, after InitControls,
            // without adding any items.
            if (filterCurveCount <= 0)
            {
                return;
            }

            // The count picks how many combos are filled: case n fills cmbCurve1 to cmbCurveN with
            // the same item list and selects index k-1 in combo k. Example: a count of 3 with four
            // named entries gives combos 1 to 3 four items each, selected at 0, 1 and 2, and
            // leaves combos 4 and 5 unfilled.
            switch (filterCurveCount)
            {
                case 1:
                    // Unlike the other cases, this loop does not require ObjectNameValue. An entry
                    // with a caption but no name is still listed, and an entry with neither is
                    // skipped.
                    for (forIndex = 0; forIndex < objCurveProp.GetLength(0); forIndex++)
                    {
                        if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                        {
                            // A caption ID takes precedence over the object name. The caption is
                            // passed through TextFromResource, while the name is added as
                            // configured.
                            cmbCurve1.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                        }
                        else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                        {
                            cmbCurve1.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                        }
                    }
                    // Selecting index 0 needs at least one listed item; WinForms throws
                    // ArgumentOutOfRangeException when SelectedIndex is set past the item count.
                    cmbCurve1.SelectedIndex = 0;
                    break;
                case 2:
                    for (forIndex = 0; forIndex < objCurveProp.GetLength(0); forIndex++)
                    {
                        // From two curves on, an entry is listed only if it has an
                        // ObjectNameValue, so inside this block the else branch always adds the
                        // name when the caption is empty. Skipped entries move later ones up, so
                        // an item's position in a combo can differ from its objCurveProp index.
                        if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                        {
                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                // Every filled combo receives the same text for an entry, so all
                                // combos list the entries in the same order.
                                cmbCurve1.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve1.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }

                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                cmbCurve2.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve2.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }
                        }
                    }
                    cmbCurve1.SelectedIndex = 0;
                    // Combo 2 starts on the second item, so at least two entries must be listed
                    // for this selection to be valid.
                    cmbCurve2.SelectedIndex = 1;
                    break;
                case 3:
                    for (forIndex = 0; forIndex < objCurveProp.GetLength(0); forIndex++)
                    {
                        if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                        {
                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                cmbCurve1.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve1.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }

                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                cmbCurve2.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve2.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }

                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                cmbCurve3.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve3.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }
                        }
                    }
                    cmbCurve1.SelectedIndex = 0;
                    cmbCurve2.SelectedIndex = 1;
                    // Three distinct starting selections need at least three listed entries.
                    cmbCurve3.SelectedIndex = 2;
                    break;
                case 4:
                    for (forIndex = 0; forIndex < objCurveProp.GetLength(0); forIndex++)
                    {
                        if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                        {
                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                cmbCurve1.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve1.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }
                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                cmbCurve2.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve2.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }
                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                cmbCurve3.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve3.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }
                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                cmbCurve4.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve4.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }
                        }
                    }
                    cmbCurve1.SelectedIndex = 0;
                    cmbCurve2.SelectedIndex = 1;
                    cmbCurve3.SelectedIndex = 2;
                    // Four distinct starting selections need at least four listed entries.
                    cmbCurve4.SelectedIndex = 3;
                    break;
                case 5:
                // The default label shares case 5, so a count above five still fills only the five
                // combos.
                default:
                    for (forIndex = 0; forIndex < objCurveProp.GetLength(0); forIndex++)
                    {
                        if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                        {
                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                cmbCurve1.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve1.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }
                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                cmbCurve2.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve2.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }
                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                cmbCurve3.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve3.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }
                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                cmbCurve4.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve4.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }
                            if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectCaptionId))
                            {
                                cmbCurve5.Items.Add(TextFromResource(objCurveProp[forIndex].ObjectCaptionId));
                            }
                            else if (!string.IsNullOrEmpty(objCurveProp[forIndex].ObjectNameValue))
                            {
                                cmbCurve5.Items.Add(objCurveProp[forIndex].ObjectNameValue);
                            }
                        }
                    }
                    // Each combo starts on a different item, 0 to 4, which needs at least five
                    // listed entries.
                    cmbCurve1.SelectedIndex = 0;
                    cmbCurve2.SelectedIndex = 1;
                    cmbCurve3.SelectedIndex = 2;
                    cmbCurve4.SelectedIndex = 3;
                    cmbCurve5.SelectedIndex = 4;
                    break;
            }
        }
        #endregion
    }
}
