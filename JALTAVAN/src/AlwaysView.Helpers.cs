/*
 * Helper routines for the always-running device view, which keep its menus, recorded actions and
 * device sequences in step with the connection state held in the item store dtgItems.
 * SetConnectionStateMenus reads the connect item through SetConnectState, which also updates the
 * shared isConnected flag, then adjusts menus and may start the software-version sequence.
 * CanConnectSequenceRun consults and clears an upload/download flag before that start.
 * RegisterMenus and RegisterSequences set up the menus and sequence handlers. DisposeObjects
 * unregisters the view and releases the managers once. The remaining methods act on currentRecord
 * and currentSequence, or turn raw device values into display strings.
 */
using System;
using System.Text;
using System.Windows.Forms;

using DRAVEVIO.DTM500.Library;

namespace JALTAVAN
{
	public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
	{
		/*************************************************************
		  Function name: StripASCIIZeros
		  Description: Function to strip zero values within the 
					   defined string data
		  Parameters: 
			  In: strData (String containing the data which has to 
					     be stripped off zero values)
			  Out: string which is stripped off all ZEROS
		  *************************************************************/
		private static string StripASCIIZeros(string strData)
		{
			try
			{
				// Null or empty input skips the loop and returns this empty string, so the caller
				// never gets null back.
				string strResult = string.Empty; // Resultant string
				StringBuilder objResult = new StringBuilder(strResult);
				if (!string.IsNullOrEmpty(strData))
				{
					char[] charArray = strData.ToCharArray();
					// Encoding.ASCII writes one byte per char, replacing non-ASCII chars with '?',
					// so byteArray[i] lines up with charArray[i] and is zero only where the char
					// itself is '\0'.
					byte[] byteArray = Encoding.ASCII.GetBytes(strData);
                    for (int intCount = 0; intCount < charArray.Length; intCount++)
					{
						if (byteArray[intCount] != 0)
						{
							objResult.Append(charArray[intCount]);
						}
					}
					strResult = objResult.ToString();
					// Zeros are removed anywhere in the text, then surrounding whitespace is
					// trimmed; for example "\0AB\0 " becomes "AB " and then "AB".
					strResult = strResult.TrimStart().TrimEnd();
				}
				return strResult;
			}
			catch (NullReferenceException ex)
			{
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception in StripZeros: " + ex.Message);
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Trace: " + ex.StackTrace);
				
				return string.Empty;
			}
			catch (IndexOutOfRangeException ex)
			{
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception in StripZeros: " + ex.Message);
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Trace: " + ex.StackTrace);
				
				return string.Empty;
			}
		}


		/*************************************************************
		Function name: IgnoreRecord
		Description: This method will demand for ignoring the error message that has been displayed
		Parameters: -
		*************************************************************/
		private void IgnoreRecord()
		{
			// With no record on display there is nothing to ignore, so the method returns without
			// logging.
			if (currentRecord == null)
			{
				return;
			}
			// Ignoring is carried out by sending the Abort state to the record; the result code
			// decides which message is written.
			GeneralCodes gcRetry = currentRecord.DoAction(RecordState.Abort);

			// Check whether Ignore is done successfully  on record
			if (gcRetry == GeneralCodes.OK)
			{
				// Both outcomes go through LogError, so a success also appears in the error trace.
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Success ignoring the Record " + currentRecord.Identifier);
			}
			else
			{
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to ignoring the Record " + currentRecord.Identifier + ". Reason: " + gcRetry);
			}
		}


		/*************************************************************
		Function name: RepeatRecord
		Description: This method will demand for repeatinging the error message that has been displayed
		Parameters: -
		*************************************************************/
		private void RepeatRecord()
		{
			if (currentRecord == null)
			{
				return;
			}
			// The record is asked to run again via the Repeat state; the outcome is only logged,
			// not returned to the caller.
			GeneralCodes gcRetry = currentRecord.DoAction(RecordState.Repeat);

			// Check whether repeat is done successfully  on record
			if (gcRetry == GeneralCodes.OK)
			{
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Success repeating the Record " + currentRecord.Identifier);
			}
			else
			{
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to repeat the Record " + currentRecord.Identifier + ". Reason: " + gcRetry);
			}
		}


		/*************************************************************
		Function name: AbortSequence
		Description: This method will demand for Aborting the Sequence
		Parameters: -
		*************************************************************/
		private void AbortSequence()
		{
			DebugTrace.LogError("RecordManager ::AbortSanna", "Inside Abort");
			// Without a current record the method returns early, so a running sequence is not
			// aborted either.
			if (currentRecord == null)
			{
				DebugTrace.LogError("RecordManager ", "Current Record is null");
				return;
			}

			if (currentSequence != null)
			{
				// Retrieve the sequence using the Identifier
				if (!string.IsNullOrEmpty(currentSequence.Identifier))
				{

					// The sequence object is fetched again from the sequence manager by its
					// identifier, and DOAction is called on that returned object rather than on
					// currentSequence.
					DTGSequence seq = objSequenceManager.GetSequenceByIdentifier(currentSequence.Identifier);

					// Check whether the sequence is retrieved successfully

					if (seq != null)
					{
						// Abort the sequence
						seq.DOAction(Sequence.SEQUENCE_ACTION_ABORT);
						DebugTrace.LogError("RecordManager ::AbortSanna", "seq.DOAction(Sequence.SEQUENCE_ACTION_ABORT)");
					}
				}
			}

			// Abort the record
			if (!string.IsNullOrEmpty(currentRecord.Identifier))
			{
				// The record is aborted after its sequence, and only when it carries a non-empty
				// identifier.
				currentRecord.DoAction(RecordState.Abort);
			}
		}


		/*************************************************************
		Function name: BuildOptionsString
		Description: This method extracts the selected bits from 
					 enmOption enumeration and build resultant 
					 options string
		Parameters: 
					 In: bytOptions (0 -255 integer value, which is 
					     represented in manchester data form)
					 Out: Resultant human comprehensive options string
		*************************************************************/
		private string BuildOptionsString(byte bytOptions)
		{
			try
			{
				// Returns the empty string when no entry matches, and also when any exception is
				// caught below.
				string strResult = string.Empty;
				string strEnumeration = "enmOptions";
				StringBuilder objResult = new StringBuilder(strResult);
				Enum_struct[] enumeration = dtgItems.GetEnumerationData(strEnumeration);

				// A non-zero byte is treated as a bit mask; for example with entries of values 1,
				// 2 and 4 and bytOptions 5, the entries for 1 and 4 match and their resource texts
				// are joined as "A, C".
				if (bytOptions != 0)
				{
					for (int intCount = 0; intCount < enumeration.Length; intCount++)
					{
						// An entry whose Value is 0 can never pass this test, so the "no options"
						// text only appears through the branch below.
						if ((enumeration[intCount].Value & bytOptions) > 0)
						{
							if (objResult.Length > 0)
							{
								// Add separator (,) before adding new option item
								objResult.Append(", " + LoadResString(enumeration[intCount].sString));
							}
							else
							{
								objResult.Append(LoadResString(enumeration[intCount].sString) ?? "");
							}
						}
					}
					strResult = objResult.ToString();
				}
				else
				{
					for (int intCount = 0; intCount < enumeration.Length; intCount++)
					{
						// With bytOptions 0 the text of the entry valued 0 is used; if several
						// entries have value 0 the last one wins, and if none does the result
						// stays empty.
						if (enumeration[intCount].Value == 0)
						{
							strResult = LoadResString(enumeration[intCount].sString);
						}
					}
				}
				return strResult;
			}
			catch (NullReferenceException ex)
			{
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception: " + ex.Message);
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Trace: " + ex.StackTrace);
				
				return string.Empty;
			}
			catch (IndexOutOfRangeException ex)
			{
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception: " + ex.Message);
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Trace: " + ex.StackTrace);
				
				return string.Empty;
			}
			catch (Exception ex)
			{
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception: " + ex.Message);
				DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Trace: " + ex.StackTrace);
				
				return string.Empty;
			}
		}
		/// <summary>
		/// Sets up the menus in their starting states, mostly the disconnected layout, before the
		/// connection state is known.
		/// </summary>
		private void RegisterMenus()
		{
			// Register all the menus required by Applet

			// Parameters: Name of the menus, Menu Action Type
			menuManager.AddMenu("Connect", MenuType.MenuTypeAvailable);
			menuManager.AddMenu("Disconnect", MenuType.MenuTypeNotAvailable);
			menuManager.AddMenu("Identification", MenuType.MenuTypeEnabled);
			menuManager.AddMenu("MainOperation", MenuType.MenuTypeEnabled);
			menuManager.AddMenu("About", MenuType.MenuTypeEnabled);
			menuManager.AddMenu("LoadFromDataBase", MenuType.MenuTypeEnabled);
			menuManager.AddMenu("SaveToDataBase", MenuType.MenuTypeEnabled);
			menuManager.AddMenu("Print", MenuType.MenuTypeEnabled);
			menuManager.AddMenu("Parameterize", MenuType.MenuTypeEnabled);
			menuManager.AddMenu("MenuSetSlaveAddr", MenuType.MenuTypeNotAvailable);
			menuManager.AddMenu("LoadFromDevice", MenuType.MenuTypeNotAvailable);
			menuManager.AddMenu("SaveToDevice", MenuType.MenuTypeNotAvailable);
			menuManager.AddMenu("EasySetUp", MenuType.MenuTypeNotAvailable);
			menuManager.AddMenu("Diagnosis", MenuType.MenuTypeNotAvailable);
			menuManager.AddMenu("Simulation", MenuType.MenuTypeNotAvailable);
            menuManager.AddMenu("Operate", MenuType.MenuTypeNotAvailable);
			menuManager.AddMenu("Resets", MenuType.MenuTypeNotAvailable);
            int easySetHandle = 0;

            // Registers this view at the EasySetUp menu-state item and receives its handle in
            // easySetHandle; the value 2 is written to that handle only if registration succeeded.
            GeneralCodes gc = DTGItems.AppletItemManager.fncRegisterViewAtAppletItem("&&Menu_State&&TZIDC_EasySetUp", false, DTGItems.ViewHandle, ref easySetHandle, 0, 0);

            if (gc == GeneralCodes.OK)
            {
                // Update Menu state as Enabled One, this should be done whenever the applet registers itself.
                gc = DTGItems.AppletItemManager.fncPutUIntValue(easySetHandle, 2d);
            }
		}



		/****************************************************
		 * This method handles all the menu's enabling and 
		 * disabling based on the connection state.
		  *************************************************************/
		private void SetConnectionStateMenus()
		{
			// Set the Connect Menu state based on the connection status
			ConnectState connect = SetConnectState();


			//Disable or Enable menu's based on connect status
			menuManager.EnableDisableMenus(connect);

			// isConnected was just refreshed by SetConnectState, so SetConnectState must run
			// before this test.
			if (isConnected)
			{
				// Only for the engineer and operator user levels is the firmware-update menu state
				// changed.
				if (objUserLevel == SV4USER.USER_LEVEL_ENGINEER || objUserLevel == SV4USER.USER_LEVEL_OPERATOR)
				{
					// Disable Firmware update option
					double itemValue = (double)dtgItems.GetItemCurrentValue("&&Menu_State&&FirmwareUpdate");
					// The menu state is stored as a double and handled as an integer bit field;
					// for example 3 has bit 2 set and becomes 3 & ~2 = 1.
					if ((((int)(itemValue)) & 2) != 0)
					{
						// Disable firmware update if it is enabled
						itemValue = ((int)(itemValue)) & (~2);
						dtgItems.PutItemValue("&&Menu_State&&FirmwareUpdate", itemValue);
					}
				}
				isConnected = true;

                // The version sequence starts only when no upload/download was flagged and
                // blnStartConnectSeq allows it; CanConnectSequenceRun runs first and may clear the
                // flag.
                if (CanConnectSequenceRun() && blnStartConnectSeq)
                    OnConnetSequenceVersionHandling();
    
				blnFirstRead = true;
			}
			else
			{
				// Not connected
				isConnected = false;
				// On disconnect the first-read and data-changed flags are reset so a later
				// connection starts fresh.
				blnFirstRead = false;
				blnDataSetChanged = false;
			}
		}

        private void OnConnetSequenceVersionHandling()
        {
            // Each call registers the sequence and subscribes the handler, then starts it; a
            // failed start is only logged, and the handler reports the result.
            DTGSequence seqSoftwareVersionUpload = objSequenceManager.RegisterSequence("UploadSoftwareVersion", 0);
            seqSoftwareVersionUpload.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqSoftwareVersionUpload_SequenceStateChanged);
            GeneralCodes gc = seqSoftwareVersionUpload.Start();
            if (gc != GeneralCodes.OK)
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", " Error starting Sequence UploadSoftwareVersion");
            else
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Started Sequence  UploadSoftwareVersion succesfully");
            }
        }
		

		private ConnectState SetConnectState()
		{
			// The starting value is always replaced by the value read from the connect item.
			ConnectState Connect = ConnectState.Available;

			// Get the Connected Status
			Connect = (ConnectState)Convert.ToInt16(dtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentFrameCulture);

			//Check if FD is connected, if so need to disable some Menu states
			if (Connect == ConnectState.Connected)
				isConnected = true;
			else
				isConnected = false;

			return Connect;
		}

        private bool CanConnectSequenceRun()
        {
            int uploadDownloadStatedHandle = -1;
            bool isUploadDownloadSeqRunning = false;
            // If the handle or the flag cannot be read, the method falls through and returns true,
            // so the connect sequence is allowed.
            if (appletItemManag.GetItemHandle("&&private&&UploadDownloadStarted", out uploadDownloadStatedHandle) == GeneralCodes.OK)
                if (appletItemManag.fncGetBooleanValue(uploadDownloadStatedHandle, ref isUploadDownloadSeqRunning) == GeneralCodes.OK)
                {
                    if (isUploadDownloadSeqRunning)
                    {
                        // A set flag is cleared as soon as it is seen, so it blocks the connect
                        // sequence once and a later check returns true.
                        appletItemManag.fncPutBooleanValue(uploadDownloadStatedHandle, false);
                    }
                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "ConnectSequenceCannotRun-" + isUploadDownloadSeqRunning.ToString());
                    return !isUploadDownloadSeqRunning;
                }
                   
            return true;

        }



		/// <summary>
		/// Checks one item by writing its current value back to itself, leaving the store's
		/// PutItemValue to judge whether that value is valid.
		/// </summary>
		private bool SingleDataAccessCheckValidity(string strSVDObjectName, int intCount, ref StatusInformation[] StatusInfo)
		{
			GeneralCodes gc;
			bool blnAllValuesValidated = true;

			if (dtgItems == null)
			{
				return false;
			}
			
			object currValue = dtgItems.GetItemCurrentValue(strSVDObjectName);

			// A null current value is not written and counts as valid; only a failed write marks
			// the item invalid.
			if (currValue != null)
			{
				gc = dtgItems.PutItemValue(strSVDObjectName, currValue);
				if (gc != GeneralCodes.OK)
				{
					blnAllValuesValidated = false;
					// The caller must supply StatusInfo with at least intCount + 1 entries, since
					// the failure details are written at that index.
					StatusInfo[intCount].description = "Value not valid for '" + strSVDObjectName + "'";
					StatusInfo[intCount].name = strSVDObjectName;
					StatusInfo[intCount].index = intCount;
				}
			}
			return blnAllValuesValidated;
		}




		/// <summary>
		/// Runs its cleanup only on the first call; blnDisposed is set even when dispose is false,
		/// so a later call with true releases nothing.
		/// </summary>
		private void DisposeObjects(bool dispose)
		{
			if (!blnDisposed)
			{
				if (dispose)
				{
                    // The view is unregistered before appletItemManag is set to null, since the
                    // call goes through that manager.
                    appletItemManag.fncUnRegisterView(this);
					appletItemManag = null;
					if (objFDTManagerCallback != null)
					{
						// The callback owner is told to drop its reference to this view before the
						// local reference is cleared.
						objFDTManagerCallback.ReleaseStartAlwaysViewRef();
					}
					objFDTManagerCallback = null;
					dtgItems.Dispose();
					objRecordManager = null;
					objResourseServer = null;
					menuManager = null;
					objSequenceManager = null;
					appletItemManag = null;
				}
			}
			blnDisposed = true;
		}


		/// <summary>
		/// Registers nine device sequences and attaches a state-change handler to each; the two
		/// parametrize uploads (V2 and V3) share one handler.
		/// </summary>
		private void RegisterSequences()
		{
			DTGSequence seqMainUpload = objSequenceManager.RegisterSequence("Upload", 0);
			seqMainUpload.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqMainUpload_SequenceStateChanged);

			DTGSequence seqParametrizeUpload = objSequenceManager.RegisterSequence("Parametrize_Upload_V2", 0);
			seqParametrizeUpload.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqParametrizeUpload_SequenceStateChanged);

            DTGSequence seqParametrizeUploadV3 = objSequenceManager.RegisterSequence("Parametrize_Upload_V3", 0);
            seqParametrizeUploadV3.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqParametrizeUpload_SequenceStateChanged);


            DTGSequence seqEasySetupUpload = objSequenceManager.RegisterSequence("EasySetup_Upload", 0);
            seqEasySetupUpload.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqEasySetupUpload_SequenceStateChanged);

            DTGSequence seqIdentifyUpload = objSequenceManager.RegisterSequence("Identify_Upload", 0);
            seqIdentifyUpload.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqIdentifyUpload_SequenceStateChanged);

            DTGSequence seqUploadUserCurve = objSequenceManager.RegisterSequence("UploadUserCurve", 0);
            seqUploadUserCurve.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqUploadUserCurve_SequenceStateChanged);

            // Parametrize download, full download and simulation sequences are kept in fields for
            // later use; the others are reached only through their handlers.
            seqParametrizeDownloadv3 = objSequenceManager.RegisterSequence("Parametrize_Download_V3", 0);
            seqParametrizeDownloadv3.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqParametrizeDownloadV3_SequenceStateChanged);

            seqFullDownloadv3 = objSequenceManager.RegisterSequence("Download", 0);
            seqFullDownloadv3.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqFullDownloadV3_SequenceStateChanged);

            seqSimulation = objSequenceManager.RegisterSequence("WriteSimulationSwitch_W", 0);
            seqSimulation.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seqSimulation_SequenceStateChanged);
            // Set last, after every registration has succeeded, so the flag is never true for a
            // half-registered set.
            blnSequencesRegistered = true;
		}


		
		/******************************************************
		Function Name: UpdatePrintFileName
		Description: This method updates the view name  with the appropriate name for the Print Menu
		Parameters: none 
		*******************************************************/
		private void UpdatePrintFileName()
		{
            // softwareYear is read as an integer and split into bytes in BitConverter's byte
            // order, which are then read as ASCII chars.
            int intSoftwareYear = Convert.ToInt32(dtgItems.GetItemCurrentValue("softwareYear", true), objCurrentFrameCulture);
            byte[] byteArraySoftYear = BitConverter.GetBytes(intSoftwareYear);
            char[] charArraySoftYear = Encoding.ASCII.GetChars(byteArraySoftYear);
			// intSoftwareRev picks the print layout and response-code table: 30 and above uses V3,
			// 20–29 uses V2, lower values use V11; for example revision 25 gives the V2 file with
			// enmResponseCodeV2V1.
			if (intSoftwareRev >= 30)
			{
                // Within V3, the two lowest-order year characters are compared with 0x31 and 0x30
                // to choose between the Config and plain V3 print files.
                if (charArraySoftYear[0] == 0x31 && charArraySoftYear[1] == 0x30)
                {
                    dtgItems.PutItemValue("&&private&&PRINT_FILE", "DRAVEVIO DTM TZIDC-HART V3 Config Print.xml");
                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "DRAVEVIO DTM TZIDC-HART V3 Config Print.xml" + "  UploadSoftwareVersion succesfully");
                }
                else
                {
                   dtgItems.PutItemValue("&&private&&PRINT_FILE", "DRAVEVIO DTM TZIDC-HART V3 Print.xml");
                }
				// Only V3 uses enmResponseCode; both older branches load the shared
				// enmResponseCodeV2V1 table.
				responseCodeEntries = dtgItems.GetEnumerationData("enmResponseCode");
			}
			else if (intSoftwareRev >= 20)
			{
				dtgItems.PutItemValue("&&private&&PRINT_FILE", "DRAVEVIO DTM TZIDC-HART V2 Print.xml");
				responseCodeEntries = dtgItems.GetEnumerationData("enmResponseCodeV2V1");
			}
			else
			{
				dtgItems.PutItemValue("&&private&&PRINT_FILE", "DRAVEVIO DTM TZIDC-HART V11 Print.xml");			
				responseCodeEntries = dtgItems.GetEnumerationData("enmResponseCodeV2V1");
			}
		}


	}
}
