/*
 * Keeps the device item table consistent whenever one item changes, by turning each change
 * notification into writes of derived items. The notification carries an item handle, which is
 * resolved to an item in dtgItems. A first switch on the item name then mirrors tag and descriptor
 * text, updates view state such as user level, culture and connection menus, and builds display
 * strings. Only when bits 8 and 16 of lStateInfo are both clear does it also forward record and
 * sequence events, run the per-group unit conversions that write each value's paired item, and
 * tell the FDT manager callback that the item list changed.
 */
using DRAVEVIO.DTM500.Library;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;

namespace JALTAVAN
{
	public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
	{
		/// <summary>
		/// Returns UnExpectedError when the item table is missing or the handle is unknown, or when
		/// a NullReferenceException escapes the body. Any other exception ends with Ok, and every
		/// step after the throwing one is skipped. For example, a CultureNotFoundException from new
		/// CultureInfo, or an OverflowException from Convert.ToByte, still yields Ok. lStateInfo is
		/// read only as a bit mask: bit 8 and bit 16 gate the copying and conversion steps below.
		/// </summary>
		ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
		{
			ViewResult result;
			try
			{
				// Without the item table no handle can be resolved, so the call fails at once and
				// no items are touched.
				if (this.dtgItems == null)
				{
					result = ViewResult.UnExpectedError;
				}
				else
				{
					// The handle is looked up first, and every later branch dispatches on this
					// item's name or GroupHandle, never on the raw handle.
					DTGSVItem item = this.dtgItems.GetItemByHandle(lAppletItemHandle);
					if (item == null)
					{
						result = ViewResult.UnExpectedError;
					}
					else
					{
						// This is read once, before any branch writes. Cases that need a fresh or
						// shadow read call GetItemCurrentValue again with an explicit flag instead
						// of using this value.
						object itemCurrentValue = this.dtgItems.GetItemCurrentValue(item.ItemName);
						double numericValue = 0.0;
						string displayText = string.Empty;
						// This first switch runs for every notification, whatever the state bits,
						// so the display and view-state items it writes are refreshed even when
						// the second block is skipped.
						switch (item.ItemName)
						{
						case "TAG":
						{
							// The TAG text is copied into the private tag item only when bit 8 of
							// lStateInfo is clear. The private item's case copies back under the
							// same test, so the two stay mirrored.
							if ((lStateInfo & 8) == 0)
							{
								this.CopyStringsBetweenAppletItems(this.dtgItems.GetItemByName("TAG").ItemHandle, this.dtgItems.GetItemByName("&&private_PM&&TagName").ItemHandle, false, true);
							}
							// TAG_Protocol is always rebuilt from the private tag item, not from
							// TAG. TrimEnd with a one-element char array holds the default '\0',
							// so only trailing NUL characters are removed: "AB\0\0" becomes "AB".
							string tagName = this.dtgItems.GetItemCurrentValue("&&private_PM&&TagName", false).ToString();
							tagName = tagName.TrimEnd(new char[1]);
							this.dtgItems.PutItemValue("TAG_Protocol", tagName);
							break;
						}
						case "&&private_PM&&TagName":
						{
							// This is the reverse of the TAG copy: private tag to TAG. The two
							// boolean arguments here are true, true, where the TAG case passes
							// false, true.
							if ((lStateInfo & 8) == 0)
							{
								this.CopyStringsBetweenAppletItems(this.dtgItems.GetItemByName("&&private_PM&&TagName").ItemHandle, this.dtgItems.GetItemByName("TAG").ItemHandle, true, true);
							}
							// This read passes true as its second argument, where the TAG case
							// reads the same item with false. The trimmed text then goes to
							// TAG_Protocol in the same way.
							string tagName = this.dtgItems.GetItemCurrentValue("&&private_PM&&TagName", true).ToString();
							tagName = tagName.TrimEnd(new char[1]);
							this.dtgItems.PutItemValue("TAG_Protocol", tagName);
							break;
						}
						// The descriptor is copied into its private item without any lStateInfo
						// test, unlike the TAG case. Both boolean arguments are false.
						case "DESCRIPTOR":
							this.CopyStringsBetweenAppletItems(this.dtgItems.GetItemByName("DESCRIPTOR").ItemHandle, this.dtgItems.GetItemByName("&&private_PM&&Descriptor").ItemHandle, false, false);
							break;
						case "&&private_PM&&Descriptor":
							// The reverse descriptor copy, private item to DESCRIPTOR, does follow
							// the bit 8 test, and its first flag is true.
							if ((lStateInfo & 8) == 0)
							{
								this.CopyStringsBetweenAppletItems(this.dtgItems.GetItemByName("&&private_PM&&Descriptor").ItemHandle, this.dtgItems.GetItemByName("DESCRIPTOR").ItemHandle, true, false);
							}
							break;
						case "&&private&&UserLevel":
							// The integer value is cast to the SV4USER enum and stored before
							// OnUserLevelChanged is raised, so handlers already see the new
							// objUserLevel.
							this.objUserLevel = (SV4USER)Convert.ToInt32(itemCurrentValue, this.objCurrentFrameCulture);
							this.OnUserLevelChanged(this.objUserLevel);
							break;
						case "HARDW_REV":
						{
							string separator = ".";
							// The raw revision is split into two digits around a dot, with three
							// cases chosen by range. For raw 5 the first branch gives "5.0". For
							// raw 23 the second gives "2" + "." + "3" = "2.3". For raw 150 the
							// plain number "150" is used.
							numericValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, true), this.objCurrentFrameCulture);
							if (numericValue < 10.0)
							{
								// The culture-formatted string is overwritten at once by the
								// concatenation below, so the concatenation decides the text.
								displayText = Convert.ToString(numericValue, this.objCurrentFrameCulture);
								displayText = string.Concat(new object[]
								{
									numericValue,
									separator,
									"0"
								});
							}
							else if (numericValue >= 10.0 && numericValue < 100.0)
							{
								// The tens digit comes from integer truncation of value / 10, and
								// the units digit from value % 10.
								displayText = string.Concat(new object[]
								{
									(int)(numericValue / 10.0),
									separator,
									numericValue % 10.0
								});
							}
							else
							{
								// At 100 or more the value is shown unsplit, formatted with the
								// frame culture.
								displayText = Convert.ToString(numericValue, this.objCurrentFrameCulture);
							}
							this.dtgItems.PutItemValue("HARDW_REV_DISPLAY", displayText);
							break;
						}
						case "TV":
						{
							// The original reading is kept so both scales can be printed. TV_FAR
							// receives MUL_FACTOR * value + ADD_FACTOR, and both print items get
							// two decimals in the frame culture.
							double temperature = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, true), this.objCurrentFrameCulture);
							double originalTemperature = temperature;
							temperature = Constants.FAHRENHEIT_MUL_FACTOR * temperature + Constants.FAHRENHEIT_ADD_FACTOR;
							this.dtgItems.PutItemValue("TV_FAR", temperature);
							displayText = string.Format(this.objCurrentFrameCulture, "{0:0.00}", new object[]
							{
								temperature
							});
							this.dtgItems.PutItemValue("TV_FAR_Print", displayText);
							displayText = string.Format(this.objCurrentFrameCulture, "{0:0.00}", new object[]
							{
								originalTemperature
							});
							this.dtgItems.PutItemValue("TV_Print", displayText);
							break;
						}
						case "MFR_ID":
						case "MFR_DEVICE_TYPE":
						{
							// A change to either manufacturer item rebuilds the same display. Only
							// MFR_DEVICE_TYPE feeds it, printed as lowercase hex with a "0x"
							// prefix: 26 becomes "0x1a".
							this.dtgItems.GetItemCurrentValue("MFR_ID").ToString();
							int deviceType = Convert.ToInt32(this.dtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"));
							string deviceTypeHex = deviceType.ToString("x", this.objCurrentFrameCulture);
							this.dtgItems.PutItemValue("DEVICE_ID_DISPLAY", "0x" + deviceTypeHex);
							break;
						}
						case "&&private&&CountryCode":
						{
							// The value is rounded to an int. Culture work runs only when the code
							// differs from intCountrycode, so repeated notifications of the same
							// code do not rebuild cultures or raise frameCultureHandlers again.
							numericValue = Convert.ToDouble(itemCurrentValue, this.objCurrentFrameCulture);
							int countryCode = Convert.ToInt32(numericValue);
							if (this.intCountrycode != countryCode)
							{
								this.intCountrycode = countryCode;
								// The resource server is switched first, then
								// objCurrentFrameCulture is replaced, and only then are handlers
								// raised. All later formatting in this call and in later calls
								// uses the new culture. The code is passed to CultureInfo as a
								// culture identifier.
								this.objResourseServer.SetCulture(this.intCountrycode);
								this.objCurrentFrameCulture = new CultureInfo(this.intCountrycode);
								if (this.frameCultureHandlers != null)
								{
									this.frameCultureHandlers(this, new FrameCultureArgs(this.intCountrycode));
								}
							}
							// This second comparison is separate from the culture one. It sets
							// blnDataSetChanged and stores the value in intOldDataSource whenever
							// this item's value differs from the stored one.
							if (this.intOldDataSource != Convert.ToInt32(itemCurrentValue, this.objCurrentFrameCulture))
							{
								this.blnDataSetChanged = true;
								this.intOldDataSource = Convert.ToInt32(itemCurrentValue, this.objCurrentFrameCulture);
							}
							break;
						}
						case "&&private&&CurrentSource":
						{
							// intCurrDataSource is kept here and later read in group 12. A value
							// of 1 there enables the check for an already scaled KP value.
							double currentSource = Convert.ToDouble(this.dtgItems.GetItemCurrentValue("&&private&&CurrentSource"), this.objCurrentFrameCulture);
							this.intCurrDataSource = Convert.ToInt32(currentSource);
							break;
						}
						case "&&Menu_State&&Connect":
						{
							double connectState = Convert.ToDouble(this.dtgItems.GetItemCurrentValue("&&Menu_State&&Connect"), this.objCurrentFrameCulture);
							// Registration runs only when bit 2 of the menu state is set and at
							// least one of records and sequences is still unregistered. Records
							// are registered before sequences, and both are called again even if
							// one was already done.
							if (((int)connectState & 2) != 0 && !(this.blnSequencesRegistered && this.blnRecordsregistered))
							{
								this.RegisterRecords();
								this.RegisterSequences();
							}
							break;
						}
						case "&&private&&Connect":
							// Connection menus are refreshed on any change of this item, whatever
							// its value.
							this.SetConnectionStateMenus();
							break;
						case "Optionen":
						{
							// Only the low six bits are passed on. A rounded value of 200 gives
							// 200 & 63 = 8, and Convert.ToByte cannot overflow because the masked
							// value is at most 63.
							numericValue = Math.Round(Convert.ToDouble(this.dtgItems.GetItemCurrentValue("Optionen", bShadowValue), this.objCurrentFrameCulture));
							int options = (int)numericValue;
							string optionsString = this.BuildOptionsString(Convert.ToByte(options & 63));
							this.dtgItems.PutItemValue("OptionsString", optionsString);
							break;
						}
						case "SOFTW_REV":
						{
							// The integer revision is kept in intSoftwareRev, and the display uses
							// the value divided by 10. Raw 30 gives 3.0 and the text "3.0". Raw
							// 230 gives 23.0, which splits into "2" + "." + "3" = "2.3".
							this.intSoftwareRev = Convert.ToInt32(itemCurrentValue, this.objCurrentFrameCulture);
							double softwareRev = Convert.ToDouble(itemCurrentValue) / 10.0;
							string separator = ".";
							if (softwareRev < 10.0)
							{
								displayText = Convert.ToString(softwareRev, this.objCurrentFrameCulture);
								displayText = softwareRev + separator + "0";
							}
							else if (softwareRev >= 10.0 && softwareRev < 100.0)
							{
								displayText = (int)(softwareRev / 10.0) + separator + softwareRev % 10.0;
							}
							else
							{
								displayText = Convert.ToString(softwareRev, this.objCurrentFrameCulture);
							}
							this.dtgItems.PutItemValue("SOFTW_REV_Show", displayText);
							// The print file name is refreshed only after SOFTW_REV_Show has been
							// written, so it can use the new text.
							this.UpdatePrintFileName();
							break;
						}
						}
						// Everything below runs only when bits 8 and 16 of lStateInfo are both
						// clear. Otherwise the call returns Ok after the first switch, with no
						// conversions, events or list-changed callbacks.
						if ((lStateInfo & 8) == 0 && (lStateInfo & 16) == 0)
						{
							switch (item.ItemName)
							{
							case "PV":
							{
								// The raw value is kept for printing, and CalcPercentageMA
								// supplies the percentage. A result of exactly -1.0 is the case in
								// which neither PV_PERCENTAGE nor PV_Print is written.
								double percentage = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, true), this.objCurrentFrameCulture);
								double processValue = percentage;
								percentage = this.CalcPercentageMA(percentage);
								if (percentage != -1.0)
								{
									this.dtgItems.PutItemValue("PV_PERCENTAGE", percentage);
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.00}", new object[]
									{
										processValue
									});
									this.dtgItems.PutItemValue("PV_Print", displayText);
								}
								break;
							}
							case "RB_CURR":
							{
								// Only a two-decimal print string is produced for the read-back
								// current. No numeric item is derived from it.
								double readBackCurrent = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, true), this.objCurrentFrameCulture);
								displayText = string.Format(this.objCurrentFrameCulture, "{0:0.00}", new object[]
								{
									readBackCurrent
								});
								this.dtgItems.PutItemValue("RB_CURR_Print", displayText);
								break;
							}
							default:
								// Items named PV or RB_CURR never reach this point. Any other item
								// of type SignalRecord or SignalSequenceGroup is passed on to its
								// record or sequence, found by item name, when the matching
								// manager exists.
								if (item.ItemType == DTGSVItemType.SignalRecord && this.objRecordManager != null)
								{
									// currentRecord is a field, so it keeps the last record looked
									// up, even a null result, after this call returns.
									this.currentRecord = this.objRecordManager.GetRecordByIdentifier(item.ItemName);
									if (this.currentRecord != null)
									{
										this.currentRecord.RaiseEvent(item.ItemName, itemCurrentValue, lStateInfo, bShadowValue);
									}
								}
								if (item.ItemType == DTGSVItemType.SignalSequenceGroup && this.objSequenceManager != null)
								{
									// As with records, currentSequence keeps the last lookup
									// result. An item with no matching sequence raises no event.
									this.currentSequence = this.objSequenceManager.GetSequenceByIdentifier(item.ItemName);
									if (this.currentSequence != null)
									{
										this.currentSequence.RaiseEvent(item.ItemName, itemCurrentValue, lStateInfo, bShadowValue);
									}
								}
								break;
							}
							double sourceValue = 0.0;
							double convertedValue = 0.0;
							// From here each GroupHandle selects a linear conversion that writes
							// the paired item. Several groups come in inverse pairs: 6 and 7, 8
							// and 9, 10 and 11, 12 and 13, 14 and 15, 16 and 17. The write-back
							// targets are chosen by item name inside each group.
							switch (item.GroupHandle)
							{
							case 4:
								// Both SV and SV_Units are read with the flag true, whichever of
								// the two changed. The unit test below then decides which shadow
								// items are refreshed.
								if (item.ItemName == "SV_Units" || item.ItemName == "SV")
								{
									object svValue = this.dtgItems.GetItemCurrentValue("SV", true);
									object svUnits = this.dtgItems.GetItemCurrentValue("SV_Units", true);
									double svNumber = Convert.ToDouble(svValue, this.objCurrentFrameCulture);
									if (item.ItemName == "SV")
									{
										// The percentage is stored only when CalcPercentageMA does
										// not return -1.0. SV_Print is always rebuilt with two
										// decimals, and any trailing NUL characters are trimmed.
										double svPercentage = this.CalcPercentageMA(svNumber);
										if (svPercentage != -1.0)
										{
											this.dtgItems.PutItemValue("SV_PERCENTAGE", svPercentage);
										}
										double svPrintValue = Convert.ToDouble(svValue, this.objCurrentFrameCulture);
										string svText = string.Format(this.objCurrentFrameCulture, "{0:0.00}", new object[]
										{
											svPrintValue
										});
										svText = svText.TrimEnd(new char[1]);
										this.dtgItems.PutItemStringValue("SV_Print", svText);
									}
									// SV_Units is converted to a byte in the frame culture and
									// compared with the mA unit constant first, then with the
									// percent constant. Units matching neither leave all shadow
									// items unchanged.
									if (Convert.ToByte(svUnits, this.objCurrentFrameCulture) == Constants.HART_UNIT_mA)
									{
										this.dtgItems.PutItemValue("SV_shadow_mA", svValue);
										double svMilliAmp = Convert.ToDouble(svValue);
										displayText = string.Format(this.objCurrentFrameCulture, "{0:0.00}", new object[]
										{
											svMilliAmp
										});
										this.dtgItems.PutItemValue("SV_shadow_mA_Print", displayText);
										// This maps current to percent as 6.25 * mA - 25. 4 mA
										// gives 0 and 20 mA gives 100. Both the number and a
										// two-decimal print string are written.
										svNumber = 6.25 * svNumber - 25.0;
										this.dtgItems.PutItemValue("SV_shadow_Percent", svNumber);
										displayText = string.Format(this.objCurrentFrameCulture, "{0:0.00}", new object[]
										{
											svNumber
										});
										this.dtgItems.PutItemValue("SV_shadow_Percent_Print", displayText);
									}
									else if (Convert.ToByte(svUnits, this.objCurrentFrameCulture) == Constants.HART_UNIT_PERCENT)
									{
										this.dtgItems.PutItemValue("SV_shadow_Percent", svValue);
										// This is the inverse mapping, 0.16 * percent + 4: 0 gives
										// 4 and 100 gives 20. Only the numeric mA shadow is
										// written here, and no print strings.
										svNumber = 0.16 * svNumber + 4.0;
										this.dtgItems.PutItemValue("SV_shadow_mA", svNumber);
									}
								}
								break;
							case 5:
								// The two setpoint items mirror each other by a factor of 100. A
								// percent-display value of 0.5 writes Digital_Setpoint 50, and a
								// setpoint of 50 writes 0.5 back.
								if (item.ItemName == "Digital_Setpoint_DisplayinPercent")
								{
									sourceValue = Convert.ToDouble(itemCurrentValue, this.objCurrentFrameCulture);
									this.dtgItems.PutItemValue("Digital_Setpoint", sourceValue * 100.0);
								}
								else if (item.ItemName == "Digital_Setpoint")
								{
									itemCurrentValue = this.dtgItems.GetItemCurrentValue("Digital_Setpoint", true);
									sourceValue = Convert.ToDouble(itemCurrentValue, this.objCurrentFrameCulture);
									this.dtgItems.PutItemValue("Digital_Setpoint_DisplayinPercent", sourceValue / 100.0);
								}
								break;
							case 6:
								// Read-back raw values become mA as 0.0016 * raw + 4: raw 0 gives
								// 4 and raw 10000 gives 20. Group 7 is the inverse mapping.
								sourceValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, bShadowValue), this.objCurrentFrameCulture);
								convertedValue = 0.0016 * sourceValue + 4.0;
								if (item.ItemName == "readBack_min")
								{
									this.dtgItems.PutItemValue("readBack_min_mA", convertedValue);
								}
								else if (item.ItemName == "readBack_max")
								{
									this.dtgItems.PutItemValue("readBack_max_mA", convertedValue);
								}
								break;
							case 7:
								sourceValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, bShadowValue), this.objCurrentFrameCulture);
								// This is the inverse of group 6: 625 * mA - 2500. 4 mA gives 0
								// and 20 mA gives 10000.
								convertedValue = sourceValue * 625.0 - 2500.0;
								if (item.ItemName == "readBack_min_mA")
								{
									this.dtgItems.PutItemValue("readBack_min", convertedValue);
								}
								else if (item.ItemName == "readBack_max_mA")
								{
									this.dtgItems.PutItemValue("readBack_max", convertedValue);
								}
								break;
							case 8:
								sourceValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, bShadowValue), this.objCurrentFrameCulture);
								// Raw values are scaled by 0.01, so 5000 becomes 50. Travel range
								// and valve range items also get a two-decimal print string, while
								// ADC_NOISE and SIM_POSITION get only the number.
								convertedValue = 0.01 * sourceValue;
								switch (item.ItemName)
								{
								case "Travelrange_max":
									this.dtgItems.PutItemValue("Travelrange_max_percent", convertedValue);
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.00}", new object[]
									{
										convertedValue
									});
									this.dtgItems.PutItemValue("Travelrange_max_percent_Print", displayText);
									break;
								case "Travelrange_min":
									this.dtgItems.PutItemValue("Travelrange_min_percent", convertedValue);
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.00}", new object[]
									{
										convertedValue
									});
									this.dtgItems.PutItemValue("Travelrange_min_percent_Print", displayText);
									break;
								case "Ventilbereich_max":
									this.dtgItems.PutItemValue("Ventilbereich_max_percent", convertedValue);
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.00}", new object[]
									{
										convertedValue
									});
									this.dtgItems.PutItemValue("Ventilbereich_max_percent_Print", displayText);
									break;
								case "Ventilbereich_min":
									this.dtgItems.PutItemValue("Ventilbereich_min_percent", convertedValue);
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.00}", new object[]
									{
										convertedValue
									});
									this.dtgItems.PutItemValue("Ventilbereich_min_percent_Print", displayText);
									break;
								case "ADC_NOISE":
									this.dtgItems.PutItemValue("ADC_NOISE_Float", convertedValue);
									break;
								case "SIM_POSITION":
									this.dtgItems.PutItemValue("SIM_POSITION_SHOW", convertedValue);
									break;
								}
								break;
							case 9:
								sourceValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, bShadowValue), this.objCurrentFrameCulture);
								// This is the inverse of group 8: display value times 100, written
								// to the raw item. 50 becomes 5000.
								convertedValue = 100.0 * sourceValue;
								switch (item.ItemName)
								{
								case "Travelrange_max_percent":
									this.dtgItems.PutItemValue("Travelrange_max", convertedValue);
									break;
								case "Travelrange_min_percent":
									this.dtgItems.PutItemValue("Travelrange_min", convertedValue);
									break;
								case "Ventilbereich_max_percent":
									this.dtgItems.PutItemValue("Ventilbereich_max", convertedValue);
									break;
								case "Ventilbereich_min_percent":
									this.dtgItems.PutItemValue("Ventilbereich_min", convertedValue);
									break;
								case "ADC_NOISE_Float":
									this.dtgItems.PutItemValue("ADC_NOISE", convertedValue);
									break;
								case "SIM_POSITION_SHOW":
									this.dtgItems.PutItemValue("SIM_POSITION", convertedValue);
									break;
								}
								break;
							case 11:
							{
								// Raw values are scaled by 0.01 here too. The old int value is
								// fetched into a local that nothing below reads.
								sourceValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, bShadowValue), this.objCurrentFrameCulture);
								int oldIntValue = 0;
								this.dtgItems.GetItemOldIntValue(item, ref oldIntValue);
								Convert.ToInt32(sourceValue);
								convertedValue = 0.01 * sourceValue;
								double logValue = 0.0;
								switch (item.ItemName)
								{
								case "deadband":
									this.dtgItems.PutItemValue("deadband_percent", convertedValue);
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.00}", new object[]
									{
										convertedValue
									});
									this.dtgItems.PutItemValue("DEADBAND_SHOW_Print", displayText);
									break;
								case "Tolerance":
									this.dtgItems.PutItemValue("Tolerance_percent", convertedValue);
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.00}", new object[]
									{
										convertedValue
									});
									this.dtgItems.PutItemValue("TOLERANCE_SHOW_Print", displayText);
									break;
								case "deadbandLowLimit":
									this.dtgItems.PutItemValue("deadbandLowLimit_Float", convertedValue);
									break;
								case "shutclose_percent":
									// The percent items are written back to shutclose and shutopen
									// multiplied by 100, with a log entry. No print string is
									// built in this direction.
									logValue = sourceValue * 100.0;
									DebugTrace.LogError("Mira Notify :SVD_SHUTCLOSE_PERCENT", ":" + logValue.ToString());
									this.dtgItems.PutItemValue("shutclose", sourceValue * 100.0);
									break;
								case "shutopen_percent":
									logValue = sourceValue * 100.0;
									DebugTrace.LogError("Mira Notify :SVD_SHUTOPEN_PERCENT", ":" + logValue.ToString());
									this.dtgItems.PutItemValue("shutopen", sourceValue * 100.0);
									break;
								case "deadAngleClose":
									// The dead-angle conversion cancels out: 0.01 * raw * 100
									// equals the raw value, which is written as the percent item
									// and printed with one decimal.
									this.dtgItems.PutItemValue("deadAngleClose_percent", convertedValue * 100.0);
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.0}", new object[]
									{
										convertedValue * 100.0
									});
									this.dtgItems.PutItemValue("deadAngleClose_percent_print", displayText);
									DebugTrace.LogError("Mira Notify :SVD_DEADANGLECLOSE", ":" + (convertedValue * 100.0).ToString());
									break;
								case "deadAngleOpen":
									this.dtgItems.PutItemValue("deadAngleOpen_percent", convertedValue * 100.0);
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.0}", new object[]
									{
										convertedValue * 100.0
									});
									this.dtgItems.PutItemValue("deadAngleOpen_percent_print", displayText);
									DebugTrace.LogError("Mira Notify :SVD_DEADANGLEOPEN", ":" + (convertedValue * 100.0).ToString());
									break;
								}
								break;
							}
							case 10:
							{
								sourceValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, bShadowValue), this.objCurrentFrameCulture);
								// This is the inverse of group 11, multiplying by 100. deadband
								// and Tolerance receive the value rounded by Convert.ToInt32,
								// which rounds halves to even, so 0.125 becomes 12.5 and then 12.
								// deadbandLowLimit receives the unrounded value.
								convertedValue = sourceValue * 100.0;
								int roundedValue = Convert.ToInt32(convertedValue, this.objCurrentFrameCulture);
								double logValue;
								switch (item.ItemName)
								{
								case "deadband_percent":
									this.dtgItems.PutItemValue("deadband", roundedValue);
									break;
								case "Tolerance_percent":
									this.dtgItems.PutItemValue("Tolerance", roundedValue);
									break;
								case "deadbandLowLimit_Float":
									this.dtgItems.PutItemValue("deadbandLowLimit", convertedValue);
									break;
								case "shutopen":
									// The shut values go back to their percent items scaled by
									// 0.01, so 250 becomes 2.5, with a one-decimal print string.
									this.dtgItems.PutItemValue("shutopen_percent", sourceValue * 0.01);
									logValue = sourceValue * 0.01;
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.0}", new object[]
									{
										logValue
									});
									this.dtgItems.PutItemValue("shutopen_percent_print", displayText);
									DebugTrace.LogError("Mira Notify :SVD_SHUTOPEN", ":" + logValue.ToString());
									break;
								case "shutclose":
									this.dtgItems.PutItemValue("shutclose_percent", sourceValue * 0.01);
									logValue = sourceValue * 0.01;
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.0}", new object[]
									{
										logValue
									});
									this.dtgItems.PutItemValue("shutclose_percent_print", displayText);
									DebugTrace.LogError("Mira Notify :SVD_SHUTCLOSE", ":" + logValue.ToString());
									break;
								case "deadAngleOpen_percent":
									// convertedValue * 0.01 equals sourceValue, so the dead-angle
									// percent item is copied unchanged into deadAngleOpen or
									// deadAngleClose.
									this.dtgItems.PutItemValue("deadAngleOpen", convertedValue * 0.01);
									logValue = convertedValue * 0.01;
									DebugTrace.LogError("Mira Notify :SVD_DEADANGLEOPEN_PERCENT", ":" + logValue.ToString());
									break;
								case "deadAngleClose_percent":
									logValue = convertedValue * 0.01;
									DebugTrace.LogError("Mira Notify :SVD_DEADANGLECLOSE_PERCENT", ":" + logValue.ToString());
									this.dtgItems.PutItemValue("deadAngleClose", convertedValue * 0.01);
									break;
								}
								break;
							}
							case 13:
							{
								sourceValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, bShadowValue), this.objCurrentFrameCulture);
								DebugTrace.LogError("Mira Notify :SVD_KP_UP", "Before Calculation:" + sourceValue.ToString());
								// Besides the trace log, every group 13 notification shows a
								// warning message through objDlg before the conversion.
								this.objDlg.DTGErrorMsg("Mira Notify :SVD_KP_UP", SeverityLevel.Warning, "Before Calculation:" + sourceValue.ToString());
								// Raw values are scaled by 0.1: KP_UP 25 becomes 2.5 in
								// KP_UP_FLOAT, with a one-decimal print string. intKpUpCount
								// counts the KP_UP conversions only.
								convertedValue = 0.1 * sourceValue;
								int oldUIntValue = 0;
								this.dtgItems.GetItemOldUIntValue(item, ref oldUIntValue);
								Convert.ToInt32(sourceValue);
								switch (item.ItemName)
								{
								case "KP_UP":
									DebugTrace.LogError("Mira Notify :SVD_KP_UP", string.Concat(new string[]
									{
										"Constants.SVD_KP_UP_FLOAT:Val:",
										convertedValue.ToString(),
										"Time:->",
										DateTime.Now.Ticks.ToString()
									}));
									this.dtgItems.PutItemValue("KP_UP_FLOAT", convertedValue);
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.0}", new object[]
									{
										convertedValue
									});
									this.dtgItems.PutItemValue("KP_UP_FLOAT_Print", displayText);
									this.intKpUpCount++;
									break;
								case "KP_DN":
									this.dtgItems.PutItemValue("KP_DN_FLOAT", convertedValue);
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.0}", new object[]
									{
										convertedValue
									});
									this.dtgItems.PutItemValue("KP_DN_FLOAT_Print", displayText);
									break;
								case "upWegSpeed":
									this.dtgItems.PutItemValue("upWegSpeed_FLOAT", convertedValue);
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.0}", new object[]
									{
										convertedValue
									});
									this.dtgItems.PutItemValue("upWegSpeed_FLOAT_Print", displayText);
									break;
								case "dnWegSpeed":
									this.dtgItems.PutItemValue("dnWegSpeed_FLOAT", convertedValue);
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.0}", new object[]
									{
										convertedValue
									});
									this.dtgItems.PutItemValue("dnWegSpeed_FLOAT_Print", displayText);
									break;
								}
								break;
							}
							case 12:
							{
								sourceValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, bShadowValue), this.objCurrentFrameCulture);
								DebugTrace.LogError("Mira Notify :SVD_KP_UP_FLOAT", "Before Calculation:Val" + sourceValue.ToString());
								// This is the inverse of group 13, multiplying by 10. The float
								// item 2.5 writes 25 to KP_UP.
								convertedValue = sourceValue * 10.0;
								double oldValue = 0.0;
								switch (item.ItemName)
								{
								case "KP_UP_FLOAT":
									// When the data source is 1 and the new value equals ten times
									// the old one, the value is treated as already scaled and is
									// divided back by 10. Old 2.5 and new 25 first give 25 and
									// 250. After the check KP_UP_FLOAT is reset to 2.5 and KP_UP
									// receives 25.
									if (this.intCurrDataSource == 1)
									{
										oldValue = Convert.ToDouble(this.dtgItems.GetItemOldValue(item));
										if (sourceValue == oldValue * 10.0)
										{
											sourceValue *= 0.1;
											convertedValue *= 0.1;
											this.dtgItems.PutItemValue("KP_UP_FLOAT", sourceValue);
										}
									}
									DebugTrace.LogError("Mira Notify :SVD_KP_UP_FLOAT", string.Concat(new string[]
									{
										"Constants.SVD_KP_UP:Val:",
										convertedValue.ToString(),
										"Time:->",
										DateTime.Now.Ticks.ToString()
									}));
									this.dtgItems.PutItemValue("KP_UP", convertedValue);
									// intKpUpFloatCount is raised for every KP_UP_FLOAT
									// notification that reaches here, whether or not the value was
									// rescaled.
									this.intKpUpFloatCount++;
									break;
								case "KP_DN_FLOAT":
									if (this.intCurrDataSource == 1)
									{
										oldValue = Convert.ToDouble(this.dtgItems.GetItemOldValue(item));
										if (sourceValue == oldValue * 10.0)
										{
											sourceValue *= 0.1;
											convertedValue *= 0.1;
											this.dtgItems.PutItemValue("KP_DN_FLOAT", sourceValue);
										}
									}
									this.dtgItems.PutItemValue("KP_DN", convertedValue);
									break;
								case "upWegSpeed_FLOAT":
									this.dtgItems.PutItemValue("upWegSpeed", convertedValue);
									break;
								case "dnWegSpeed_FLOAT":
									this.dtgItems.PutItemValue("dnWegSpeed", convertedValue);
									break;
								}
								break;
							}
							case 15:
								sourceValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, bShadowValue), this.objCurrentFrameCulture);
								// Pulse values are multiplied by 20 for the SHOW items, so 3
								// becomes 60. Group 14 divides by 20 on the way back.
								convertedValue = 20.0 * sourceValue;
								switch (item.ItemName)
								{
								case "GO_PULS_DN":
									this.dtgItems.PutItemValue("GO_PULS_DN_SHOW", convertedValue);
									break;
								case "GO_PULS_UP":
									this.dtgItems.PutItemValue("GO_PULS_UP_SHOW", convertedValue);
									break;
								}
								break;
							case 14:
								sourceValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, bShadowValue), this.objCurrentFrameCulture);
								// This is the inverse of group 15: 60 becomes 3 in the matching
								// pulse item.
								convertedValue = sourceValue / 20.0;
								switch (item.ItemName)
								{
								case "GO_PULS_DN_SHOW":
									this.dtgItems.PutItemValue("GO_PULS_DN", convertedValue);
									break;
								case "GO_PULS_UP_SHOW":
									this.dtgItems.PutItemValue("GO_PULS_UP", convertedValue);
									break;
								}
								break;
							case 16:
							{
								sourceValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, bShadowValue), this.objCurrentFrameCulture);
								// A display value scales to the 0..254 range as value * 254 / 100,
								// rounded to an int: 50 gives 127. Group 17 converts back.
								convertedValue = sourceValue * 254.0 / 100.0;
								int offset = Convert.ToInt32(convertedValue, this.objCurrentFrameCulture);
								switch (item.ItemName)
								{
								case "UP_OFFSET_SHOW":
									this.dtgItems.PutItemValue("UP_OFFSET", offset);
									break;
								case "DN_OFFSET_SHOW":
									this.dtgItems.PutItemValue("DN_OFFSET", offset);
									break;
								}
								break;
							}
							case 17:
								sourceValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, bShadowValue), this.objCurrentFrameCulture);
								// This is the inverse of group 16: 127 / 254 * 100 = 50. The SHOW
								// item gets the number and the print item gets one decimal.
								convertedValue = sourceValue / 254.0 * 100.0;
								switch (item.ItemName)
								{
								case "UP_OFFSET":
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.0}", new object[]
									{
										convertedValue
									});
									this.dtgItems.PutItemValue("UP_OFFSET_SHOW", convertedValue);
									this.dtgItems.PutItemValue("UP_OFFSET_SHOW_Print", displayText);
									break;
								case "DN_OFFSET":
									displayText = string.Format(this.objCurrentFrameCulture, "{0:0.0}", new object[]
									{
										convertedValue
									});
									this.dtgItems.PutItemValue("DN_OFFSET_SHOW", convertedValue);
									this.dtgItems.PutItemValue("DN_OFFSET_SHOW_Print", displayText);
									break;
								}
								break;
							case 18:
								sourceValue = Convert.ToDouble(this.dtgItems.GetItemCurrentValue(item.ItemName, bShadowValue), this.objCurrentFrameCulture);
								// The index is capped: any value above 49 becomes 50, so 49.5
								// gives 50 while 49 stays 49. Only Ablauf_Index writes a show
								// item.
								convertedValue = ((sourceValue > 49.0) ? 50.0 : sourceValue);
								if (item.ItemName == "Ablauf_Index")
								{
									this.dtgItems.PutItemValue("Ablauf_Index_show", convertedValue);
								}
								break;
							case 20:
							case 25:
								// The status item is computed only if it exists. It is 0 when
								// disconnected and 1 when ALARM_CODE and STATUS_FLAGS are both 0.
								// It is 2 when alarm bit 128 is set. It is 1 again when the alarm
								// is 0 and the flags are one of 4, 8, 12, 16, 20, 24, 28. Every
								// other combination gives 3.
								if (this.dtgItems.GetItemByName("DeviceStatusString4Protocol") != null)
								{
									try
									{
										int deviceStatus = 0;
										if (!this.isConnected)
										{
											deviceStatus = 0;
										}
										else
										{
											byte alarmCode = 0;
											byte statusFlags = 0;
											// Both codes are rounded and then converted to bytes.
											// A value outside 0..255 throws OverflowException,
											// which this inner catch does not handle, so the outer
											// catch returns Ok and the status item is not written.
											sourceValue = Math.Round(Convert.ToDouble(this.dtgItems.GetItemCurrentValue("ALARM_CODE", true), this.objCurrentFrameCulture));
											alarmCode = Convert.ToByte(sourceValue, this.objCurrentFrameCulture);
											sourceValue = Math.Round(Convert.ToDouble(this.dtgItems.GetItemCurrentValue("STATUS_FLAGS", true), this.objCurrentFrameCulture));
											statusFlags = Convert.ToByte(sourceValue, this.objCurrentFrameCulture);
											if (alarmCode == 0 && statusFlags == 0)
											{
												deviceStatus = 1;
											}
											else if ((alarmCode & 128) != 0)
											{
												deviceStatus = 2;
											}
											else
											{
												// The listed flag values reach this switch only with
												// a nonzero alarm code that lacks bit 128, so they
												// too give 3. Alarm 3 with flags 12 gives 3, and
												// alarm 0 with flags 1 gives 3 through the default
												// case.
												switch (statusFlags)
												{
												case 4:
												case 8:
												case 12:
												case 16:
												case 20:
												case 24:
												case 28:
													if (alarmCode == 0)
													{
														deviceStatus = 1;
													}
													else
													{
														deviceStatus = 3;
													}
													break;
												default:
													deviceStatus = 3;
													break;
												}
											}
										}
										this.dtgItems.PutItemValue("DeviceStatusString4Protocol", deviceStatus);
									}
									catch (NullReferenceException ex)
									{
										DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception: " + ex.Message);
										DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Trace: " + ex.StackTrace);
									}
								}
								break;
							case 26:
								if (item.ItemName == "MY_ERROR_HANDLING")
								{
									// dblMyErrorHandling keeps the latest value of this item for
									// use elsewhere in the view.
									this.dblMyErrorHandling = Convert.ToDouble(this.dtgItems.GetItemCurrentValue("MY_ERROR_HANDLING"), this.objCurrentFrameCulture);
								}
								break;
							}
							if ((lStateInfo & 8) <= 0 && (lStateInfo & 16) <= 0)
							{
								// After the conversions, the FDT manager is told the item list
								// changed. For groups 5, 8, 11, 13, 15, 17, 18, 20, 22, 23 and 25
								// this happens only when the item name is in the list below. For
								// group 36 it happens for every item.
								switch (item.GroupHandle)
								{
								case 5:
								case 8:
								case 11:
								case 13:
								case 15:
								case 17:
								case 18:
								case 20:
								case 22:
								case 23:
								case 25:
									switch (item.ItemName)
									{
									case "Ablauf_Index":
									case "ADC_NOISE":
									case "ALARM_CODE":
									case "deadband":
									case "DESCRIPTOR":
									case "Digital_Setpoint":
									case "DN_OFFSET":
									case "GO_PULS_DN":
									case "Hub_Count_Limit":
									case "KP_DN":
									case "KP_UP":
										// The callback is optional, so a view with no manager
										// attached still updates its items and skips the notice.
										if (this.objFDTManagerCallback != null)
										{
											this.objFDTManagerCallback.OnItemListChanged(this.enumType);
										}
										break;
									}
									break;
								case 36:
									if (this.objFDTManagerCallback != null)
									{
										this.objFDTManagerCallback.OnItemListChanged(this.enumType);
									}
									break;
								}
							}
						}
						// Ok is reached whether or not any case matched. An item with no handling
						// simply produces no writes.
						result = ViewResult.Ok;
					}
				}
			}
			catch (NullReferenceException ex2)
			{
				// Null dereferences anywhere in the body, including dtgItems.GetItemByName
				// returning null for a missing item, are logged with message and stack trace, and
				// the call reports UnExpectedError.
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Occured in IView.NotifyChanged :" + ex2.Message);
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Stack Trace :" + ex2.StackTrace);
				result = ViewResult.UnExpectedError;
			}
			catch (Exception)
			{
				// Every other exception type is swallowed without logging, and the caller sees Ok.
				result = ViewResult.Ok;
			}
			return result;
		}
	}
}
