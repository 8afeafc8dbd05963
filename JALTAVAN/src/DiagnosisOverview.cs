/*
 * Shows a diagnosis tree and, while recording is switched on, logs each new non-zero diagnosis
 * condition as a row that can be sorted, printed, saved as comma-separated text or cleared. The
 * framework calls SetAppletItemManagRef, which creates dtgItems, registers the tree with the
 * applet item manager and registers the ALARM_BELL_ENABLE item. InitializeOverview loads texts and
 * images, attaches the column sorter and subscribes to the tree's update event. The tree then
 * reports a node and an integer value. The handler compares the value with the last one stored for
 * that condition, plays a sound if the bell is enabled, and inserts a row at the top. Destroy
 * unregisters the tree and drops the shared references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Media;
using Telerik.WinControls.UI;
using DRAVEVIO.DTM500.Library;
namespace JALTAVAN
{
    /// <summary>
    /// This control is Diagnosis control.
    /// </summary>
    public sealed class DiagnosisOverview : UserControl, IView, IResource, IContextHelp
    {
        /// <summary>
        /// Created in SetAppletItemManagRef. Read for the bell setting and the message and file
        /// dialogs. Disposed and set to null in Destroy.
        /// </summary>
        private DTGSVItems dtgItems;
        /// <summary>
        /// Created in InitializeOverview. Its SortColumn and Order persist between column clicks
        /// and the trimming step in the update handler.
        /// </summary>
        private ListViewColumnSorter lstviewsorter;
        /// <summary>
        /// Source of every localized string and image used here. Set by InitializeOverview and
        /// again by UpdateDisplay.
        /// </summary>
        private IAlwaysView objAlwaysview;
        private IContainer components;
        private ImageList imglstIcons;
        private GroupBox gbxDiagnosisRecording;
        private CheckBox chkDiagnosisRecording;
        private Button btnDelete;
        private Button btnPrint;
        private Button btnSave;
        internal DiagnosisTree diagOverviewTree;
        private PrintableListView prntlstviewDiagnosisRec;
        private ColumnHeader clmSeverity;
        private ColumnHeader clmCondition;
        private ColumnHeader clmPosCause;
        private ColumnHeader clmSugAction;
        private ColumnHeader clmTimeStamp;
        /// <summary>
        /// Last value reported for each of 15 conditions; the slot index is fixed by the if/else
        /// chain in the update handler. All slots start at 0, so a first report of 0 counts as no
        /// change. Clearing the list does not reset these slots.
        /// </summary>
        private int[] intarrDiagData = new int[15];

        public DiagnosisOverview()
        {
            // Builds the controls with placeholder texts; the real texts and button images are
            // applied later by UpdateDisplay.
            InitializeComponent();
        }

        /// <summary>
        /// Initialize the overview control
        /// </summary>
        /// <param name="objAlwaysView"></param>
        internal void InitializeOverview(IAlwaysView objAlwaysView)
        {
            // The handler is subscribed before the tree's Initialize call, so any update the tree
            // raises while initializing already reaches it. ConfigFileName must be assigned here
            // because InitializeComponent leaves it null.
            try
            {
                objAlwaysview = objAlwaysView;
                UpdateDisplay(objAlwaysview);
                lstviewsorter = new ListViewColumnSorter();
                prntlstviewDiagnosisRec.ListViewItemSorter = lstviewsorter;
                diagOverviewTree.UpdateDiagRecordingHandler += new UpdateDiagRecording(diagOverviewTree_UpdateDiagRecordingHandler);
                diagOverviewTree.ConfigFileName = "DRAVEVIO TZIDC-HART DiagnosisConfig.xml";
                diagOverviewTree.Initialize(objAlwaysView, Enum_DiagnosisControlType.Overview);
            }
            catch (NullReferenceException ex)
            {
                // Only NullReferenceException is caught; setup stops at the failing step and
                // whatever was already done stays in place.
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Exception Occured in                                  InitializeOverview :" + ex.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Stack Trace :" + ex.StackTrace);

            }
        }
        /// <summary>
        /// Diplay resources
        /// </summary>
        /// <param name="objAlwaysView"></param>
        internal void UpdateDisplay(IAlwaysView objAlwaysView)
        {
            // Replaces the stored view as well, so later resource lookups use the view passed
            // here. Column indexes 0 to 4 follow the AddRange order in InitializeComponent:
            // severity, condition, cause, action, timestamp.
            objAlwaysview = objAlwaysView;
            chkDiagnosisRecording.Text = objAlwaysView.LoadResString("DTM_DIAG_REC");
            btnDelete.Image = (Image)objAlwaysView.LoadResImage("DTM_IMG_DELETE");
            btnPrint.Image = (Image)objAlwaysView.LoadResImage("DTM_IMG_PRINT");
            btnSave.Image = (Image)objAlwaysView.LoadResImage("DTM_IMG_SAVE");
            prntlstviewDiagnosisRec.Columns[0].Text = objAlwaysView.LoadResString("DTM_DIAG_SEVERITY");
            prntlstviewDiagnosisRec.Columns[1].Text = objAlwaysView.LoadResString("DTM_DIAG_COND");
            prntlstviewDiagnosisRec.Columns[2].Text = objAlwaysView.LoadResString("DTM_DIAG_POSS_CAUSE");
            prntlstviewDiagnosisRec.Columns[3].Text = objAlwaysView.LoadResString("DTM_DIAG_SUGG_ACT");
            prntlstviewDiagnosisRec.Columns[4].Text = objAlwaysView.LoadResString("DTM_DIAG_TIMESTAMP");
        }
        /// <summary>
        /// Keeps the Delete, Print and Save buttons in step with the row count; it is called after
        /// each insert and after a clear, and the designer starts all three disabled.
        /// </summary>
        private void ListViewupdated()
        {
            if (prntlstviewDiagnosisRec.Items.Count > 0)
            {
                btnDelete.Enabled = true;
                btnPrint.Enabled = true;
                btnSave.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
                btnPrint.Enabled = false;
                btnSave.Enabled = false;
            }
        }
        /// <summary>
        /// Update values to list view.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="value"></param>
        private void diagOverviewTree_UpdateDiagRecordingHandler(RadTreeNode node, int value)
        {
            try
            {
                // Each branch compares the node name with a localized resource string. The string
                // is fetched again for every comparison, so one event can cost up to 15 lookups. A
                // node whose name matches none of them leaves isMessageChanged false, and nothing
                // is recorded.
                bool isMessageChanged = false;
                if (node.Name.Equals(objAlwaysview.LoadResString("DTM_GENERALMALFUNCTION")))
                {
                    if (intarrDiagData[0] != value)
                    {
                        intarrDiagData[0] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_POSITIONOUTOFRANGE")))
                {
                    if (intarrDiagData[1] != value)
                    {
                        intarrDiagData[1] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_POSITIONINGTIMEOUT")))
                {
                    if (intarrDiagData[2] != value)
                    {
                        intarrDiagData[2] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_SETPOINTINVALID")))
                {
                    if (intarrDiagData[3] != value)
                    {
                        intarrDiagData[3] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_LEAKAGEDETECTED")))
                {
                    if (intarrDiagData[4] != value)
                    {
                        intarrDiagData[4] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_FRICTIONALARM")))
                {
                    if (intarrDiagData[5] != value)
                    {
                        intarrDiagData[5] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_MOVEMENTCOUNTEREXCEEDED")))
                {
                    if (intarrDiagData[6] != value)
                    {
                        intarrDiagData[6] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_TOTALTRAVELCOUNTEREXCEEDED")))
                {
                    if (intarrDiagData[7] != value)
                    {
                        intarrDiagData[7] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_LIMITSWITCHSW1ACTIVE")))
                {
                    if (intarrDiagData[8] != value)
                    {
                        intarrDiagData[8] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_LIMITSWITCHSW2ACTIVE")))
                {
                    if (intarrDiagData[9] != value)
                    {
                        intarrDiagData[9] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_TEMPERATUREALARM")))
                {
                    if (intarrDiagData[10] != value)
                    {
                        intarrDiagData[10] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_POSITIONERINACTIVE")))
                {
                    if (intarrDiagData[11] != value)
                    {
                        intarrDiagData[11] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_SAFETYPOSITIONACTIVATED")))
                {
                    if (intarrDiagData[12] != value)
                    {
                        intarrDiagData[12] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_DIGITALINPUTACTIVE")))
                {
                    if (intarrDiagData[13] != value)
                    {
                        intarrDiagData[13] = value;
                        isMessageChanged = true;
                    }
                }
                else if (node.Name.Equals(objAlwaysview.LoadResString("DTM_SIMULATIONACTIVATED")))
                {
                    if (intarrDiagData[14] != value)
                    {
                        intarrDiagData[14] = value;
                        isMessageChanged = true;
                    }
                }
                // Only a change to a non-zero value is announced. Example for slot 4: it holds 0
                // and 3 arrives, so a sound and a row follow. Another 3 does nothing. A 0 resets
                // the slot silently, and a later 3 is recorded again.
                if (isMessageChanged && 0 != value)
                {
                    // The bell setting comes from the item registered in SetAppletItemManagRef and
                    // is converted with the frame culture. The sound plays even when recording is
                    // unchecked.
                    object obj = dtgItems.GetItemCurrentValue("ALARM_BELL_ENABLE");
                    bool isBellEnable = Convert.ToBoolean(obj, objAlwaysview.CurrentFrameCulture);
                    if (isBellEnable)
                    {
                        SystemSounds.Asterisk.Play();
                    }
                    // With recording unchecked, the slot is still updated, so a condition that
                    // stays active is not recorded later when the box is checked unless its value
                    // changes again.
                    if (chkDiagnosisRecording.Checked)
                    {
                        // The node's Tag must be a DiagNodeProperties whose MessageCondition can
                        // be indexed by value. An out-of-range value throws, and the catch blocks
                        // below log it; the slot has already been updated by then.
                        DiagNodeProperties tags = (DiagNodeProperties)node.Tag;
                        // Commas in every cell become semicolons so that btnSave_Click, which
                        // joins cells with plain commas, still writes exactly five fields per
                        // line.
                        ListViewItem item = new ListViewItem(new string[]{tags.MessageCondition[value].severity.Replace(',', ';'), 
                            tags.DisplayText.Replace(',', ';'),
                            tags.MessageCondition[value].diagCause.Replace(',', ';'),
                            tags.MessageCondition[value].diagAction.Replace(',', ';'),
                            DateTime.Now.ToString().Replace(',', ';')}
                                        );
                        // This timestamp, not the display text, is what the trimming step compares
                        // to find the oldest rows.
                        item.Tag = DateTime.Now;
                        // The list is kept to about 50 rows. At 100 rows, the 51 oldest rows
                        // are removed, leaving 49. The insert below then brings the
                        // count to 50.
                        if (prntlstviewDiagnosisRec.Items.Count >= 100)
                        {
                            // Column 4 is the timestamp column, which makes it the column passed
                            // to the click handler below.
                            ColumnClickEventArgs eT;
                            eT = new ColumnClickEventArgs(4);
                             // Sorting goes through the column-click handler, so it uses and
                             // changes the sorter's state. Column 4 sorts ascending if it is not
                             // the current sort column; otherwise the current order is reversed.
                             // The rows removed are chosen by their recorded time, not by this order.
                             prntlstviewDiagnosisRec_ColumnClick(new object(), eT);
                            // Rows are copied to a separate list so they can be ordered by time
                            // and removed from Items without changing the collection being walked.
                            List<ListViewItem> byAge = new List<ListViewItem>();
                            foreach (ListViewItem row in prntlstviewDiagnosisRec.Items)
                            {
                                byAge.Add(row);
                            }
                            // Oldest first. The cast assumes every row's Tag is a DateTime, which
                            // holds because rows are only added by this handler.
                            byAge.Sort(delegate(ListViewItem a, ListViewItem b) { return ((DateTime)a.Tag).CompareTo((DateTime)b.Tag); });
                            // byAge is not shrunk by the removals, so its Count stays fixed for
                            // the loop, and exactly the 49 newest rows are kept.
                            for (int i = 0; i < byAge.Count - 49; i++)
                            {
                                prntlstviewDiagnosisRec.Items.Remove(byAge[i]);
                            }
                        }
                        // Index 0 puts the newest event first in the unsorted list.
                        prntlstviewDiagnosisRec.Items.Insert(0, item);
                        ListViewupdated();
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                // Each caught exception type is logged and the event is dropped; other exception
                // types, such as a failed cast or conversion, propagate to the tree that raised
                // the event.
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Exception Occured in                            diagOverviewTree_UpdateDiagRecordingHandler :" + ex.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Stack Trace :" + ex.StackTrace);
            }
            catch (IndexOutOfRangeException ie)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Exception Occured in                            diagOverviewTree_UpdateDiagRecordingHandler :" + ie.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Stack Trace :" + ie.StackTrace);
            }
            catch (ArgumentOutOfRangeException ao)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Exception Occured in                            diagOverviewTree_UpdateDiagRecordingHandler :" + ao.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Stack Trace :" + ao.StackTrace);
            }
        }
        /// <summary>
        /// Sorting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void prntlstviewDiagnosisRec_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            try
            {
                // Clicking the current sort column flips its order, while any other column becomes
                // the sort column in ascending order. The update handler also calls this directly
                // with column 4 when trimming.
                if (e.Column == lstviewsorter.SortColumn)
                {
                    if (lstviewsorter.Order == SortOrder.Ascending)
                        lstviewsorter.Order = SortOrder.Descending;
                    else
                        lstviewsorter.Order = SortOrder.Ascending;
                }
                else
                {
                    lstviewsorter.SortColumn = e.Column;
                    lstviewsorter.Order = SortOrder.Ascending;
                }
                // Reorders the rows with the sorter attached in InitializeOverview; the rows stay
                // in this order for printing and saving.
                prntlstviewDiagnosisRec.Sort();
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Exception Occured in                            prntlstviewDiagnosisRec_ColumnClick :" + ex.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Stack Trace :" + ex.StackTrace);
            }
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Prints the list in its current order; the button is only enabled while rows exist.
            prntlstviewDiagnosisRec.Print();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {

            // Button2 makes No the default. Any result other than No clears every row, and the
            // stored condition values stay as they are.
            DialogResult result = dtgItems.Dialog.DTGMessageBox(objAlwaysview.LoadResString("DTM_DIAG_DEL_DIAG_REC"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, (MessageBoxOptions)0, objAlwaysview.LoadResString("DTM_CONFIRMATIOM"), "", 0);
            if (result == DialogResult.No)
            {
                return;
            }
            prntlstviewDiagnosisRec.Items.Clear();
            ListViewupdated();
        }

        /// <summary>
        /// Writes a header from the localized column names, then one line per row with its five
        /// cells joined by commas, in the list's current display order.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            StreamWriter streamWriter = null;
            try
            {
                ICComDlg objDialog = dtgItems.Dialog.ComDlg;
                objDialog.AddExtension = true;
                // Index 1 of this filter selects .csv; DefaultExt with AddExtension appends .csv
                // when the user types a name without an extension.
                objDialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
                objDialog.DefaultExt = ".csv";
                objDialog.Title = objAlwaysview.LoadResString("DTM_SAVE_AS");
                // Only Cancel aborts. The writer has not been created yet, so the finally block
                // has nothing to close.
                DialogResult result = (DialogResult)objDialog.ShowSaveFileDialog();
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                string filepath = objDialog.FileName;

                // This constructor creates the file or overwrites an existing one, and writes
                // UTF-8.
                streamWriter = new StreamWriter(filepath);

                string delimitedData = objAlwaysview.LoadResString("DTM_DIAG_SEVERITY") + "," + 
                                        objAlwaysview.LoadResString("DTM_DIAG_COND") + "," +
                                        objAlwaysview.LoadResString("DTM_DIAG_POSS_CAUSE") + "," +
                                        objAlwaysview.LoadResString("DTM_DIAG_SUGG_ACT") + "," +
                                        objAlwaysview.LoadResString("DTM_DIAG_TIMESTAMP");
                streamWriter.WriteLine(delimitedData);
                for (int index = 0; index < prntlstviewDiagnosisRec.Items.Count; ++index)
                {
                    delimitedData = string.Empty;
                    // The first cell is appended without a leading comma and each later cell gets
                    // one, giving "a,b,c,d,e".
                    StringBuilder line = new StringBuilder(delimitedData);

                    ListViewItem listViewItems = prntlstviewDiagnosisRec.Items[index];
                    // Every row has five subitems because the update handler always builds rows
                    // from five strings.
                    for (int i = 0; i < 5; ++i)
                    {
                        if (line.Length == 0)
                        {
                            line.Append(listViewItems.SubItems[i].Text);
                        }
                        else
                        {
                            line.Append("," + listViewItems.SubItems[i].Text);
                        }
                    }
                    delimitedData = line.ToString();
                    streamWriter.WriteLine(delimitedData);
                }
                // Closing here and again in finally is harmless, since closing an already closed
                // writer does nothing more.
                streamWriter.Close();
            }
            catch (NullReferenceException ex)
            {
                // On any of these errors the export stops and is only logged; the lines written so
                // far stay in the file.
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Exception Occured in                            btnSave_Click :" + ex.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Stack Trace :" + ex.StackTrace);
            }
            catch (IndexOutOfRangeException ie)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Exception Occured in                            btnSave_Click :" + ie.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Stack Trace :" + ie.StackTrace);
            }
            catch (IOException io)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Exception Occured in                            btnSave_Click :" + io.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Stack Trace :" + io.StackTrace);
            }
            catch (UnauthorizedAccessException ua)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Exception Occured in                            btnSave_Click :" + ua.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Stack Trace :" + ua.StackTrace);
            }
            finally
            {
                // Runs on success, on a logged error and on an exception that is not caught, so
                // the file handle is always released once opened.
                if (null != streamWriter)
                {
                    streamWriter.Close();
                }
            }
        }
        /// <summary>
        /// Unregisters the tree through the manager held by dtgItems before disposing it, because
        /// that manager is only reachable through dtgItems. Tree events arriving after this find
        /// null references and are caught by the handler.
        /// </summary>
        ViewResult IView.Destroy()
        {
            if (null != dtgItems)
            {
                dtgItems.AppletItemManager.fncUnRegisterView(diagOverviewTree);
                dtgItems.Dispose();
                dtgItems = null;
            }
            diagOverviewTree.CleanUp();
            objAlwaysview = null;
            lstviewsorter = null;
            return ViewResult.View_OK;
        }

        /// <summary>
        /// No work on hide; the recorded rows and stored condition values survive.
        /// </summary>
        ViewResult IView.Hide()
        {
            return ViewResult.View_OK;
        }

        /// <summary>
        /// Item changes are not handled here; diagnosis updates reach this control only through the
        /// tree's UpdateDiagRecordingHandler event.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.View_OK;
        }

        /// <summary>
        /// Wraps the manager with this view's handle and registers the tree as a view. A failure to
        /// register ALARM_BELL_ENABLE is only logged, and the method still returns View_OK.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                dtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                if (null == dtgItems)
                {
                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Failed to retrieve any items                    using DTGSVItems ");
                    return ViewResult.DataManager_Error;
                }
                clsAppletItemManager.fncRegisterView(diagOverviewTree);
                if (null == dtgItems.Register(DataTypeId.Enumeration, "ALARM_BELL_ENABLE", false, DTGSVItemType.SvCommandItem))
                {
                    DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Failed to Register ALARM_BELL_ENABLE");
                }
                return ViewResult.View_OK;
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Exception Occured in IView.                     SetAppletItemManagRef :" + ex.Message);
                DebugTrace.LogError("DRAVEVIO DTM TZIDC-HART->Diagnosis->Overview", "Stack Trace :" + ex.StackTrace);
                return ViewResult.DataManager_Error;
            }
        }

        /// <summary>
        /// No work on show; the display keeps whatever state it had.
        /// </summary>
        ViewResult IView.Show()
        {
            return ViewResult.View_OK;
        }


        /// <summary>
        ///   Called by Framwork to get the icon used for the User control
        /// </summary>
        /// <param name="ResourceId">resource ID as defined in resource.dll</param>
        /// <returns>Icon</returns>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // Resource requests are forwarded to the parent control. A parent that is not an
            // IResource causes an InvalidCastException, and a missing parent causes a
            // NullReferenceException.
            return ((IResource)Parent).GetIconFromResource(ResourceId);
        }

        /// <summary>
        ///   Called by the Framework to get the image used in the User Control
        /// </summary>
        /// <param name="ResourceId">resource ID as defined in resource.dll</param>
        /// <returns>Image</returns>
        Image IResource.GetImageFromResource(string ResourceId)
        {
            // Same forwarding as the icon lookup, with the same requirement on Parent.
            return ((IResource)Parent).GetImageFromResource(ResourceId);
        }

        /// <summary>
        /// called by the framework to get the text used in the User Control
        /// </summary>
        /// <param name="ResourceId">   resource ID as defined in resource.dll </param>
        /// <returns>text</returns>
        string IResource.GetTextFromResource(string ResourceId)
        {
            // Same forwarding as the icon lookup, with the same requirement on Parent.
            return ((IResource)Parent).GetTextFromResource(ResourceId);
        }

        void IResource.IsLaunchedFromEasySetUp()
        {
            //Do nothing here.
        }

        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                //Do nothing here.
            }
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            //Do nothing here.
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
            //Do nothing here.
        }
        /// <summary>
        /// The ref arguments are not assigned, so the caller keeps the values it passed in.
        /// </summary>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            //Do nothing here.
        }

        /// <summary>
        /// Constant help index reported to the framework for this page.
        /// </summary>
        int IContextHelp.ContextHelpID
        {
            get
            {
                return Constants.DIAGNOSIS_OVERVIEW_HELPINDEX;
            }
        }

        /// <summary>
        /// Disposes the components container, which holds the image list. Child controls are
        /// disposed by the UserControl base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed 581 by 551 control, since its minimum and maximum sizes are equal. The
        /// tree fills the upper area and the recording group the lower. The three buttons start
        /// disabled, and the list view is wired to the column-click sort.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DiagnosisOverview));
            imglstIcons = new ImageList(components);
            gbxDiagnosisRecording = new GroupBox();
            prntlstviewDiagnosisRec = new PrintableListView();
            clmSeverity = new ColumnHeader();
            clmCondition = new ColumnHeader();
            clmPosCause = new ColumnHeader();
            clmSugAction = new ColumnHeader();
            clmTimeStamp = new ColumnHeader();
            btnPrint = new Button();
            btnSave = new Button();
            btnDelete = new Button();
            chkDiagnosisRecording = new CheckBox();
            diagOverviewTree = new DiagnosisTree();
            gbxDiagnosisRecording.SuspendLayout();
            SuspendLayout();
            // 
            // imglstIcons
            // 
            imglstIcons.ImageStream = (ImageListStreamer)resources.GetObject("imglstIcons.ImageStream");
            imglstIcons.TransparentColor = Color.Transparent;
            imglstIcons.Images.SetKeyName(0, "");
            imglstIcons.Images.SetKeyName(1, "");
            imglstIcons.Images.SetKeyName(2, "");
            imglstIcons.Images.SetKeyName(3, "");
            imglstIcons.Images.SetKeyName(4, "");
            imglstIcons.Images.SetKeyName(5, "Blank.ico");
            // 
            // gbxDiagnosisRecording
            // 
            gbxDiagnosisRecording.Controls.Add(prntlstviewDiagnosisRec);
            gbxDiagnosisRecording.Controls.Add(btnPrint);
            gbxDiagnosisRecording.Controls.Add(btnSave);
            gbxDiagnosisRecording.Controls.Add(btnDelete);
            gbxDiagnosisRecording.Controls.Add(chkDiagnosisRecording);
            gbxDiagnosisRecording.Location = new Point(17, 404);
            gbxDiagnosisRecording.Name = "gbxDiagnosisRecording";
            gbxDiagnosisRecording.Size = new Size(548, 126);
            gbxDiagnosisRecording.TabIndex = 1;
            gbxDiagnosisRecording.TabStop = false;
            // 
            // prntlstviewDiagnosisRec
            // 
            prntlstviewDiagnosisRec.Columns.AddRange(new ColumnHeader[] { clmSeverity, clmCondition, clmPosCause, clmSugAction, clmTimeStamp });
            prntlstviewDiagnosisRec.Dock = DockStyle.Fill;
            prntlstviewDiagnosisRec.FitToPage = true;
            prntlstviewDiagnosisRec.GridLines = true;
            prntlstviewDiagnosisRec.Location = new Point(3, 16);
            prntlstviewDiagnosisRec.Name = "prntlstviewDiagnosisRec";
            prntlstviewDiagnosisRec.Size = new Size(542, 107);
            prntlstviewDiagnosisRec.TabIndex = 2;
            prntlstviewDiagnosisRec.Title = "";
            prntlstviewDiagnosisRec.UseCompatibleStateImageBehavior = false;
            prntlstviewDiagnosisRec.View = View.Details;
            prntlstviewDiagnosisRec.ColumnClick += new ColumnClickEventHandler(prntlstviewDiagnosisRec_ColumnClick);
            // 
            // column headers
            // 
            clmCondition.Width = 120;
            clmPosCause.Width = 130;
            clmSugAction.Width = 130;
            clmTimeStamp.Width = 100;
            // 
            // btnPrint
            // 
            btnPrint.Enabled = false;
            btnPrint.Location = new Point(478, -3);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(19, 18);
            btnPrint.TabIndex = 4;
            btnPrint.UseVisualStyleBackColor = true;
            btnPrint.Click += new EventHandler(btnPrint_Click);
            // 
            // btnSave
            // 
            btnSave.Enabled = false;
            btnSave.Location = new Point(500, -3);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(19, 18);
            btnSave.TabIndex = 3;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnDelete
            // 
            btnDelete.Enabled = false;
            btnDelete.Location = new Point(522, -3);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(19, 18);
            btnDelete.TabIndex = 2;
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // chkDiagnosisRecording
            // 
            chkDiagnosisRecording.AutoSize = true;
            chkDiagnosisRecording.Location = new Point(6, -2);
            chkDiagnosisRecording.Name = "chkDiagnosisRecording";
            chkDiagnosisRecording.Size = new Size(180, 17);
            chkDiagnosisRecording.TabIndex = 1;
            chkDiagnosisRecording.Text = "DTM_DIAG_REC";
            chkDiagnosisRecording.TextAlign = ContentAlignment.TopLeft;
            chkDiagnosisRecording.UseVisualStyleBackColor = true;
            // 
            // diagOverviewTree
            // 
            diagOverviewTree.BackColor = Color.FromArgb(240, 240, 240);
            diagOverviewTree.ConfigFileName = null;
            diagOverviewTree.Location = new Point(17, 12);
            diagOverviewTree.Name = "diagOverviewTree";
            diagOverviewTree.Size = new Size(546, 389);
            diagOverviewTree.TabIndex = 0;
            // 
            // DiagnosisOverview
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 240, 240);
            Controls.Add(diagOverviewTree);
            Controls.Add(gbxDiagnosisRecording);
            MaximumSize = new Size(581, 551);
            MinimumSize = new Size(581, 551);
            Name = "DiagnosisOverview";
            Size = new Size(581, 551);
            gbxDiagnosisRecording.ResumeLayout(false);
            gbxDiagnosisRecording.PerformLayout();
            ResumeLayout(false);
        }
    }
}
