using System;
using DRAVEVIO.DTM500.Library;
using System.Resources;

namespace JALTAVAN
{
    /// <summary>
    /// <para>StartAlways View is used for extending start and always end view.</para>
    /// <para>It tracks the state changes of the upload, download and simulation sequences.</para>
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {

        #region event handling defintion

        #region events on sequence state changed

        /// <summary>
        /// Event triggered on sequence state change for full download v3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void seqFullDownloadV3_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            // Every state other than SEQ_READY is answered by forcing the sequence back to
            // SEQ_IDLE below, on both the normal and the exception path, so the sequence never
            // stays parked in a transient state.
            try
            {
                // The event carries the state untyped, so it is cast to Sequence before the
                // switch; states other than READY and DOWNLOAD_WRITE fall through to the idle
                // reset only.
                DRAVEVIO.DTM500.Library.Sequence currSeq = (DRAVEVIO.DTM500.Library.Sequence)e.SeqState;
                switch (currSeq)
                {
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_READY:
                        {
                            //writting log
                            DebugTrace.LogError("Fabrikam DTM TZIDC-HART StartAlways View", "Pat seqFullDownloadV3Sequence state ready");
                            // notifying subscribers
                            if (RecordStateHandler != null)
                            {
                                // Listeners receive null event data, so a handler must not read
                                // fields from the args.
                                RecordStateHandler(this, null);
                            }
                            // write flag becomes false once the sequence is ready
                            if (blnDownloadWriteActive)
                            {
                                // Clearing happens only on READY after a write was seen, so the
                                // flag means a write is in progress for this sequence.
                                blnDownloadWriteActive = false;
                            }
                            break;
                        }
                    //Marking the write as active.
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_DOWNLOAD_WRITE:
                        {
                            // Set on the write step so the READY that follows can be recognised as
                            // the end of a download write.
                            blnDownloadWriteActive = true;
                            break;
                        }
                }
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    // The null check covers a handler firing after the sequence field has been
                    // released.
                    if (seqFullDownloadv3 != null)
                    {
                        seqFullDownloadv3.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
            catch (Exception)
            {
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (seqFullDownloadv3 != null)
                    {
                        // The catch repeats the idle reset so a failure in logging or notifying
                        // still returns a non-ready sequence to idle.
                        seqFullDownloadv3.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
        }

        /// <summary>
        /// eventhandler function for simulation sequence state changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void seqSimulation_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            // This mirrors the full download handler but notifies no listeners and writes no log
            // on READY.
            try
            {

                DRAVEVIO.DTM500.Library.Sequence currSeq = (DRAVEVIO.DTM500.Library.Sequence)e.SeqState;
                switch (currSeq)
                {
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_READY:
                        {
                            if (blnDownloadWriteActive)
                            {
                                // This shares blnDownloadWriteActive with the full download
                                // handler, so a READY here also clears a write flag set by that
                                // sequence.
                                blnDownloadWriteActive = false;
                            }
                            break;
                        }
                    //Marking the write as active.
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_DOWNLOAD_WRITE:
                        {
                            blnDownloadWriteActive = true;
                            break;
                        }
                }
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (seqSimulation != null)
                    {
                        // The reset targets seqSimulation, not currentSequence, so only the
                        // simulation sequence is returned to idle here.
                        seqSimulation.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
            catch (Exception)
            {
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (seqSimulation != null)
                    {
                        seqSimulation.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
        }

        /// <summary>
        /// Event triggered on sequence state change for parametrize download v3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void seqParametrizeDownloadV3_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            // This uses its own flag, blnPramDownloadV3WriteActive, so parametrize download writes
            // are tracked apart from full download writes.
            try
            {
                DRAVEVIO.DTM500.Library.Sequence currSeq = (DRAVEVIO.DTM500.Library.Sequence)e.SeqState;
                switch (currSeq)
                {
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_READY:
                        {

                            // Ready is logged through LogError, so this line appears in the error
                            // trace even on success.
                            DebugTrace.LogError("Fabrikam DTM TZIDC-HART StartAlways View", "PatSequence state ready");


                            // Params Download write flag becomes false once the sequence is ready
                            if (blnPramDownloadV3WriteActive)
                            {
                                // No listener is notified here, unlike the full download handler.
                                blnPramDownloadV3WriteActive = false;


                            }
                            break;
                        }
                    //Marking the write as active.
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_DOWNLOAD_WRITE:
                        {
                            blnPramDownloadV3WriteActive = true;
                            break;
                        }
                }
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (seqParametrizeDownloadv3 != null)
                    {
                        seqParametrizeDownloadv3.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
            catch (Exception)
            {
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (seqParametrizeDownloadv3 != null)
                    {
                        seqParametrizeDownloadv3.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
        }

        /// <summary>
        /// Event triggered on sequence state change for parameterize upload
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void seqParametrizeUpload_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            // Upload handlers follow a read-then-adjust pattern: UPLOAD_READ sets a read flag, and
            // the next READY starts Adjust once and then clears both flags.
            try
            {
                //Changing methodology to Adjust instead of Constructing the state.
                //Adjust does the read and invokes construct at the end.
                //For more comments see EasySetup Upload.
                DRAVEVIO.DTM500.Library.Sequence currSeq = (DRAVEVIO.DTM500.Library.Sequence)e.SeqState;
                switch (currSeq)
                {
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_READY:
                        {
                            if (blnReadActiveParUpload)
                            {
                                if (!blnAdjustInReadActiveParUpload)
                                {
                                    // The guard flag is raised before Adjust so a re-entrant READY
                                    // raised while Adjust starts cannot launch the same sequence a
                                    // second time.
                                    blnAdjustInReadActiveParUpload = true;

                                    // The read flag is cleared before Adjust, so a READY that
                                    // Adjust itself raises finds no pending read and is ignored.
                                    blnReadActiveParUpload = false;

                                    // currentSequence is dereferenced without a null check here,
                                    // unlike the idle reset below; an exception jumps to the
                                    // catch, which does nothing for READY.
                                    GeneralCodes retCode = currentSequence.Adjust();

                                    // A failed start is only logged; the flags are still cleared
                                    // below, so a later READY will not retry without a new
                                    // UPLOAD_READ.
                                    if (retCode != GeneralCodes.OK)
                                    {
                                        DebugTrace.LogError("Fabrikam DTM TZIDC-HART StartAlways View", "Failed to start Adjust for Parametrize_Upload. reason :" + retCode);
                                    }
                                    else
                                    {
                                        DebugTrace.LogError("Fabrikam DTM TZIDC-HART StartAlways View", "Started Adjust for Parametrize_Upload Sequence");
                                    }

                                    // Both flags are cleared together, so another Adjust starts
                                    // only after a fresh UPLOAD_READ.
                                    blnAdjustInReadActiveParUpload = false;

                                    blnReadActiveParUpload = false;
                                }
                            }
                            break;
                        }
                    //Marking the read as active.
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_UPLOAD_READ:
                        {
                            blnReadActiveParUpload = true;
                            break;
                        }
                }
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    // Every upload handler resets currentSequence rather than a sequence of its
                    // own, so the reset hits whichever sequence is current when the event arrives.
                    if (currentSequence != null)
                    {
                        currentSequence.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
            catch (Exception)
            {
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (currentSequence != null)
                    {
                        currentSequence.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
        }


        /// <summary>
        /// Event triggered on sequence state change for easy setup upload
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void seqEasySetupUpload_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            // This is the handler the other upload handlers refer to for the read-then-adjust
            // pattern.
            try
            {

                //Easy Setup here is configured to Adjust. Instead of finishing with the read,
                //"Adjust" for Easy Setup Upload is called once the sequence becomes ready.
                DRAVEVIO.DTM500.Library.Sequence currSeq = (DRAVEVIO.DTM500.Library.Sequence)e.SeqState;
                switch (currSeq)
                {
                    //Executes only when sequence state becomes ready.
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_READY:
                        {
                            if (blnReadActiveEasySetupUpload)
                            {
                                //Checks for possibility of executing the Adjust-Sequence only one time, otherwise there will
                                //be an exception by starting the same sequence asynchronous.
                                if (!blnDoAdjustEasySetupUpload)
                                {
                                    // Raising this flag before Adjust is what stops a second
                                    // asynchronous start of the same sequence.
                                    blnDoAdjustEasySetupUpload = true;

                                    //Finalize the reading.
                                    blnReadActiveEasySetupUpload = false;

                                    // Adjust returns a GeneralCodes value instead of throwing for
                                    // an ordinary failure; only OK counts as started.
                                    GeneralCodes retCode = currentSequence.Adjust();

                                    if (retCode != GeneralCodes.OK)
                                    {
                                        DebugTrace.LogError("Fabrikam DTM TZIDC-HART StartAlways View", "Failed to start Adjust for EasySetup_Upload. reason :" + retCode);
                                    }
                                    else
                                    {
                                        DebugTrace.LogError("Fabrikam DTM TZIDC-HART StartAlways View", "Started Adjust for EasySetup_Upload Sequence");
                                    }

                                    // The guard is released right after Adjust returns, so it only
                                    // blocks re-entry while the Adjust call is running.
                                    blnDoAdjustEasySetupUpload = false;

                                    blnReadActiveEasySetupUpload = false;
                                }
                            }
                            break;
                        }
                    //Marks the read for Easy Setup as active.
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_UPLOAD_READ:
                        {
                            blnReadActiveEasySetupUpload = true;
                            break;
                        }
                }
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (currentSequence != null)
                    {
                        currentSequence.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
            catch (Exception)
            {
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (currentSequence != null)
                    {
                        currentSequence.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
        }

        /// <summary>
        /// Event triggered on sequence state change for Identify upload
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void seqIdentifyUpload_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                //Changing methodology to Adjust instead of Constructing the state.
                //Adjust does the read and invokes construct at the end.
                //For more comments see EasySetup Upload.
                DRAVEVIO.DTM500.Library.Sequence currSeq = (DRAVEVIO.DTM500.Library.Sequence)e.SeqState;
                switch (currSeq)
                {
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_READY:
                        {
                            // Adjust only starts if an UPLOAD_READ was seen since the last READY;
                            // a READY on its own does nothing.
                            if (blnReadActiveIdentifyUpload)
                            {
                                if (!blnDoAdjustIdentifyUpload)
                                {
                                    // Setting this before Adjust blocks a nested READY from
                                    // starting Adjust again.
                                    blnDoAdjustIdentifyUpload = true;

                                    blnReadActiveIdentifyUpload = false;

                                    GeneralCodes retCode = currentSequence.Adjust();

                                    if (retCode != GeneralCodes.OK)
                                    {
                                        DebugTrace.LogError("Fabrikam DTM TZIDC-HART StartAlways View", "Failed to start Adjust for Identify_Upload. reason :" + retCode);
                                    }
                                    else
                                    {
                                        DebugTrace.LogError("Fabrikam DTM TZIDC-HART StartAlways View", "Started Adjust for Identify_Upload Sequence");
                                    }

                                    blnDoAdjustIdentifyUpload = false;

                                    blnReadActiveIdentifyUpload = false;
                                }
                            }
                            break;
                        }
                    //Marking the read as active.
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_UPLOAD_READ:
                        {
                            blnReadActiveIdentifyUpload = true;
                            break;
                        }
                }
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (currentSequence != null)
                    {
                        currentSequence.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
            catch (Exception)
            {
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (currentSequence != null)
                    {
                        currentSequence.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
        }

        /// <summary>
        /// Event triggered on sequence state change for user curve
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void seqUploadUserCurve_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            //Changing methodology to Adjust instead of Constructing the state.
            //Adjust does the read and invokes construct at the end.
            //For more comments see EasySetup Upload.
            try
            {
                DRAVEVIO.DTM500.Library.Sequence currSeq = (DRAVEVIO.DTM500.Library.Sequence)e.SeqState;
                switch (currSeq)
                {
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_READY:
                        {
                            // The user curve read uses its own flag pair, so it does not interfere
                            // with the other upload handlers.
                            if (blnReadActiveUploadUserCurve)
                            {
                                if (!blnDoAdjustUploadUserCurve)
                                {
                                    // Raised before Adjust to block re-entry during the call.
                                    blnDoAdjustUploadUserCurve = true;

                                    blnReadActiveUploadUserCurve = false;

                                    GeneralCodes retCode = currentSequence.Adjust();

                                    if (retCode != GeneralCodes.OK)
                                    {
                                        DebugTrace.LogError("Fabrikam DTM TZIDC-HART StartAlways View", "Failed to start Adjust for UploadUserCurve. reason :" + retCode);
                                    }
                                    else
                                    {
                                        DebugTrace.LogError("Fabrikam DTM TZIDC-HART StartAlways View", "Started Adjust for UploadUserCurve Sequence");
                                    }

                                    blnDoAdjustUploadUserCurve = false;

                                    blnReadActiveUploadUserCurve = false;
                                }
                            }
                            break;
                        }
                    //Marking the read as active.
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_UPLOAD_READ:
                        {
                            blnReadActiveUploadUserCurve = true;
                            break;
                        }
                }
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (currentSequence != null)
                    {
                        currentSequence.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
            catch (Exception)
            {
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (currentSequence != null)
                    {
                        currentSequence.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
        }

        /// <summary>
        /// Event triggered on sequence state change for software version upload
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void seqSoftwareVersionUpload_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            try
            {
                //Changing methodology to Adjust instead of Constructing the state.
                //Adjust does the read and invokes construct at the end.
                //For more comments see EasySetup Upload.
                DRAVEVIO.DTM500.Library.Sequence currSeq = (DRAVEVIO.DTM500.Library.Sequence)e.SeqState;
                switch (currSeq)
                {
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_READY:
                        {
                            // This uses its own flags, but its log text names Parametrize_Upload,
                            // so the trace cannot tell these two apart.
                            if (blnReadActiveVersionUpload)
                            {
                                if (!blnAdjustInReadActiveVersionUpload)
                                {
                                    // Raised before Adjust to block re-entry while Adjust runs.
                                    blnAdjustInReadActiveVersionUpload = true;

                                    blnReadActiveVersionUpload = false;

                                    GeneralCodes retCode = currentSequence.Adjust();

                                    if (retCode != GeneralCodes.OK)
                                    {
                                        DebugTrace.LogError("Fabrikam DTM TZIDC-HART StartAlways View", "Failed to start Adjust for                                  Parametrize_Upload. reason :" + retCode);
                                    }
                                    else
                                    {
                                        DebugTrace.LogError("Fabrikam DTM TZIDC-HART StartAlways View", "Started Adjust for                                          Parametrize_Upload Sequence");
                                    }

                                    blnAdjustInReadActiveVersionUpload = false;

                                    blnReadActiveVersionUpload = false;
                                }
                            }
                            break;
                        }
                    //Marking the read as active.
                    case DRAVEVIO.DTM500.Library.Sequence.SEQ_UPLOAD_READ:
                        {
                            blnReadActiveVersionUpload = true;
                            break;
                        }
                }
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (currentSequence != null)
                    {
                        currentSequence.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
            catch (Exception)
            {
                //Set state to idle if state is not ready.
                if (e.SeqState != DRAVEVIO.DTM500.Library.Sequence.SEQ_READY)
                {
                    if (currentSequence != null)
                    {
                        currentSequence.DOAction(DRAVEVIO.DTM500.Library.Sequence.SEQ_IDLE);
                    }
                }
            }
        }

        #endregion

        #region menu state

        /// <summary>
        /// Menu States for the Menu Bar
        /// </summary>
        internal enum MenuStatusMasks
        {
            /// <summary>
            /// These are bit flags with one bit each, so they can be combined; for example
            /// IsVisible | IsActive is 0x3.
            /// </summary>
            IsVisible = 0x1,
            IsActive = 0x2,
            IsChecked = 0x4
        }

        #endregion

        #endregion event handling defintion

    }

}
