/*
 * Compares a fixed list of online parameters, one at a time, and reports whether all of them agree
 * between two reads taken from the dtgItems collection. For each name the method registers a
 * temporary item and reads its value twice: once plainly, stored as the comparison value, and once
 * with the extra true argument, stored as the device value. It then records any difference in the
 * caller's StatusInfo array and unregisters the item before moving on. A running flag collects the
 * per-item results and becomes the Status reported back. The flag also decides Status when a
 * NullReferenceException interrupts the list part way through.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Xml.XPath;

using System.Collections;

using DRAVEVIO.DTM500.Library;


namespace JALTAVAN
{
	public sealed partial class AlwaysView : System.Windows.Forms.UserControl, IView, IDTMStartAlwaysCallback, IAlwaysView, IResource
	{     

		#region IDTMStartAlwaysCallback Members

		/// <summary>
		/// Callback contract as implemented here: Status carries the match or mismatch verdict,
		/// StatusInfo carries one entry per differing item, and the bool return says whether the
		/// comparison ran to an end the method accepts. A mismatch still returns true; false comes
		/// only from the exception handlers.
		/// </summary>
		bool IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset(
			ref DatasetComparisonStatusFlag Status,
			ref StatusInformation[] StatusInfo)
		{
			// Starts true and is only ever set to false, never back to true. One differing item
			// therefore makes the final Status a mismatch, no matter how many items agree after
			// it.
			bool position_compare_flag = true;
			// The caller's array is always replaced by a new one before anything else. There are
			// 37 checks below, so even if every one of them differs the index stays within the 41
			// slots. Slots after the last recorded mismatch are never written.
			StatusInfo = new StatusInformation[41];
			// The double pair serves items registered as DIAG_TYPE_DOUBLE. The int pair below
			// serves DIAG_TYPE_INTEGER items. Each pair is overwritten by every block of its type.
			double value_comparison, value_device;
			int value_comparison2, value_device2;
			// This is both the number of mismatches recorded so far and the next free slot in
			// StatusInfo. It is written into each entry as that entry's index.
			int StatusInfoIndex = 0;
			try
			{
				// With no item collection there is nothing to compare. The method logs the
				// condition, reports the datasets as matching and returns true, leaving StatusInfo
				// allocated but with no entry filled.
				if (dtgItems == null)
				{
					Status = DatasetComparisonStatusFlag.DTM_AND_DEVICE_DATABASE_MATCH;
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"dtgItems is null in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset");
					return true;
				}
			#region SVD
				//////////////////////////////////////////////////
				//	&SV = 204 --> Setpoint --> input 			//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_DOUBLE, "SV_Lower_Range", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Per-item read pattern used by every block: the one-argument read becomes the
					// comparison value, and the read with true becomes the device value. Both go
					// through System.Convert with objCurrentFrameCulture, so string values are
					// parsed with that culture's number format, and a null value converts to 0.
					value_comparison = System.Convert.ToDouble(dtgItems.GetItemCurrentValue("SV_Lower_Range"), objCurrentFrameCulture);
					value_device = System.Convert.ToDouble(dtgItems.GetItemCurrentValue("SV_Lower_Range", true), objCurrentFrameCulture);
					// NaN on either side suppresses the mismatch. With device NaN and comparison
					// 0.5, the first test is true but the NaN test is false, so nothing is
					// recorded. Without this guard, NaN would always differ, because NaN != NaN is
					// true.
					if ((value_device != value_comparison)&&(!double.IsNaN(value_device))&&(!double.IsNaN(value_comparison)))
					{
						// Once cleared here, the flag stays false for the rest of the list and in
						// the exception handler.
						position_compare_flag = false;
						// Entries are packed from slot 0 in check order. If only SV_Upper_Range
						// and TV_UP differ, they land in slots 0 and 1 with index 0 and 1, and
						// StatusInfoIndex ends at 2.
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Setpoint Range min' in 'Parameterize->Input'";
						StatusInfo[StatusInfoIndex].name = "SV_Lower_Range";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					// The logged value is the running flag, not this item's own result. After the
					// first mismatch, every later log line shows false, even for items that agree.
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_SV_LOWER_RANGE:"+position_compare_flag);
					// Reached only when Register returned non-null, so a failed registration is
					// neither compared nor unregistered. If a read or conversion above throws,
					// this call is skipped and the item stays registered.
					dtgItems.UnRegister(dtgItems.GetItemByName("SV_Lower_Range"));
				}
				//////////////////////////////////////////////////
				//	&SV = 205 --> Setpoint --> input 		//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_DOUBLE, "SV_Upper_Range", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Same guarded double comparison as the lower range, so a NaN upper range on
					// either side is not reported.
					value_comparison = System.Convert.ToDouble(dtgItems.GetItemCurrentValue("SV_Upper_Range"), objCurrentFrameCulture);
					value_device = System.Convert.ToDouble(dtgItems.GetItemCurrentValue("SV_Upper_Range", true), objCurrentFrameCulture);
					// Paired with the lower-range check above. Each bound is judged on its own, so
					// one bound can be reported without the other.
					if ((value_device != value_comparison)&&(!double.IsNaN(value_device))&&(!double.IsNaN(value_comparison)))
					{	
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Setpoint Range max' in 'Parameterize->Input'";
						StatusInfo[StatusInfoIndex].name = "SV_Upper_Range";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_SV_UPPER_RANGE:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("SV_Upper_Range"));
				}
				//////////////////////////////////////////////////
				//	&SV = 134 -> Setpoint --> input //
				//////////////////////////////////////////////////
 				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "dnSpeedCtrl", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Integer items have no NaN case, so any difference after conversion counts.
					// If a value arrives as a double, Convert.ToInt32 rounds to the nearest
					// integer with ties to even (2.5 gives 2, 3.5 gives 4), so fractions that
					// round alike compare equal.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("dnSpeedCtrl"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("dnSpeedCtrl", true), objCurrentFrameCulture);
					// Exact integer inequality, for example 3 against 4, records the ramp-down
					// item.
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Setpoint Damping Ramp down' in 'Parameterize->Input'";
						StatusInfo[StatusInfoIndex].name = "dnSpeedCtrl";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_DNSPEEDCTRL:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("dnSpeedCtrl"));
				}
				//////////////////////////////////////////////////
				//	&SV = 135 -> Setpoint --> input //
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "upSpeedCtrl", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Counterpart of the ramp-down item, read and compared the same way.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("upSpeedCtrl"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("upSpeedCtrl", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Setpoint Damping Ramp up' in 'Parameterize->Input'";
						StatusInfo[StatusInfoIndex].name = "upSpeedCtrl";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_UPSPEEDCTRL:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("upSpeedCtrl"));
				}
				///////////////////////////////////////////////////
				//	&SV = 218 --> Digitaleingang DI --> input 	//
				///////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Digital_Input_Function", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Last of the items whose descriptions point to the Parameterize->Input page,
					// apart from the two switch points below that also name that page.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Digital_Input_Function"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Digital_Input_Function", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Digital Input DI' in 'Parameterize->Input'";
						StatusInfo[StatusInfoIndex].name = "Digital_Input_Function";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_DIGITAL_INPUT_FUNCTION:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Digital_Input_Function"));
				}
				//////////////////////////////////////////////////
				//	&SV = 110 -> Feedback --> feedback //
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "RB_KL_VERLAUF", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// First item whose description points to the Parameterize->Feedback page.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("RB_KL_VERLAUF"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("RB_KL_VERLAUF", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Feedback Characteristic' in 'Parameterize->Feedback'";
						StatusInfo[StatusInfoIndex].name = "RB_KL_VERLAUF";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_RB_KL_VERLAUF:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("RB_KL_VERLAUF"));
				}
				//////////////////////////////////////////////////////////
				//	&SV = 112 --> Limit Switch SW1 | Switch Point 1[%] --> Lunatix: Min.Warnstellung --> feedback
				//////////////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_DOUBLE, "Alarm_Min", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Registered as a double, but unlike the range and VV checks there is no NaN
					// guard. A NaN on either side, even on both, therefore records a mismatch.
					value_comparison = System.Convert.ToDouble(dtgItems.GetItemCurrentValue("Alarm_Min"), objCurrentFrameCulture);
					value_device = System.Convert.ToDouble(dtgItems.GetItemCurrentValue("Alarm_Min", true), objCurrentFrameCulture);
					// With both reads NaN, NaN != NaN evaluates true, so this item is reported
					// even though neither side holds a number.
					if (value_device != value_comparison)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Switch Point 1 [%]' in 'Parameterize->Input'";
						StatusInfo[StatusInfoIndex].name = "Alarm_Min";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_ALARM_MIN:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Alarm_Min"));
				}
				//////////////////////////////////////////////////////////
				//	&SV = 116 --> Limit Switch SW2 | Switch Point 2[%] --> Lunatix: Max.Warnstellung --> feedback
				//////////////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_DOUBLE, "Alarm_Max", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Same unguarded double comparison as Alarm_Min, so NaN here is always
					// reported.
					value_comparison = System.Convert.ToDouble(dtgItems.GetItemCurrentValue("Alarm_Max"), objCurrentFrameCulture);
					value_device = System.Convert.ToDouble(dtgItems.GetItemCurrentValue("Alarm_Max", true), objCurrentFrameCulture);
					if (value_device != value_comparison)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Switch Point 2 [%]' in 'Parameterize->Input'";
						StatusInfo[StatusInfoIndex].name = "Alarm_Max";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_ALARM_MAX:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Alarm_Max"));
				}
				//////////////////////////////////////////////////
				//	&SV = 113 --> Limit Switch SW1 --> feedback //
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Switch_Code_SW1_over", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Integer code read with the same Convert.ToInt32 path. A null read on either
					// side compares as 0.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Switch_Code_SW1_over"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Switch_Code_SW1_over", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Switch Point 1 [%] in working range' in 'Parameterize->Feedback'";
						StatusInfo[StatusInfoIndex].name = "Switch_Code_SW1_over";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_SWITCH_CODE_SW1_OVER:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Switch_Code_SW1_over"));
				}
				//////////////////////////////////////////////////
				//	&SV = 117 --> Limit Switch SW2 --> feedback //
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Switch_Code_SW2_over", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Mirrors the SW1 working-range check for the second switch point.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Switch_Code_SW2_over"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Switch_Code_SW2_over", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Switch Point 2 [%] in working range' in 'Parameterize->Feedback'";
						StatusInfo[StatusInfoIndex].name = "Switch_Code_SW2_over";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_SWITCH_CODE_SW2_OVER:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Switch_Code_SW2_over"));
				}
				//////////////////////////////////////////////////
				//	lt_UNG = 114 --> Limit Switch SW1 | Lunatix: SWITCH_CODE_SW1--> feedback//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Switch_Code_SW1", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Its description names the Feedback page, even though it sits next to the
					// Alarm_Min and Alarm_Max entries that name the Input page.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Switch_Code_SW1"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Switch_Code_SW1", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Logic Level Switch point 1' in 'Parameterize->Feedback'";
						StatusInfo[StatusInfoIndex].name = "Switch_Code_SW1";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_SWITCH_CODE_SW1:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Switch_Code_SW1"));
				}
				//////////////////////////////////////////////////
				//	lt_OBEN = 115 --> Limit Switch SW2 | Lunatix: SWITCH_CODE_SW2--> feedback//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Switch_Code_SW2", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Paired with Switch_Code_SW1. Each is reported separately.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Switch_Code_SW2"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Switch_Code_SW2", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Logic Level Switch point 2' in 'Parameterize->Feedback'";
						StatusInfo[StatusInfoIndex].name = "Switch_Code_SW2";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_SWITCH_CODE_SW2:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Switch_Code_SW2"));
				}
				//////////////////////////////////////////////////
				//	&SV = 121 --> Timeout --> Lunatix: TV_UP ->control_parameter//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "TV_UP", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Opens the group of four items whose descriptions point to
					// Parameterize->Control parameter: TV_UP, TV_DN, UP_OFFSET and DN_OFFSET.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("TV_UP"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("TV_UP", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'TV Value Up [msec]' in 'Parameterize->Control parameter'";
						StatusInfo[StatusInfoIndex].name = "TV_UP";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_TV_UP:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("TV_UP"));
				}
				//////////////////////////////////////////////////
				//	&SV = 122 --> Timeout --> Lunatix: TV_DN ->control_parameter//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "TV_DN", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Compared exactly like TV_UP. The two directions are reported independently.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("TV_DN"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("TV_DN", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'TV Value down [msec]' in 'Parameterize->Control parameter'";
						StatusInfo[StatusInfoIndex].name = "TV_DN";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_TV_DN:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("TV_DN"));
				}
				//////////////////////////////////////////////////
				//	&SV = 90 --> Y- Begrenzung --> Lunatix: UP_OFFSET  -->control_parameter//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "UP_OFFSET", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Offset values are compared as whole numbers after Convert.ToInt32.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("UP_OFFSET"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("UP_OFFSET", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Output Offset Y Up' in 'Parameterize->Control parameter'";
						StatusInfo[StatusInfoIndex].name = "UP_OFFSET";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_UP_OFFSET:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("UP_OFFSET"));
				}
				//////////////////////////////////////////////////
				//	&SV = 91 --> Y- Begrenzung --> Lunatix: DN_OFFSET -->control_parameter//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "DN_OFFSET", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Last Control parameter item, closing that group of four.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("DN_OFFSET"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("DN_OFFSET", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Output Offset Y Down' in 'Parameterize->Control parameter'";
						StatusInfo[StatusInfoIndex].name = "DN_OFFSET";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_DN_OFFSET:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("DN_OFFSET"));
				}
				//////////////////////////////////////////////////
				//	&SV = 126 --> Aufsummierter Stellweg --> Lunatix: Hub_Integral_Limit --> maintanance_counter//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Weg_Integral_Limit", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Opens the three items reported under Parameterize->Maintenance counter.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Weg_Integral_Limit"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Weg_Integral_Limit", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Total Travel Counter Limit' in 'Parameterize->Maintenance counter'";
						StatusInfo[StatusInfoIndex].name = "Weg_Integral_Limit";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_WEG_INTEGRAL_LIMIT:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Weg_Integral_Limit"));
				}

				//////////////////////////////////////////////////
				//	&SV = 127 --> Durchgänge --> Lunatix: Hub_Count_Limit --> maintanance_counter//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Hub_Count_Limit", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// First of two checks on the same name. This one is reported as the
					// maintenance 'Movement Counter Limit', and the name is registered again
					// further down with a Diagnosis description.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Hub_Count_Limit"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Hub_Count_Limit", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Movement Counter Limit' in 'Parameterize->Maintenance counter'";
						StatusInfo[StatusInfoIndex].name = "Hub_Count_Limit";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_HUB_COUNT_LIMIT:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Hub_Count_Limit"));
				}

				//////////////////////////////////////////////////
				//	&SV = 128 --> Anzeigehysterese --> Lunatix: Hub_Hysterese --> maintanance_counter//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Hub_Hysterese", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Closes the maintenance counter group.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Hub_Hysterese"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Hub_Hysterese", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Min Movement Value [%]' in 'Parameterize->Maintenance counter'";
						StatusInfo[StatusInfoIndex].name = "Hub_Hysterese";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_HUB_HYSTERESE:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Hub_Hysterese"));
				}
				//////////////////////////////////////////////////
				//	&SV = 85 --> Neutrallage -->Lunatix:hebelNullPkt --> geraetesetup//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "hebelNullPkt", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Opens the five items reported under Parameterize->Device set-up:
					// hebelNullPkt, Federwirkung_Antrieb, Actuator_Type, Kennlinie and
					// Kennlinienverlauf.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("hebelNullPkt"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("hebelNullPkt", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Zero Position' in 'Parameterize->Device set-up'";
						StatusInfo[StatusInfoIndex].name = "hebelNullPkt";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_HEBELNULLPKT:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("hebelNullPkt"));
				}
				//////////////////////////////////////////////////
				//	&SV = 67 --> Ankommende Stellgroesse-->Lunatix:Federwirkung_Antrieb --> geraetesetup//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Federwirkung_Antrieb", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Integer comparison, so any differing code value is recorded.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Federwirkung_Antrieb"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Federwirkung_Antrieb", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Actuator Spring Action' in 'Parameterize->Device set-up'";
						StatusInfo[StatusInfoIndex].name = "Federwirkung_Antrieb";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_FEDERWIRKUNG_ANTRIEB:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Federwirkung_Antrieb"));
				}
				//////////////////////////////////////////////////
				//	&SV = 73 --> Ankommende Stellgroesse-->Lunatix:B_ACTUATOR_TYP --> geraetesetup//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Actuator_Type", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Compared exactly like the other device set-up codes.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Actuator_Type"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Actuator_Type", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Actuator Type' in 'Parameterize->Device set-up'";
						StatusInfo[StatusInfoIndex].name = "Actuator_Type";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_ACTUATOR_TYPE:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Actuator_Type"));
				}
				//////////////////////////////////////////////////
				//	&SV = 68 --> Ankommende Stellgroesse-->Lunatix:Kennlinie --> geraetesetup//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Kennlinie", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Its log line carries the SVD_KENNLINIE label, which the next block's log
					// line also uses.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Kennlinie"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Kennlinie", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Characteristic Curve' in 'Parameterize->Device set-up'";
						StatusInfo[StatusInfoIndex].name = "Kennlinie";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_KENNLINIE:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Kennlinie"));
				}
				//////////////////////////////////////////////////
				//	&SV = 69 --> Kennlinienverlauf -->Lunatix:Kennlinienverlauf --> geraetesetup//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Kennlinienverlauf", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Its description reads 'Output Pressure', and its log line shares the
					// SVD_KENNLINIE label with the block above. Use the logged text and StatusInfo
					// name to tell the two apart.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Kennlinienverlauf"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Kennlinienverlauf", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Output Pressure' in 'Parameterize->Device set-up'";
						StatusInfo[StatusInfoIndex].name = "Kennlinienverlauf";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_KENNLINIE:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Kennlinienverlauf"));
				}
				//////////////////////////////////////////////////
				//	&SV = 70 Wirkt auf --> Lunatix: VV -->diagnose_protocol//
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_DOUBLE, "VV", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Guarded like the range items: a NaN on either side is ignored rather than
					// reported.
					value_comparison = System.Convert.ToDouble(dtgItems.GetItemCurrentValue("VV"), objCurrentFrameCulture);
					value_device = System.Convert.ToDouble(dtgItems.GetItemCurrentValue("VV", true), objCurrentFrameCulture);
					if ((value_device != value_comparison)&&(!double.IsNaN(value_device))&&(!double.IsNaN(value_comparison)))
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Measured Value VV' in 'Diagnosis->Protocol'";
						StatusInfo[StatusInfoIndex].name = "VV";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_VV:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("VV"));
				}
				//////////////////////////////////////////////////
				//	&SV = 80 --> Timeout --> Lunatix: positionCtrl	 --> diagnose_configuration //
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_DOUBLE, "positionCtrl", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Registered as a double with no NaN guard, so it behaves like Alarm_Min and
					// Alarm_Max when either read is NaN.
					value_comparison = System.Convert.ToDouble(dtgItems.GetItemCurrentValue("positionCtrl"), objCurrentFrameCulture);
					value_device = System.Convert.ToDouble(dtgItems.GetItemCurrentValue("positionCtrl", true), objCurrentFrameCulture);
					if (value_device != value_comparison)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Position Timeout Time' in 'Diagnosis->Configuration'";
						StatusInfo[StatusInfoIndex].name = "positionCtrl";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_POSITIONCTRL:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("positionCtrl"));
				}
				
				//////////////////////////////////////////////////
				//	&SV = 131 --> Ermittelte Stellzeit Ab --> Lunatix: dnWegSpeed --> diagnose_configuration //
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "dnWegSpeed", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Opens the integer items reported under Diagnosis->Configuration after
					// positionCtrl.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("dnWegSpeed"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("dnWegSpeed", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Determined Positioning Time Down [sec]' in 'Diagnosis->Configuration'";
						StatusInfo[StatusInfoIndex].name = "dnWegSpeed";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_DNWEGSPEED:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("dnWegSpeed"));
				}
				//////////////////////////////////////////////////
				//	&SV = 132 --> Ermittelte Stellzeit Auf--> Lunatix: upWegSpeed --> diagnose_configuration //
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "upWegSpeed", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Counterpart of dnWegSpeed, read and compared the same way.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("upWegSpeed"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("upWegSpeed", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Determined Positioning Time UP [sec]' in 'Diagnosis->Configuration'";
						StatusInfo[StatusInfoIndex].name = "upWegSpeed";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_UPWEGSPEED:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("upWegSpeed"));
				}
				//////////////////////////////////////////////////
				//	&SV = 86 --> Aufsummierter Stellweg-->Lunatix: Weg_Integral --> diagnose_configuration //
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Weg_Integral", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Integer comparison of the accumulated value. Any difference of at least one
					// unit after conversion is recorded.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Weg_Integral"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Weg_Integral", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Total Travel Counter' in 'Diagnosis->Configuration'";
						StatusInfo[StatusInfoIndex].name = "Weg_Integral";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_WEG_INTEGRAL:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Weg_Integral"));
				}
				//////////////////////////////////////////////////
				//	&SV = 87 --> Durchgänger-->Lunatix:Hub_Count_Limit --> diagnose_configuration //
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Hub_Count_Limit", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Second registration of Hub_Count_Limit, possible because the first block
					// unregistered it. If both reads still differ, the item is recorded twice, as
					// 'Movement Counter Limit' and as 'Movement Counter', taking two StatusInfo
					// slots.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Hub_Count_Limit"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Hub_Count_Limit", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Movement Counter' in 'Diagnosis->Configuration'";
						StatusInfo[StatusInfoIndex].name = "Hub_Count_Limit";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_HUB_COUNT_LIMIT:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Hub_Count_Limit"));
				}

// identification -> device
				//////////////////////////////////////////////////
				//	&SV = 0 Wirkt auf --> Lunatix: DEVICE_ID --> identify
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "DEVICE_ID", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Opens the seven items reported under Identify: DEVICE_ID, TRANS_SPEC_REV,
					// CMD_REV, Write_Prot_Code, IP_TYP, Optionen and ALARM_CODE.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("DEVICE_ID"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("DEVICE_ID", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Device serial no.' in 'Identify'";
						StatusInfo[StatusInfoIndex].name = "DEVICE_ID";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_DEVICE_ID:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("DEVICE_ID"));
				}
				//////////////////////////////////////////////////
				//	&SV = 1 Wirkt auf --> Lunatix: TRANS_SPEC_REV --> identify
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "TRANS_SPEC_REV", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Same integer pattern. The log line below carries the SVD_UPSPEEDCTRL label,
					// so it appears under that label in traces.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("TRANS_SPEC_REV"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("TRANS_SPEC_REV", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Device revision.' in 'Identify'";
						StatusInfo[StatusInfoIndex].name = "TRANS_SPEC_REV";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_UPSPEEDCTRL:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("TRANS_SPEC_REV"));
				}
				//////////////////////////////////////////////////
				//	&SV = 2 Wirkt auf --> Lunatix: CMD_REV --> identify
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "CMD_REV", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Compared as an integer like the other Identify items.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("CMD_REV"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("CMD_REV", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'HART revision.' in 'Identify'";
						StatusInfo[StatusInfoIndex].name = "CMD_REV";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_CMD_REV:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("CMD_REV"));
				}
				//////////////////////////////////////////////////
				//	&SV = 231 Wirkt auf --> Lunatix: Write_Prot_Code --> identify
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Write_Prot_Code", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Write protection state is compared as a plain integer code.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Write_Prot_Code"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Write_Prot_Code", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Write Protection.' in 'Identify'";
						StatusInfo[StatusInfoIndex].name = "Write_Prot_Code";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_WRITE_PROT_CODE:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Write_Prot_Code"));
				}
				//////////////////////////////////////////////////
				//	&SV = 9 Wirkt auf --> Lunatix: IP_TYP --> identify
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "IP_TYP", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Integer comparison of the pneumatic type code.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("IP_TYP"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("IP_TYP", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Pneumatic type.' in 'Identify'";
						StatusInfo[StatusInfoIndex].name = "IP_TYP";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_IP_TYP:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("IP_TYP"));
				}
				//////////////////////////////////////////////////
				//	&SV = 11 Wirkt auf --> Lunatix: Optionen --> identify
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "Optionen", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Options are compared as one integer, so any difference anywhere in the value
					// counts as a single mismatch.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Optionen"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("Optionen", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Device options.' in 'Identify'";
						StatusInfo[StatusInfoIndex].name = "Optionen";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_OPTIONEN:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("Optionen"));
				}
				//////////////////////////////////////////////////
				//	&SV = 12 Wirkt auf --> Lunatix: ALARM_CODE--> identify
				//////////////////////////////////////////////////
				if (dtgItems.Register(DataTypeId.DIAG_TYPE_INTEGER, "ALARM_CODE", false, DTGSVItemType.DTG_SV_ITEM_TYPE_ONLINE)!=null)
				{
					// Last check in the list. After it, StatusInfoIndex holds the total number of
					// entries written, from 0 to 37.
					value_comparison2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("ALARM_CODE"), objCurrentFrameCulture);
					value_device2 = System.Convert.ToInt32(dtgItems.GetItemCurrentValue("ALARM_CODE", true), objCurrentFrameCulture);
					if (value_device2!=value_comparison2)
					{
						position_compare_flag = false;
						StatusInfo[StatusInfoIndex].description = "values mismatch for 'Device status.' in 'Identify'";
						StatusInfo[StatusInfoIndex].name = "ALARM_CODE";
						StatusInfo[StatusInfoIndex].index = StatusInfoIndex;
						StatusInfoIndex++;
					}
					DebugTrace.LogError(
						"DRAVEVIO DTM TZIDC-HART StartAlways View",
						"DevTest Constants.SVD_ALARM_CODE:"+position_compare_flag);
					dtgItems.UnRegister(dtgItems.GetItemByName("ALARM_CODE"));
				}
			#endregion
				// Status is derived only from the running flag. Zero recorded mismatches gives
				// MATCH, and one or more gives MISMATCH.
				if (position_compare_flag)
				{
					Status = DatasetComparisonStatusFlag.DTM_AND_DEVICE_DATABASE_MATCH;
				}
				else
				{
					Status = DatasetComparisonStatusFlag.DTM_AND_DEVICE_DATABASE_MISMATCH;
				}
				DebugTrace.LogError(
					"DRAVEVIO DTM TZIDC-HART StartAlways View",
					"DevTest CompareOnlineDiagnosisDataset:"+Status);
				
				// Reaching here means every registered item was read and compared. True is
				// returned for both MATCH and MISMATCH.
				return true;
			}
			catch (System.NullReferenceException ex)
			{
				// Raised for example by a null returned from GetItemByName or a null dtgItems
				// during the list. Entries recorded before the exception stay in StatusInfo.
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Occured in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset :" + ex.Message);
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Stack Trace :" + ex.StackTrace);
				// Status reflects only the items compared before the exception. Items after it are
				// not checked, so a MATCH here means no earlier mismatch was seen.
				if (position_compare_flag)
				{
					Status = DatasetComparisonStatusFlag.DTM_AND_DEVICE_DATABASE_MATCH;
				}
				else
				{
					Status = DatasetComparisonStatusFlag.DTM_AND_DEVICE_DATABASE_MISMATCH;
				}
				// dtgItems is read again here. If it is null at this point the call still returns
				// true; otherwise the interrupted comparison returns false.
				if (dtgItems == null)
				{
					return true;
				}
				return false;
			}
			catch (System.IndexOutOfRangeException ie)
			{
				// Status is not assigned on this path, so it keeps whatever the caller passed in,
				// while StatusInfo keeps any entries already written. Exceptions of other types,
				// such as a FormatException or OverflowException from System.Convert, are not
				// caught here and propagate to the caller.
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Occured in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset :" + ie.Message);
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Stack Trace :" + ie.StackTrace);
				return false;
			}
		}

		#endregion
	}
}
