/*
 * Registers the HART command records this view uses and subscribes one state handler to each
 * record. The handler reacts to each state change by disposing the record, repeating it, ignoring
 * it or aborting the sequence. It decides from the response bytes, a retry counter, the configured
 * error-handling mode and the device software revision. RegisterRecords must run first, because it
 * fills the record manager before wiring record_RecordStateChanged, and that handler acts on the
 * shared currentRecord field rather than on the event sender. Error texts come from
 * responseCodeEntries and the resource server and may be shown in an Abort/Retry/Ignore dialog.
 * Small helpers fill one dataset slot from a registered parameter, copy trimmed strings between
 * applet items and scale a mA reading to percent.
 */
using System;
using System.Collections.Generic;
using System.Text;

using DRAVEVIO.DTM500.Library;

using System.Threading;

using System.Resources;

using System.Windows.Forms;

namespace JALTAVAN
{
    #region AlwaysView
    public sealed partial class AlwaysView : IView,
                                     IDTMStartAlwaysCallback,
                                     IAlwaysView,
                                     IResource,
                                     IDisposable
    {
        #region Public Members

        #region Inherited Implementations

        #region IView

        #region private void RegisterRecords()
        /// <summary>
        /// Registers every record name with objRecordManager, then subscribes the state handler and
        /// sets blnRecordsregistered. With no manager it returns at once, so the flag stays false,
        /// no handler is subscribed and no state events are handled.
        /// </summary>
        private void RegisterRecords()
        {
            if (objRecordManager == null)
            {
                return;
            }

            #region Standard Commands
            objRecordManager.RegisterRecord("HART_CMD_12R_17W");
            objRecordManager.RegisterRecord("HART_CMD_16R_19W");
            objRecordManager.RegisterRecord("HART_CMD_151R");
            objRecordManager.RegisterRecord("HART_CMD_137R");
            objRecordManager.RegisterRecord("HART_CMD_180R");
            #endregion

            #region Common Practice Commands

            objRecordManager.RegisterRecord("HART_CMD_147W_one");
            objRecordManager.RegisterRecord("HART_CMD_203W_204R");          // -SW_VERSION :
            objRecordManager.RegisterRecord("HART_CMD_143R_144W");          // -VALVE_MATERIAL :
            objRecordManager.RegisterRecord("HART_CMD_175R_176W");
            objRecordManager.RegisterRecord("HART_CMD_177R_178W");          // -UPPER_RAN_VALU_1:
            objRecordManager.RegisterRecord("HART_CMD_192W_193R");
            objRecordManager.RegisterRecord("HART_CMD_130W_zero_download"); // - DEVICE _VAR_UNIT
            objRecordManager.RegisterRecord("HART_CMD_142W");               // - MEASUREMENT_FUNCTION
            objRecordManager.RegisterRecord("HART_CMD_152W_153R");          // - OPERATION_MODE 
            objRecordManager.RegisterRecord("HART_CMD_169R_170W");          // - COMP_OPER_MODE
            objRecordManager.RegisterRecord("HART_CMD_171R_172W");          // - COMP_OPER_MODE for Key from DD
            objRecordManager.RegisterRecord("HART_CMD_173R_174W");          // - COMP_OPER_MODE
            objRecordManager.RegisterRecord("HART_CMD_148W");               // -PERCENT_RANGE_1
            objRecordManager.RegisterRecord("HART_CMD_145W");               // -ALARM_CODE
            objRecordManager.RegisterRecord("HART_CMD_154W_183R");
            objRecordManager.RegisterRecord("HART_CMD_39W_Zero");
            #endregion

            #region Specific Commands
            // Numbered variants of the same command pair follow here, with two-digit suffixes 00
            // through 21.
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_00");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_01");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_01");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_02");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_03");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_04");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_05");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_06");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_07");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_08");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_09");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_10");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_11");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_12");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_13");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_14");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_15");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_16");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_17");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_18");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_19");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_20");
            objRecordManager.RegisterRecord("HART_CMD_228R_229W_21");
            objRecordManager.RegisterRecord("HART_CMD_227W_One");
            objRecordManager.RegisterRecord("HART_CMD_130W");
            objRecordManager.RegisterRecord("HART_CMD_194W_195R");
            objRecordManager.RegisterRecord("HART_CMD_130W_zero");
            objRecordManager.RegisterRecord("HART_CMD_250W_Reset_ValveCounter");
            objRecordManager.RegisterRecord("HART_CMD_250W_Reset_HubCounter");
            objRecordManager.RegisterRecord("HART_CMD_42W");               // - PLC CONFIGURATION
            objRecordManager.RegisterRecord("HART_CMD_231W");              // - A1
            objRecordManager.RegisterRecord("HART_CMD_147W_Zero");         // - A1Range
            objRecordManager.RegisterRecord("HART_CMD_190W_191R");         // - A2
            objRecordManager.RegisterRecord("HART_CMD_188W_189R");         // - B1 
            objRecordManager.RegisterRecord("HART_CMD_179W");              // - B1Range 
            objRecordManager.RegisterRecord("HART_CMD_199W_198R");         // - B2 
            objRecordManager.RegisterRecord("HART_CMD_140W_141R");         // - C1 
            objRecordManager.RegisterRecord("HART_CMD_139W");              // - C1Range
            objRecordManager.RegisterRecord("HART_CMD_167R_168W");         // - C2
            objRecordManager.RegisterRecord("HART_CMD_202W");              // - TEST_LEAK
            objRecordManager.RegisterRecord("HART_CMD_200R_201W");         // - NOM_LEAK
            objRecordManager.RegisterRecord("HART_CMD_207R");              // - DEVICE_SET_RECORD
            objRecordManager.RegisterRecord("HART_CMD_158R_138W");
            #endregion

            //Register Records for HART device catalogue slot commands for slot 0 to 24.
            for (int i = 0; i < 25; i++)
            {
                // The slot number is appended without padding, which gives names
                // HART_CMD_210R_SLOT_0 through HART_CMD_210R_SLOT_24, unlike the two-digit
                // suffixes above.
                string strRecordName = "HART_CMD_210R_SLOT_" + i;
                objRecordManager.RegisterRecord(strRecordName);
            }

            // Subscribing must come after all registrations, because RegisterRecordEvents only
            // sees the records registered when it fetches the list. A record registered after this
            // call gets no handler.
            RegisterRecordEvents();

            // Set only on the full path; the early return above leaves it unchanged.
            blnRecordsregistered = true;
        }
        #endregion

        #region Show View

        /// <summary>
        /// Explicit IView implementation: it is reachable only through an IView reference and
        /// reports OK without showing or changing anything.
        /// </summary>
        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }
        #endregion

        #endregion

        #endregion

        #region UpdateDataSetforSingleDataAccess
        //new function to fill in the newly added data structure
        private bool UpdateDataSetforSingleDataAccess(string objectName, DataTypeId dataType, int groupName, int index, ref DatasetItem[] dataset, bool shadow)
        {
            // Looks up the named parameter and registers it again when it is missing or was
            // registered with the other shadow setting. It then copies the parameter's current
            // value as text into dataset[index]. Returns false only when registration yields null,
            // and in that case the dataset is left untouched.
            bool blnSuccess = true;
            DTGSVItem item = dtgItems.GetItemByName(objectName);
            if (item == null)
            {
                item = dtgItems.Register(dataType, objectName, shadow, groupName, DTGSVItemType.Parameter);
            }
            else if (item.Shadow != shadow)
            {
                // A shadow mismatch is handled by registering again with the requested flag, so
                // the item used below carries the shadow setting the caller asked for.
                item = dtgItems.Register(dataType, objectName, shadow, groupName, DTGSVItemType.Parameter);
            }
            if (item != null)
            {
                // The value is formatted with the frame culture, and Convert.ToString turns a null
                // object into an empty string, so the slot still gets a Value. An index outside
                // dataset throws here and is not caught.
                string value = Convert.ToString(dtgItems.GetItemCurrentValue(objectName, shadow), objCurrentFrameCulture);
                dataset[index].Parameter = objectName;
                dataset[index].Value = value;
            }
            else
            {
                blnSuccess = false;
            }
            return blnSuccess;
        }
        #endregion

        #region RegisterRecordEvents

        private void RegisterRecordEvents()
        {
            // Fetches every record registered so far and attaches record_RecordStateChanged to
            // each one. A null list is logged and nothing is wired; an empty list simply wires
            // nothing.
            List<DTGRecord> records = objRecordManager.FetchAllRegisteredRecords();

            if (records == null)
            {
                DebugTrace.LogError("RecordManager", "No Record is Registered");
                return;
            }

            foreach (DTGRecord rec in records)
            {
                // Each call adds one more subscription per returned record, so calling this method
                // twice makes the handler run twice for each state change of the same record.
                rec.RecordStateChanged += new EventHandler<RecordStateEventArgs>(record_RecordStateChanged);
            }
        }

        #endregion

        #region StateRecord HDL Method
        /// <summary>
        /// Handles a state change of any subscribed record, but every decision uses the shared
        /// currentRecord field, not sender; with no current record the event is dropped. The
        /// outcome is one of: leave the record alone, dispose it, repeat it, ignore it, or abort
        /// the whole sequence.
        /// </summary>
        private void record_RecordStateChanged(object sender, RecordStateEventArgs e)
        {
            try
            {
                if (currentRecord == null)
                {
                    return;
                }

                RecordState status = e.State;
                // intResp starts at 0 on each event and changes only in the decoding loops below;
                // it is local, so later clearing affects only the rest of this call.
                int intResp = 0;

                // Special case for the HART_CMD_42W record, compared ignoring case. A Busy state
                // sets blnDelayRequired; the next Finished clears it and blocks this thread for
                // 8000 ms before any other handling. A Finished without an earlier Busy causes no
                // wait.
                if (string.Equals(currentRecord.Identifier, "HART_CMD_42W", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (status == RecordState.Busy)
                    {
                        blnDelayRequired = true;
                    }
                    else if (status == RecordState.Finished)
                    {
                        if (blnDelayRequired)
                        {
                            blnDelayRequired = false;
                            System.Threading.Thread.Sleep(8000);
                        }
                    }
                }

                // SetConnectState runs before IsConnected is tested. When not connected, the
                // sequence is aborted and no state-specific handling follows.
                SetConnectState();
                // This buffer is replaced by whatever GetRecordResponseCode returns before it is
                // read, so its length of 256 does not bound the indices used below.
                int[] intRecResponse = new int[256];

                if (!IsConnected)
                {
                    AbortSequence();
                    return;
                }

                switch (status)
                {
                    case RecordState.Finished:
                        #region Finished
                        // A success clears the retry budget, so the next error goes straight to
                        // the error-handling mode unless dblErrorCounter is set again.
                        dblErrorCounter = 0;
                        intRecResponse = currentRecord.GetRecordResponseCode();
                        // Only bit 0x10 of byte 2 is recorded. For byte 2 = 0x14, 0x14 & 0x10 =
                        // 0x10, so bytOldByt2 becomes 16. When the bit is clear, the previous
                        // value of bytOldByt2 is kept, not reset.
                        if (intRecResponse != null && (intRecResponse[2] & 0x10) > 0)
                        {
                            bytOldByt2 = Convert.ToByte(intRecResponse[2] & 0x10);
                        }
                        break;
                    #endregion
                    // Errors already marked as ignored, and ResponseErrorRepeat, only dispose the
                    // current record: no dialog, no change to the retry count and no abort.
                    case RecordState.ComErrorIgnored:
                    case RecordState.ResponseErrorIgnored:
                        currentRecord.DoAction(RecordState.Disposing);
                        break;
                    case RecordState.ResponseErrorRepeat:
                        currentRecord.DoAction(RecordState.Disposing);
                        break;
                    // Both communication-error states share one path. It reads the response bytes,
                    // may repeat at once, decodes an error text, spends the retry budget and then
                    // acts on dblMyErrorHandling.
                    case RecordState.ComError:
                    case RecordState.ComErrorRepeat:
                        #region Communication Error
                        {
                            // IsConnected was already true above, so this branch is normally
                            // taken; the abort after this block runs only if IsConnected now reads
                            // false.
                            if (IsConnected)
                            {
                                intRecResponse = currentRecord.GetRecordResponseCode();

                                // A byte 1 of zero disposes the record with no further handling.
                                // The break leaves the outer switch and skips the fallback abort
                                // at the end of this case.
                                if (intRecResponse[1] == 0)
                                {
                                    currentRecord.DoAction(RecordState.Disposing);
                                    break;
                                }
                                // A byte 1 with bit 0x80 set, or equal to exactly 32, repeats the
                                // record straight away. This does not consume dblErrorCounter and
                                // shows no dialog.
                                if ((intRecResponse[1] & 0x80) == 0x80 || intRecResponse[1] == 32)
                                {
                                    RepeatRecord();
                                    break;
                                }

                                // The next steps build a space-separated text of the response
                                // bytes and cut it at the first zero entry, so that the command
                                // number can be read from its first token.
                                string sTmp = string.Empty;
                                string sTmp1 = string.Empty;
                                StringBuilder stbRecordResponse = new StringBuilder(sTmp);
                                int[] intResponseCodes = new int[256];
                                intResponseCodes = currentRecord.GetRecordResponseCode();
                                // sTmp becomes all returned bytes joined by single spaces. The
                                // first byte is formatted with the frame culture and the others
                                // with the default culture.
                                foreach (int intBytes in intResponseCodes)
                                {

                                    if (!string.IsNullOrEmpty(sTmp))
                                    {
                                        stbRecordResponse.Append(" " + intBytes);
                                        sTmp = sTmp + " " + intBytes.ToString();
                                    }
                                    else
                                    {
                                        sTmp = intBytes.ToString(objCurrentFrameCulture);
                                    }
                                }

                                // Example: bytes 199, 5, 64, 0, 0 give sTmp "199 5 64 0 0". The
                                // added space lets a trailing zero match " 0 ", IndexOf finds the
                                // zero after "64", and sTmp1 becomes "199 5 64". If byte 0 is
                                // zero, the match is at position 1, so sTmp1 becomes "0", which is
                                // too short for the tolerant branch. Without a zero, sTmp1 keeps
                                // its trailing space.
                                sTmp1 = sTmp + " ";
                                if (!string.IsNullOrEmpty(sTmp1))
                                {
                                    int intPos = sTmp1.IndexOf(" 0 ");
                                    if (intPos > 0)
                                    {
                                        sTmp1 = sTmp.Substring(0, intPos);
                                    }
                                }

                                string strErrorMessage = string.Empty;
                                #region Respponse Code Decoding Logic
                                // If no entry of responseCodeEntries matches, strErrorMessage stays
                                // empty. In the tolerant branches that means no dialog is shown
                                // and the record is neither repeated, ignored nor aborted.
                                for (int i = 0; i < responseCodeEntries.Length; i++)
                                {
                                    string strString;
                                    // The key is byte 2 of the response, converted to a string and
                                    // back to int. It is the same on every pass, and intResp keeps
                                    // it for the not-implemented checks further down. With no
                                    // entries at all, intResp stays 0.
                                    strString = Convert.ToString(intRecResponse[2]);
                                    intResp = Convert.ToInt32(strString);
                                    if (intResp == responseCodeEntries[i].Value)
                                    {
                                        // The message is looked up by the matching entry's sString
                                        // key in the named resource file; only the first matching
                                        // entry is used.
                                        strErrorMessage = objResourseServer.GetStringFromFile(responseCodeEntries[i].sString, "DRAVEVIO DTM TZIDC-HARTResources");
                                        break;


                                    }
                                }
                                #endregion

                                #region DTM Error Handling
                                // The record is repeated while the error counter is not zero before the error is handled.

                                if (dblErrorCounter != 0)
                                {
                                    // Each retry costs one unit of dblErrorCounter; with a count
                                    // of 2, for example, the record is repeated twice before the
                                    // error-handling mode is consulted. No dialog is shown on
                                    // these retries and the decoded message is dropped.
                                    dblErrorCounter--;
                                    RepeatRecord();

                                    break;
                                }

                                // The handle state is stored only once the retry budget is spent,
                                // so this item names the record whose error reached the handling
                                // mode.
                                dtgItems.PutItemValue("LAST_SEVERE_COM_ERROR_RECORD_STATE_HDL", currentRecord.HandleState);

                                // Convert.ToInt32 rounds the double to the nearest integer, with
                                // ties going to even. Values other than 0, 1 and 2 match no case,
                                // so the record is left as it is.
                                switch (Convert.ToInt32(dblMyErrorHandling))
                                {
                                    #region If dblMyErrorHandling is Tolerant
                                    // Mode 0 decides by device software revision whether to ignore
                                    // the error silently or ask the user. It needs a command
                                    // number, so sTmp1 must hold more than two characters.
                                    case 0: //If dblMyErrorHandling is Tolerant, Ignore device specific error codes and other Errors

                                        #region To Ignore HART_CMD_198R_199W,HART_CMD_200R_201W,HART_CMD_158R_138W and Other CMDs Error
                                        //Ignore HART_CMD_198R_199W,HART_CMD_200R_201W,HART_CMD_158R_138W and Other CMDs Error
                                        if (!string.IsNullOrEmpty(sTmp1) && sTmp1.Length > 2)
                                        {
                                            // intCommand is the first response byte, read back
                                            // from the first token of the cut text.
                                            string[] ArrayCommand = sTmp1.Split(' ');
                                            int intCommand = Convert.ToInt32(ArrayCommand[0]);
                                            // Revision bands: below 20, exactly 20, and 30 and
                                            // above each have their own rules. Revisions 21 to 29
                                            // reach the final else, where every error is ignored
                                            // without a dialog.
                                            if (intSoftwareRev < 20)
                                            {
                                                // Below revision 20, errors on commands 198 to 201,
                                                // 158 and 138, or with the not-implemented code, are
                                                // ignored without asking. A first byte of 200, for
                                                // example, is ignored whatever the error code.
                                                if ((intCommand == 198) || (intCommand == 199) || (intCommand == 200) ||
                                                    (intCommand == 201) || (intCommand == 158) || (intCommand == 138) || intResp == Constants.GEN_COMMAND_NOT_IMPLEMENTED)
                                                {
                                                    intResp = 0;
                                                    IgnoreRecord();
                                                    break;
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(strErrorMessage))
                                                    {
                                                        // The dialog text is the DTM_ERROR resource, then
                                                        // the decoded message and, on a new line, the record
                                                        // identifier. The caption is DTM_ERROR again, and
                                                        // Abort, the first button, is the default.
                                                        DialogResult result1 = objDlg.DTGMessageBox(objResourseServer.GetStringFromFile("DTM_ERROR", "DRAVEVIO DTM TZIDC-HARTResources") + ": " + strErrorMessage + "\n" + currentRecord.Identifier,
                                                                                                       MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question,
                                                                                                       MessageBoxDefaultButton.Button1, 0, objResourseServer.GetStringFromFile("DTM_ERROR", "DRAVEVIO DTM TZIDC-HARTResources"), "", 0);

                                                        // Abort ends the sequence, Retry repeats the record
                                                        // and Ignore skips it; any other result takes no
                                                        // action on the record.
                                                        if (result1 == DialogResult.Abort)
                                                        {
                                                            AbortSequence();
                                                            break;
                                                        }
                                                        else if (result1 == DialogResult.Retry)
                                                        {
                                                            RepeatRecord();
                                                            break;
                                                        }
                                                        else if (result1 == DialogResult.Ignore)
                                                        {
                                                            IgnoreRecord();
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (intSoftwareRev >= 30)
                                            {
                                                // From revision 30 only the not-implemented code is
                                                // ignored silently; every other decoded error goes
                                                // to the dialog, whatever the command number.
                                                DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "version :-)" + intSoftwareRev);
                                                #region For v3.0 DD
                                                if (intResp == Constants.GEN_COMMAND_NOT_IMPLEMENTED)
                                                {
                                                    intResp = 0;
                                                    // Call ignore method
                                                    IgnoreRecord();
                                                    break;
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(strErrorMessage))
                                                    {
                                                        DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "strErrorMessage :-)" + strErrorMessage);
                                                        DialogResult result1 = objDlg.DTGMessageBox(objResourseServer.GetStringFromFile("DTM_ERROR", "DRAVEVIO DTM TZIDC-HARTResources") + ": " + strErrorMessage + "\n" + currentRecord.Identifier,
                                                                                                       MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question,
                                                                                                       MessageBoxDefaultButton.Button1, 0, objResourseServer.GetStringFromFile("DTM_ERROR", "DRAVEVIO DTM TZIDC-HARTResources"), "", 0);
                                                        if (result1 == DialogResult.Abort)
                                                        {
                                                            AbortSequence();
                                                            break;
                                                        }
                                                        else if (result1 == DialogResult.Retry)
                                                        {
                                                            RepeatRecord();
                                                            break;
                                                        }
                                                        else if (result1 == DialogResult.Ignore)
                                                        {
                                                            IgnoreRecord();
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            break;
                                                        }
                                                    }

                                                }
                                                #endregion
                                            }
                                            else if (intSoftwareRev == 20)
                                            {
                                                #region For v2.0 DD
                                                // Revision 20 ignores command 138, command 158 and
                                                // the not-implemented code. Commands 198 to 201 go
                                                // on to the dialog here, unlike below revision 20.
                                                if ((intCommand == 138) ||//controller commands
                                                    (intCommand == 158) ||//burst mode not supported
                                                    (intResp == Constants.GEN_COMMAND_NOT_IMPLEMENTED)
                                                    )
                                                {
                                                    // Set response code to 0 to ignore the record
                                                    intResp = 0;
                                                    // Call ignore method
                                                    IgnoreRecord();
                                                    break;
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(strErrorMessage))
                                                    {
                                                        DialogResult result1 = objDlg.DTGMessageBox(objResourseServer.GetStringFromFile("DTM_ERROR", "DRAVEVIO DTM TZIDC-HARTResources") + ": " + strErrorMessage + "\n" + currentRecord.Identifier,
                                                                                                       MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question,
                                                                                                       MessageBoxDefaultButton.Button1, 0, objResourseServer.GetStringFromFile("DTM_ERROR", "DRAVEVIO DTM TZIDC-HARTResources"), "", 0);

                                                        if (result1 == DialogResult.Abort)
                                                        {
                                                            AbortSequence();
                                                            break;
                                                        }
                                                        else if (result1 == DialogResult.Retry)
                                                        {
                                                            RepeatRecord();
                                                            break;
                                                        }
                                                        else if (result1 == DialogResult.Ignore)
                                                        {
                                                            IgnoreRecord();
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                                #endregion
                                            }
                                            else
                                            {
                                                // Call ignore method
                                                IgnoreRecord();
                                                DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "Ignore Record :-)" + intCommand);
                                                break;
                                            }
                                        }



                                        #endregion
                                        // Reached after the revision branches, and also when sTmp1
                                        // was too short; in that case mode 0 does nothing to the
                                        // record.
                                        break;
                                    #endregion
                                    #region If dblMyErrorHandling is Tolerant
                                    // Modes 1 and 2 both abort the sequence at once, with no
                                    // dialog and no exceptions for particular commands.
                                    case 1: // If dblMyErrorHandling is Tolerant, abort the sequence.

                                        AbortSequence();
                                        break;
                                    #endregion
                                    #region If dblMyErrorHandling is Safety
                                    case 2: // If dblMyErrorHandling is Safety, abort the sequence.

                                        AbortSequence();
                                        break;
                                    #endregion
                                }
                                // Leaves the outer switch, so the fallback abort below runs only
                                // when the connection check inside this case failed.
                                break;
                                #endregion
                            }
                            // Fallback when IsConnected reads false inside the case: the handle
                            // state is stored and the sequence is aborted.
                            dtgItems.PutItemValue("LAST_SEVERE_COM_ERROR_RECORD_STATE_HDL", currentRecord.HandleState);

                            AbortSequence();
                        }
                        break;
                    #endregion
                    // Response errors follow the communication-error path with three differences:
                    // a byte 1 of 0 or 8 disposes the record, the error key comes from byte 1
                    // instead of byte 2, and more of the steps are logged.
                    case RecordState.ResponseError:
                        #region Response Error
                        {
                            if (IsConnected)
                            {
                                intRecResponse = currentRecord.GetRecordResponseCode();

                                if (intRecResponse[1] == 0 || intRecResponse[1] == 8)
                                {
                                    currentRecord.DoAction(RecordState.Disposing);
                                    break;
                                }
                                // Same immediate repeat rule as for communication errors: bit 0x80
                                // set or a value of 32, without touching dblErrorCounter.
                                if ((intRecResponse[1] & 0x80) == 0x80 || intRecResponse[1] == 32)
                                {
                                    RepeatRecord();
                                    DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "intRecResponse[1]:-)" + Convert.ToString(intRecResponse[1]));
                                    break;
                                }

                                string sTmp = string.Empty;
                                string sTmp1 = string.Empty;

                                StringBuilder stbRecordResponse = new StringBuilder(sTmp);
                                int[] intResponseCodes = new int[256];
                                intResponseCodes = currentRecord.GetRecordResponseCode();
                                DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "response code :-)" + Convert.ToString(intRecResponse[1]));
                                foreach (int intBytes in intResponseCodes)
                                {

                                    if (!string.IsNullOrEmpty(sTmp))
                                    {
                                        stbRecordResponse.Append(" " + intBytes);
                                        sTmp = sTmp + " " + intBytes.ToString();
                                    }
                                    else
                                    {
                                        sTmp = intBytes.ToString(objCurrentFrameCulture);
                                    }
                                }
                                DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "response code :-)" +sTmp1+ sTmp);

                                // Same cut at the first zero entry as in the communication-error
                                // path; sTmp1 is still empty when it is logged just above.
                                sTmp1 = sTmp+" ";
                                if (!string.IsNullOrEmpty(sTmp1))
                                {
                                    int intPos = sTmp1.IndexOf(" 0 ");
                                    if (intPos > 0)
                                    {
                                        sTmp1 = sTmp.Substring(0, intPos);
                                    }
                                }




                                string strErrorMessage = string.Empty;

                                #region Response Code Decoding
                                for (int i = 0; i < responseCodeEntries.Length; i++)
                                {
                                    string strString;
                                    // Here the key is byte 1, the same byte tested for 0, 8, 0x80
                                    // and 32 above. A byte 1 of 16, for example, looks up the
                                    // entry whose Value is 16.
                                    strString = Convert.ToString(intRecResponse[1]);
                                    intResp = Convert.ToInt32(strString);
                                    DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "intResp == mueeResponseCode[i].Value :-)" + responseCodeEntries[i].Value + "Res Value-" + strString);
                                    if (intResp == responseCodeEntries[i].Value)
                                    {
                                        strErrorMessage = objResourseServer.GetStringFromFile(responseCodeEntries[i].sString, "DRAVEVIO DTM TZIDC-HARTResources");
                                        DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "strErrorMessage :-)" + strErrorMessage);
                                        break;
                                    }
                                }
                                #endregion

                                #region DTM Error Handling
                                // Same retry budget as for communication errors: each non-zero
                                // count repeats the record once and decrements the counter.
                                if (dblErrorCounter != 0)
                                {
                                    dblErrorCounter--;
                                    RepeatRecord();
                                    break;
                                }

                                // Stored under the same item name as for communication errors, so
                                // the item holds whichever kind of error last reached the handling
                                // mode.
                                dtgItems.PutItemValue("LAST_SEVERE_COM_ERROR_RECORD_STATE_HDL", currentRecord.HandleState);

                                switch (Convert.ToInt32(dblMyErrorHandling))
                                {
                                    #region If dblMyErrorHandling is Tolerant
                                    case 0:

                                        #region To Ignore HART_CMD_198R_199W,HART_CMD_200R_201W,HART_CMD_158R_138W and Other CMDs Error
                                        //Ignore HART_CMD_198R_199W,HART_CMD_200R_201W,HART_CMD_158R_138W and Other CMDs Error
                                        if (!string.IsNullOrEmpty(sTmp1) && sTmp1.Length > 2)
                                        {
                                            string[] ArrayCommand = sTmp1.Split(' ');
                                            int intCommand = Convert.ToInt32(ArrayCommand[0]);
                                            // The revision rules match the communication-error
                                            // path, but here intResp comes from byte 1 of this
                                            // response.
                                            if (intSoftwareRev < 20)
                                            {
                                                if ((intCommand == 198) || (intCommand == 199) || (intCommand == 200) ||
                                                    (intCommand == 201) || (intCommand == 158) || (intCommand == 138) || intResp == Constants.GEN_COMMAND_NOT_IMPLEMENTED)
                                                {
                                                    intResp = 0;
                                                    IgnoreRecord();
                                                    break;
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(strErrorMessage))
                                                    {
                                                        DialogResult result1 = objDlg.DTGMessageBox(objResourseServer.GetStringFromFile("DTM_ERROR", "DRAVEVIO DTM TZIDC-HARTResources") + ": " + strErrorMessage + "\n" + currentRecord.Identifier,
                                                                                                       MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question,
                                                                                                       MessageBoxDefaultButton.Button1, 0, objResourseServer.GetStringFromFile("DTM_ERROR", "DRAVEVIO DTM TZIDC-HARTResources"), "", 0);

                                                        if (result1 == DialogResult.Abort)
                                                        {
                                                            AbortSequence();
                                                            break;
                                                        }
                                                        else if (result1 == DialogResult.Retry)
                                                        {
                                                            RepeatRecord();
                                                            break;
                                                        }
                                                        else if (result1 == DialogResult.Ignore)
                                                        {
                                                            IgnoreRecord();
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (intSoftwareRev >= 30)
                                            {
                                                DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "Version:-)" + intSoftwareRev + intCommand);
                                                #region For v3.0 DD
                                                if (intResp == Constants.GEN_COMMAND_NOT_IMPLEMENTED)
                                                {
                                                    intResp = 0;
                                                    // Call ignore method
                                                    IgnoreRecord();
                                                    break;
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(strErrorMessage))
                                                    {
                                                        

                                                        // Unlike the other branches, each choice here goes
                                                        // on to one shared log call and break; the effect on
                                                        // the record is the same.
                                                        DialogResult result1 = objDlg.DTGMessageBox(objResourseServer.GetStringFromFile("DTM_ERROR", "DRAVEVIO DTM TZIDC-HARTResources") + ": " + strErrorMessage + "\n" + currentRecord.Identifier,
                                                                                                       MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question,
                                                                                                       MessageBoxDefaultButton.Button1, 0, objResourseServer.GetStringFromFile("DTM_ERROR", "DRAVEVIO DTM TZIDC-HARTResources"), "", 0);
                                                        if (result1 == DialogResult.Abort)
                                                        {
                                                            AbortSequence();
                                                        }
                                                        else if (result1 == DialogResult.Retry)
                                                        {
                                                            RepeatRecord();
                                                        }
                                                        else if (result1 == DialogResult.Ignore)
                                                        {
                                                            IgnoreRecord();
                                                        }
                                                        
                                                            DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "Version:-)" + intSoftwareRev + intCommand);
                                                            break;
                                                        
                                                    }
                                                }
                                                #endregion

                                            }
                                            else if (intSoftwareRev == 20)
                                            {
                                                DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "Version:-)" + intSoftwareRev + intCommand);
                                                #region For v2.0 DD
                                                if ((intCommand == 138) ||//controller commands
                                                    (intCommand == 158) ||//burst mode not supported
                                                    (intResp == Constants.GEN_COMMAND_NOT_IMPLEMENTED)
                                                    )
                                                {
                                                    // Set response code to 0 to ignore the record
                                                    intResp = 0;
                                                    // Call ignore method
                                                    IgnoreRecord();
                                                    break;
                                                }
                                                else
                                                {
                                                    if (!string.IsNullOrEmpty(strErrorMessage))
                                                    {
                                                        DialogResult result1 = objDlg.DTGMessageBox(objResourseServer.GetStringFromFile("DTM_ERROR", "DRAVEVIO DTM TZIDC-HARTResources") + ": " + strErrorMessage + "\n" + currentRecord.Identifier,
                                                                                                       MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question,
                                                                                                       MessageBoxDefaultButton.Button1, 0, objResourseServer.GetStringFromFile("DTM_ERROR", "DRAVEVIO DTM TZIDC-HARTResources"), "", 0);

                                                        if (result1 == DialogResult.Abort)
                                                        {
                                                            AbortSequence();
                                                            break;
                                                        }
                                                        else if (result1 == DialogResult.Retry)
                                                        {
                                                            RepeatRecord();
                                                            break;
                                                        }
                                                        else if (result1 == DialogResult.Ignore)
                                                        {
                                                            IgnoreRecord();
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                                #endregion
                                            }
                                            else
                                            {
                                                // Call ignore method
                                                IgnoreRecord();
                                                break;
                                            }
                                        }

                                        #endregion
                                        break;
                                    #endregion
                                    #region If dblMyErrorHandling is Tolerant
                                    // If dblMyErrorHandling is Tolerant, abort the sequence.
                                    case 1:
                                        // Modes 1 and 2 log their name and abort the sequence.
                                        DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "Tolerant:-)Tolerant");

                                        AbortSequence();
                                        break;
                                    #endregion
                                    #region If dblMyErrorHandling is Safety
                                    // If dblMyErrorHandling is Safety, abort the sequence.
                                    case 2:
                                        DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "Safety:-)Safety");

                                        AbortSequence();
                                        break;
                                    #endregion
                                }
                                break;
                                #endregion
                            }
                            // Fallback for IsConnected reading false inside the case, as for
                            // communication errors.
                            DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "Else:-)AbortSequence");
                            dtgItems.PutItemValue("LAST_SEVERE_COM_ERROR_RECORD_STATE_HDL", currentRecord.HandleState);

                            AbortSequence();
                        }
                        break;
                    #endregion
                    // Aborted and Busy need no action here; for HART_CMD_42W, Busy has already set
                    // the delay flag above.
                    case RecordState.Aborted:
                    case RecordState.Busy:
                        break;
                    default:
                        // Any other state disposes the current record and logs the name of the
                        // disposing state.
                        currentRecord.DoAction(RecordState.Disposing);
                        DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "default:-)" + RecordState.Disposing);
                        break;
                }
            }
            catch (Exception ex)         
            {
                // Any exception in the handler, including an index beyond the returned response
                // bytes, disposes the current record and logs the message; the sequence is not
                // aborted from here.
                currentRecord.DoAction(RecordState.Disposing);
                DebugTrace.LogError("Jordan:DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register" + ex.Message);
            }
        }
        #endregion 

        #region WrapperMethods

        #region CopyStringsBetweenAppletItems
        //This function Initiates CopyStringsBetweenAppletItems Method
        private void CopyStringsBetweenAppletItems(int item1, int item2, bool bSync, bool bTag)
        {
            // Copies the text of applet item item1 into item2 when the two differ after trimming,
            // cut and upper-cased first if bSync is set. tmpStr is reused for both reads, and
            // item2 is read before item1.
            string str1, str2;
            string tmpStr;

            try
            {
                tmpStr = string.Empty;
                str1 = string.Empty;
                str2 = string.Empty;

                // Each value is passed through StripASCIIZeros only when non-empty; an empty read
                // leaves the matching string at string.Empty.
                appletItemManag.fncGetAsString(item2, ref tmpStr, false);    //get the value for item2 as tmpStr
                if (!string.IsNullOrEmpty(tmpStr))
                {
                    str2 = StripASCIIZeros(tmpStr); 
                }
                appletItemManag.fncGetAsString(item1, ref tmpStr, false);  //get the value for item1 as tmpStr
                if (!string.IsNullOrEmpty(tmpStr))
                {
                    str1 = StripASCIIZeros(tmpStr);          
                }

                // The comparison ignores leading and trailing blanks, but the value written is
                // str1 as read, not trimmed. For example, "AB " against "AB" copies nothing.
                if(str1.Trim() != str2.Trim())
                {
                    if (bSync)
                    {
                        // With bSync set, str1 is cut to 8 characters for a tag or 16 otherwise,
                        // then upper-cased; without it, str1 is written unchanged.
                        str1 = ChopString(str1, bTag);
                    }

                    if (!bTag)
                    {
                        appletItemManag.fncPutValueAsString(item2, str1);
                    }
                    else
                    {
                        // For tags, the first difference writes only when item2 already had text.
                        // Either way blnCheckEmpty then becomes true, so every later difference
                        // writes unconditionally.
                        if (!blnCheckEmpty) //just for the first time, as the tag is 8 bytes long and these bytes always get filled with blank spaces
                        {
                            if (!string.IsNullOrEmpty(str2))
                            {
                                appletItemManag.fncPutValueAsString(item2, str1);
                            }
                            blnCheckEmpty = true;
                        }
                        else
                        {
                            appletItemManag.fncPutValueAsString(item2, str1);
                        }
                    } 
                }                   
            }
            catch (NullReferenceException NRefEx)
            {
                // Only null-reference and index errors are logged and swallowed; other exceptions
                // reach the caller. No write happens after the step that failed.
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception in CopyStringsBetweenAppletItems: " + NRefEx.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Trace: " + NRefEx.StackTrace);
            }
            catch (IndexOutOfRangeException IndexEx)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception in CopyStringsBetweenAppletItems: " + IndexEx.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Trace: " + IndexEx.StackTrace);
            }
        }
        #endregion

        #region CalcPercentageMA
        // Function returns Percentage on the basis of the given mA value.
        private double CalcPercentageMA(double value)
        {
            // Scales value linearly between the MIN_VALUE[mA] and MAX_VALUE[mA] items: with 4 and
            // 20, a value of 12 gives (12 - 4) / (20 - 4) * 100 = 50. Returns -1 when either item
            // cannot be registered or when a caught exception occurs.
            double dblPercent = -1;
            double dUpper = 0, dLower = 0;
            object obj;

            // Registering Min Value and Max values for mA.
            try{
                // Both items are registered before they are read; a null result from either
                // registration stops the method with -1.
                if (dtgItems.Register(DataTypeId.Double, "MIN_VALUE[mA]", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register MIN_VALUE[mA]");
                    return -1;
                }

                if (dtgItems.Register(DataTypeId.Double, "MAX_VALUE[mA]", false, DTGSVItemType.Parameter) == null)
                {
                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Failed to Register MAX_VALUE[mA]");
                    return -1;
                }

                //Fetching "MAX_VALUE[mA]" value.
                obj = dtgItems.GetItemCurrentValue("MAX_VALUE[mA]");
                // A null current value leaves that bound at 0; with both bounds missing, the
                // divisor is 0.
                if (obj != null)
                {
                    dUpper = Convert.ToDouble(obj, objCurrentFrameCulture);
                }

                //Fetching "MIN_VALUE[mA]" value.
                obj = dtgItems.GetItemCurrentValue("MIN_VALUE[mA]");
                if (obj != null)
                {
                    dLower = Convert.ToDouble(obj, objCurrentFrameCulture);
                }

                // Results are not clamped: with bounds 4 and 20, 2 mA gives -12.5 and 22 mA gives
                // 112.5. Equal bounds make a double division by zero, which yields infinity or NaN
                // rather than an exception.
                dblPercent = ((value - dLower) / (dUpper - dLower)) * 100;
                return dblPercent;
            }
            catch (NullReferenceException NullRefEx)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Occured in CalcPercentageMA :" + NullRefEx.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Stack Trace :" + NullRefEx.StackTrace);
                return dblPercent;
            }
            catch (ArithmeticException ArthEx)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Exception Occured in CalcPercentageMA :" + ArthEx.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART StartAlways View", "Stack Trace :" + ArthEx.StackTrace);
                return dblPercent;
            }                
        }
        #endregion

        #region ChopString
        /// <summary>
        /// Cuts strBase to 8 characters for a tag or 16 otherwise and upper-cases it with the frame
        /// culture. A shorter string makes Substring throw, and the catch upper-cases the whole
        /// string instead, so "pv1" becomes "PV1". A null strBase is not caught here.
        /// </summary>
        private string ChopString(string strBase, bool bTag)
        {
            if (bTag)
            {
                try
                {
                    strBase = strBase.Substring(0, 8).ToUpper(objCurrentFrameCulture);
                }
                catch (System.ArgumentOutOfRangeException)
                {
                    strBase = strBase.ToUpper(objCurrentFrameCulture);
                }
            }
            else
            {
                try
                {
                    strBase = strBase.Substring(0, 16).ToUpper(objCurrentFrameCulture);
                }
                catch (System.ArgumentOutOfRangeException)
                {
                    strBase = strBase.ToUpper(objCurrentFrameCulture);
                }
            }
            return strBase;
        }
        #endregion

        #endregion

        #endregion

    }
    #endregion
}
