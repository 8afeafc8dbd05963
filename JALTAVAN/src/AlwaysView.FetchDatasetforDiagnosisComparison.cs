/*
 * Builds a fixed-order snapshot of 56 device parameters for diagnosis comparison, reading each one
 * through the shared dtgItems collection and handing the array back through the
 * IDTMStartAlwaysCallback interface. Each parameter is registered as a standard item of a given
 * data type, its current value is read and formatted with the frame culture, name and value go
 * into a fixed array slot, and the item is unregistered before the next one. A failed registration
 * only clears the overall status and leaves its slot at the default. A missing collection or a
 * null dereference is logged and ends the call early.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace JALTAVAN
{
	/// <summary>
	/// Interface IDTMStartAlwaysCallback
	/// Sets the dataset for FDC
	/// 
	/// </summary>
	public sealed partial class AlwaysView: IView,IDTMStartAlwaysCallback,IAlwaysView,IResource,IDisposable
	{
		
		
		#region IDTMStartAlwaysCallback Members
        //getting the Dataset for FDC
        
        bool IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison(ref DatasetItem[] Dataset)
        {
        	
        	// Guard taken before the array is allocated, so on this path the caller's Dataset
        	// reference is left exactly as it was passed in.
        	if(dtgItems == null)
        	{
        		// Only logged through DebugTrace; nothing is shown to the user, and the caller
        		// learns about the missing collection only from the return value below.
        		DebugTrace.LogError("Contoso DTM TZIDC-HART StartAlways View","dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison");
        		// Returning true here means a caller cannot tell from the result alone whether the
        		// snapshot succeeded or whether dtgItems was absent and no data was produced.
        		return true; //To stop the program from proceeding with null ptr.
        	}
        	// Only NullReferenceException is caught below; any other exception from Register,
        	// GetItemCurrentValue or Convert.ToString leaves this method unhandled and reaches the
        	// caller.
        	try
        	{
	        	// The array size must match the highest index written below plus one: slots 0 to
	        	// 55 are filled, so adding a parameter means growing this size and using the next
	        	// free index. Every slot starts at the default value of DatasetItem, and that
	        	// default stays in place for any parameter whose registration fails.
	        	Dataset = new DatasetItem[56];
	        	// Starts true and is only ever set to false, so the final result is true only if
	        	// all 56 registrations returned a non-null item; one failure anywhere turns the
	        	// whole result false.
	        	Boolean status = true;
	       		// Reused for every parameter; it is always assigned inside a successful branch
	       		// before use, so a stale value from an earlier parameter is never written into a
	       		// later slot.
	       		string tempVal;
	       		
	       		// Pattern used for every parameter: Register with the expected data type returns
	       		// null when the item cannot be registered, and only then is the value read. The
	       		// boolean argument and the item kind are the same for all entries, so only type
	       		// and name change from block to block.
	       		if(dtgItems.Register(DataTypeId.eFloat, "SV_Lower_Range", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
	       			// Formatting goes through objCurrentFrameCulture, so numbers come out in that
	       			// culture's style; a float 12.5 becomes "12,5" under a culture using a comma
	       			// separator and "12.5" under the invariant culture. Comparing values taken
	       			// under different cultures therefore compares different strings.
	       			// Convert.ToString on a null object yields an empty string rather than
	       			// throwing.
	       			tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("SV_Lower_Range"),objCurrentFrameCulture);
	       			// Parameter holds the same name string that was used to register and read the
	       			// item, so the comparison side can match entries by name as well as by slot.
	       			Dataset[0].Parameter = "SV_Lower_Range";
		       		Dataset[0].Value= tempVal;
		       		// The item is found again by name instead of reusing Register's return value;
		       		// unregistering right after the read keeps at most one of these items
		       		// registered at any time on the normal path. If the read above throws, this
		       		// call is not reached and the item stays registered.
		       		dtgItems.UnRegister(dtgItems.GetItemByName("SV_Lower_Range"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slot 1, read as a float like slot 0; the two range values sit next to each other
	       		// at the start of the array.
	       		if(dtgItems.Register(DataTypeId.eFloat, "SV_Upper_Range", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
	       			tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("SV_Upper_Range"),objCurrentFrameCulture);
		       		Dataset[1].Parameter = "SV_Upper_Range";
		       		Dataset[1].Value= tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("SV_Upper_Range"));
	       		}
	       		else
	       			status = false;
	       		
	       		// From here on most entries are registered as eBYTE; the data type passed to
	       		// Register has to match what the device item holds, so change it together with the
	       		// name if a parameter is replaced.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "dnSpeedCtrl", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("dnSpeedCtrl"),objCurrentFrameCulture);
		       		Dataset[2].Parameter = "dnSpeedCtrl";
		       		Dataset[2].Value= tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("dnSpeedCtrl"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slot 3; same register, read, store, unregister sequence as the previous slot,
	       		// only the name and index differ.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "upSpeedCtrl", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("upSpeedCtrl"),objCurrentFrameCulture);
		       		Dataset[3].Parameter = "upSpeedCtrl";
		       		Dataset[3].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("upSpeedCtrl"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slot 4. A failure here sets status to false but does not skip the remaining
	       		// parameters, so later slots are still filled.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Digital_Input_Function", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Digital_Input_Function"),objCurrentFrameCulture);
		       		Dataset[4].Parameter = "Digital_Input_Function";
		       		Dataset[4].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Digital_Input_Function"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slots 5 and 6 hold the minimum and maximum read-back values as a pair.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "readBack_min", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("readBack_min"),objCurrentFrameCulture);
		       		Dataset[5].Parameter = "readBack_min";
		       		Dataset[5].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("readBack_min"));
	       		}
	       		else
	       			status = false;
	       		
	       		if(dtgItems.Register(DataTypeId.eBYTE, "readBack_max", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("readBack_max"),objCurrentFrameCulture);
		       		Dataset[6].Parameter = "readBack_max";
		       		Dataset[6].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("readBack_max"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slots 7 and 8 are plain byte values; their meaning is not interpreted here, only
	       		// passed on as text.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "RB_KL_VERLAUF", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("RB_KL_VERLAUF"),objCurrentFrameCulture);
		       		Dataset[7].Parameter = "RB_KL_VERLAUF";
		       		Dataset[7].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("RB_KL_VERLAUF"));
	       		}
	       		else
	       			status = false;
	       		
	       		if(dtgItems.Register(DataTypeId.eBYTE, "RB_ALARM_SELECT_CODE", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("RB_ALARM_SELECT_CODE"),objCurrentFrameCulture);
		       		Dataset[8].Parameter = "RB_ALARM_SELECT_CODE";
		       		Dataset[8].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("RB_ALARM_SELECT_CODE"));
	       		}
	       		else
	       			status = false;

	       		// Slots 9 and 10 switch back to eFloat, so their strings carry the culture's
	       		// decimal separator.
	       		if(dtgItems.Register(DataTypeId.eFloat, "Alarm_Min", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Alarm_Min"),objCurrentFrameCulture);
		       		Dataset[9].Parameter = "Alarm_Min";
		       		Dataset[9].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Alarm_Min"));
	       		}
	       		else
	       			status = false;

	       		if(dtgItems.Register(DataTypeId.eFloat, "Alarm_Max", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Alarm_Max"),objCurrentFrameCulture);
		       		Dataset[10].Parameter = "Alarm_Max";
		       		Dataset[10].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Alarm_Max"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slots 11 to 14 are four byte-valued switch codes, each read independently.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Switch_Code_SW1_over", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Switch_Code_SW1_over"),objCurrentFrameCulture);
		       		Dataset[11].Parameter = "Switch_Code_SW1_over";
		       		Dataset[11].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Switch_Code_SW1_over"));
	       		}
	       		else
	       			status = false;
	       		
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Switch_Code_SW2_over", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Switch_Code_SW2_over"),objCurrentFrameCulture);
		       		Dataset[12].Parameter = "Switch_Code_SW2_over";
		       		Dataset[12].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Switch_Code_SW2_over"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Same pattern as slots 11 and 12, without the suffix on the name.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Switch_Code_SW1", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Switch_Code_SW1"),objCurrentFrameCulture);
		       		Dataset[13].Parameter = "Switch_Code_SW1";
		       		Dataset[13].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Switch_Code_SW1"));
	       		}
	       		else
	       			status = false;
	       		
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Switch_Code_SW2", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Switch_Code_SW2"),objCurrentFrameCulture);
		       		Dataset[14].Parameter = "Switch_Code_SW2";
		       		Dataset[14].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Switch_Code_SW2"));
	       		}
	       		else
	       			status = false;
	       	//Setting Dataset values for KP_UP and KP_DN
	       		if(dtgItems.Register(DataTypeId.eBYTE, "KP_UP", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		// Slots 15 to 22 form up and down pairs, each registered and read as a byte.
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("KP_UP"),objCurrentFrameCulture);
		       		Dataset[15].Parameter = "KP_UP";
		       		Dataset[15].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("KP_UP"));
	       		}
	       		else
	       			status = false;

	       		// Down counterpart of slot 15.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "KP_DN", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("KP_DN"),objCurrentFrameCulture);
		       		Dataset[16].Parameter = "KP_DN";
		       		Dataset[16].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("KP_DN"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slots 17 and 18 are another up/down pair, read the same way.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "TV_UP", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("TV_UP"),objCurrentFrameCulture);
		       		Dataset[17].Parameter = "TV_UP";
		       		Dataset[17].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("TV_UP"));
	       		}
	       		else
	       			status = false;
	       		
	       		if(dtgItems.Register(DataTypeId.eBYTE, "TV_DN", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("TV_DN"),objCurrentFrameCulture);
		       		Dataset[18].Parameter = "TV_DN";
		       		Dataset[18].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("TV_DN"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slots 19 and 20 are the next up/down pair.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "GO_PULS_UP", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
				tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("GO_PULS_UP"),objCurrentFrameCulture);
				Dataset[19].Parameter = "GO_PULS_UP";
				Dataset[19].Value  = tempVal;
				dtgItems.UnRegister(dtgItems.GetItemByName("GO_PULS_UP"));
	       		}
	       		else
	       			status = false;
	       		
	       		if(dtgItems.Register(DataTypeId.eBYTE, "GO_PULS_DN", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("GO_PULS_DN"),objCurrentFrameCulture);
		       		Dataset[20].Parameter = "GO_PULS_DN";
		       		Dataset[20].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("GO_PULS_DN"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slots 21 and 22 close the up/down pairs with the two offset values.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "UP_OFFSET", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("UP_OFFSET"),objCurrentFrameCulture);
		       		Dataset[21].Parameter = "UP_OFFSET";
		       		Dataset[21].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("UP_OFFSET"));
	       		}
	       		else
	       			status = false;
	       		
	       		if(dtgItems.Register(DataTypeId.eBYTE, "DN_OFFSET", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
				tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("DN_OFFSET"),objCurrentFrameCulture);
		       		Dataset[22].Parameter = "DN_OFFSET";
		       		Dataset[22].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("DN_OFFSET"));
	       		}
	       		else
	       			status = false;

	       		// Registered as eWORD rather than eBYTE; the string still comes from
	       		// Convert.ToString, so the wider range only shows in the text length.
	       		if(dtgItems.Register(DataTypeId.eWORD, "deadband", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("deadband"),objCurrentFrameCulture);
		       		Dataset[23].Parameter = "deadband";
		       		Dataset[23].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("deadband"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slot 24, a single byte value between the two eWORD entries.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "ADC_NOISE", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("ADC_NOISE"),objCurrentFrameCulture);
		       		Dataset[24].Parameter = "ADC_NOISE";
		       		Dataset[24].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("ADC_NOISE"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slot 25, another eWORD entry.
	       		if(dtgItems.Register(DataTypeId.eWORD, "Tolerance", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Tolerance"),objCurrentFrameCulture);
		       		Dataset[25].Parameter = "Tolerance";
		       		Dataset[25].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Tolerance"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slots 26 to 28 are byte-valued limits and hysteresis; slot 27's name is
	       		// registered a second time at slot 45.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Weg_Integral_Limit", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Weg_Integral_Limit"),objCurrentFrameCulture);
		       		Dataset[26].Parameter = "Weg_Integral_Limit";
		       		Dataset[26].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Weg_Integral_Limit"));
	       		}
	       		else
	       			status = false;
	       		
	       		// First of two reads of this name; the second is at slot 45.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Hub_Count_Limit", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Hub_Count_Limit"),objCurrentFrameCulture);
		       		Dataset[27].Parameter = "Hub_Count_Limit";
		       		Dataset[27].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Hub_Count_Limit"));
	       		}
	       		else
	       			status = false;
	       		
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Hub_Hysterese", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Hub_Hysterese"),objCurrentFrameCulture);
		       		Dataset[28].Parameter = "Hub_Hysterese";
		       		Dataset[28].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Hub_Hysterese"));
	       		}
	       		else
	       			status = false;

	       		// Slots 29 and 30 are eWORD values read one after the other.
	       		if(dtgItems.Register(DataTypeId.eWORD, "shutclose", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("shutclose"),objCurrentFrameCulture);
		       		Dataset[29].Parameter = "shutclose";
		       		Dataset[29].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("shutclose"));
	       		}
	       		else
	       			status = false;

	       		if(dtgItems.Register(DataTypeId.eWORD, "shutopen", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("shutopen"),objCurrentFrameCulture);
		       		Dataset[30].Parameter = "shutopen";
		       		Dataset[30].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("shutopen"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slots 31 to 35 are byte values, each stored as its formatted number without any
	       		// mapping to text.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "hebelNullPkt", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("hebelNullPkt"),objCurrentFrameCulture);
		       		Dataset[31].Parameter = "hebelNullPkt";
		       		Dataset[31].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("hebelNullPkt"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slot 32; same read sequence as the other byte entries.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Federwirkung_Antrieb", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Federwirkung_Antrieb"),objCurrentFrameCulture);
		       		Dataset[32].Parameter = "Federwirkung_Antrieb";
		       		Dataset[32].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Federwirkung_Antrieb"));
	       		}
	       		else
	       			status = false;

	       		// Slot 33; only the raw byte is stored, no lookup of a display name happens here.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Actuator_Type", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Actuator_Type"),objCurrentFrameCulture);
		       		Dataset[33].Parameter = "Actuator_Type";
		       		Dataset[33].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Actuator_Type"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slots 34 and 35 are consecutive byte values read in the same way.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Kennlinie", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Kennlinie"),objCurrentFrameCulture);
		       		Dataset[34].Parameter = "Kennlinie";
		       		Dataset[34].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Kennlinie"));
	       		}
	       		else
	       			status = false;
	       		
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Kennlinienverlauf", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Kennlinienverlauf"),objCurrentFrameCulture);
		       		Dataset[35].Parameter = "Kennlinienverlauf";
		       		Dataset[35].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Kennlinienverlauf"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slots 36 and 37 are a minimum/maximum pair, and slots 38 and 39 below are a
	       		// second one.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Ventilbereich_min", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
				tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Ventilbereich_min"),objCurrentFrameCulture);
		       		Dataset[36].Parameter = "Ventilbereich_min";
		       		Dataset[36].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Ventilbereich_min"));
	       		}
	       		else
	       			status = false;
	       		
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Ventilbereich_max", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Ventilbereich_max"),objCurrentFrameCulture);
		       		Dataset[37].Parameter = "Ventilbereich_max";
		       		Dataset[37].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Ventilbereich_max"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slots 38 and 39, the second min/max pair, also read as bytes.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Travelrange_min", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Travelrange_min"),objCurrentFrameCulture);
		       		Dataset[38].Parameter = "Travelrange_min";
		       		Dataset[38].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Travelrange_min"));
	       		}
	       		else
	       			status = false;
	       		
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Travelrange_max", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Travelrange_max"),objCurrentFrameCulture);
		       		Dataset[39].Parameter = "Travelrange_max";
		       		Dataset[39].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Travelrange_max"));
	       		}
	       		else
	       			status = false;

	       		// Slots 40 and 41 are read as floats, so like slots 0, 1, 9 and 10 they depend on
	       		// the culture's decimal separator.
	       		if(dtgItems.Register(DataTypeId.eFloat, "VV", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
				tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("VV"),objCurrentFrameCulture);
		       		Dataset[40].Parameter = "VV";
		       		Dataset[40].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("VV"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slot 41, second float entry in this group.
	       		if(dtgItems.Register(DataTypeId.eFloat, "positionCtrl", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
				tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("positionCtrl"),objCurrentFrameCulture);
		       		Dataset[41].Parameter = "positionCtrl";
		       		Dataset[41].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("positionCtrl"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slots 42 to 44 are byte values read in sequence.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "dnWegSpeed", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("dnWegSpeed"),objCurrentFrameCulture);
		       		Dataset[42].Parameter = "dnWegSpeed";
		       		Dataset[42].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("dnWegSpeed"));
	       		}
	       		else
	       			status = false;
	       		
	       		if(dtgItems.Register(DataTypeId.eBYTE, "upWegSpeed", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("upWegSpeed"),objCurrentFrameCulture);
		       		Dataset[43].Parameter = "upWegSpeed";
		       		Dataset[43].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("upWegSpeed"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slot 44; same handling as the neighbouring byte entries.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Weg_Integral", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Weg_Integral"),objCurrentFrameCulture);
		       		Dataset[44].Parameter = "Weg_Integral";
		       		Dataset[44].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Weg_Integral"));
	       		}
	       		else
	       			status = false;
	       		
	       		// The same name as slot 27 is registered and read again, so slots 27 and 45 both
	       		// carry this parameter; a comparison keyed by name sees it twice, one keyed by
	       		// index sees two separate entries.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Hub_Count_Limit", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Hub_Count_Limit"),objCurrentFrameCulture);
		       		Dataset[45].Parameter = "Hub_Count_Limit";
		       		Dataset[45].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Hub_Count_Limit"));
	       		}
	       		else
	       			status = false;

	       		// Slots 46 to 54 are byte-valued identification and status values read in the same
	       		// pattern.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "DEVICE_ID", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("DEVICE_ID"),objCurrentFrameCulture);
		       		Dataset[46].Parameter = "DEVICE_ID";
		       		Dataset[46].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("DEVICE_ID"));
	       		}
	       		else
	       			status = false;

	       		// Slot 47; each identification value is read on its own and may fail independently
	       		// of its neighbours.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "MFR_ID", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
				tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("MFR_ID"),objCurrentFrameCulture);
		       		Dataset[47].Parameter = "MFR_ID";
		       		Dataset[47].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("MFR_ID"));
	       		}
	       		else
	       			status = false;
	       		
	       		if(dtgItems.Register(DataTypeId.eBYTE, "MFR_DEVICE_TYPE", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
				tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"),objCurrentFrameCulture);
		       		Dataset[48].Parameter = "MFR_DEVICE_TYPE";
		       		Dataset[48].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("MFR_DEVICE_TYPE"));
	       		}
	       		else
	       			status = false;

	       		// Slots 49 and 50 are revision values, stored as their numeric text.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "TRANS_SPEC_REV", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
				tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("TRANS_SPEC_REV"),objCurrentFrameCulture);
		       		Dataset[49].Parameter = "TRANS_SPEC_REV";
		       		Dataset[49].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("TRANS_SPEC_REV"));
	       		}
	       		else
	       			status = false;

	       		if(dtgItems.Register(DataTypeId.eBYTE, "CMD_REV", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
				tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("CMD_REV"),objCurrentFrameCulture);
		       		Dataset[50].Parameter = "CMD_REV";
		       		Dataset[50].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("CMD_REV"));
	       		}
	       		else
	       			status = false;

	       		// Slot 51, a byte code stored as its number.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Write_Prot_Code", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Write_Prot_Code"),objCurrentFrameCulture);
		       		Dataset[51].Parameter = "Write_Prot_Code";
		       		Dataset[51].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Write_Prot_Code"));
	       		}
	       		else
	       			status = false;

	       		// Slots 52 and 53, two more byte values read in the same way.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "IP_TYP", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
				tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("IP_TYP"),objCurrentFrameCulture);
		       		Dataset[52].Parameter = "IP_TYP";
		       		Dataset[52].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("IP_TYP"));
	       		}
	       		else
	       			status = false;
	       		
	       		// Slot 53; value is passed on without decoding any bits it may hold.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "Optionen", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
				tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("Optionen"),objCurrentFrameCulture);
		       		Dataset[53].Parameter = "Optionen";
		       		Dataset[53].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("Optionen"));
	       		}
	       		else
	       			status = false;

	       		// Slot 54, the last byte-valued entry before the string parameter in slot 55.
	       		if(dtgItems.Register(DataTypeId.eBYTE, "ALARM_CODE", false, DTGSVItemType.eStandardSVItem)!= null)
	       		{
		       		tempVal = Convert.ToString(dtgItems.GetItemCurrentValue("ALARM_CODE"),objCurrentFrameCulture);
		       		Dataset[54].Parameter = "ALARM_CODE";
		       		Dataset[54].Value  = tempVal;
		       		dtgItems.UnRegister(dtgItems.GetItemByName("ALARM_CODE"));
	       		}
	       		else
	       			status = false;

                        //To remove trailing null characters from Tag
			if (dtgItems.Register(DataTypeId.eString, "&&private_PM&&TagName", false, 23, DTGSVItemType.eStandardSVItem) != null)
			{
				// Unlike the other entries, this one is registered as eString with an extra
				// numeric argument, and it is formatted with objCurrentFrameCulture.NumberFormat
				// instead of the culture itself; for a string value the provider does not change
				// the text.
				string tempTagVal = Convert.ToString(dtgItems.GetItemCurrentValue("&&private_PM&&TagName"), 
																	objCurrentFrameCulture.NumberFormat);
				// A fixed-size string can come back padded with '\0'; TrimEnd strips only trailing
				// ones, so "VALVE01\0\0\0" becomes "VALVE01", while a null in the middle is kept.
				// An empty result stays empty.
				tempVal = tempTagVal.TrimEnd(new char[] { '\0' });
				// Slot 55 is the final entry and uses the full registered name, prefix included,
				// as the parameter name.
				Dataset[55].Parameter = "&&private_PM&&TagName";
				Dataset[55].Value = tempVal;
				// Unregistered by name like the other items, which leaves no item from this method
				// registered once a normal run reaches the end.
				dtgItems.UnRegister(dtgItems.GetItemByName("&&private_PM&&TagName"));
			}
			else
				status = false;
                		
	       		// Logged on every normal completion, success or not, through the error log with
	       		// the boolean appended, e.g. "...FetchDatasetforDiagnosisComparison:False" when
	       		// any registration failed.
	       		DebugTrace.LogError("Contoso DTM TZIDC-HART StartAlways View", "DevTest FetchDatasetforDiagnosisComparison:" + status);

	       		// true only if all 56 registrations succeeded; on false the array is still
	       		// returned, with default entries in the failed slots and real values everywhere
	       		// else.
	       		return status;
        	}
        	catch(NullReferenceException e)
        	{
				// Both the message and the stack trace are logged before the result is decided, so
				// the source of the null can be traced from the log.
				DebugTrace.LogError("Contoso DTM TZIDC-HART StartAlways View","Exception Occured in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset :"+e.Message);
				DebugTrace.LogError("Contoso DTM TZIDC-HART StartAlways View","Stack Trace :"+e.StackTrace);
				
				// Checked again because dtgItems is a shared member; if it became null during the
				// reads, this returns true as the guard at the top does.
				if(dtgItems == null)
				return true;//To stop the program from proceeding with null ptr.
				
				// Any other null dereference during the reads yields false; Dataset may already
				// point to the new, partly filled array at this point.
				return false;
			}
        }

		#endregion
	}
}
