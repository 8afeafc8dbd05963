using System;
using DRAVEVIO.DTM500.Library;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace JALTAVAN
{
	//-------------------------------------------------------------------------------class AlwaysView
    /// <summary>
    /// This is the AlwaysView class. This is used to initialize the Always View.
    /// </summary>
    /// 
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
	[Guid("91E11F4B-8A56-448F-BCBE-291C3C0262A1")]
	[ProgId("ZALTERIA.Applet")]
	public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
	{
        #region GEneral Declarations ,For Developer it's not :-D
        private IAppletItemManager appletItemManag = null;
        private DTGRecordManager objRecordManager = null;
        private DTGSequenceManager objSequenceManager = null;
        private IResourceServer objResourseServer = null;
        private DTGMenuManager menuManager = null;
        /// <summary>
        /// Both values start at 0 until the device or frame supplies real ones.
        /// </summary>
        private int intCountrycode = 0;
        private int intCurrDataSource = 0;
        private IFDTManagerCallback objFDTManagerCallback = null;
        private ItemListtype enumType = ItemListtype.ForParameter;
        private bool blnReadActiveEasySetupUpload = false;
        private double dblErrorCounter = 0.0;
        private double dblMyErrorHandling = 0.0;
        private bool blnFirstRead = false;
        private bool blnDisposed = false;
        private int intSoftwareRev;
        private DTGSequence currentSequence = null;
        private DTGRecord currentRecord = null;
        private Enum_struct[] responseCodeEntries;
        /// <summary>
        /// This holds 128 response code texts, indexed 0 to 127. Any index outside that range
        /// throws.
        /// </summary>
        private string[] strarrResponseCodesAr = new string[128];
        private bool blnCheckEmpty = false;
        private bool blnReadActiveMainUpload = false;
        private bool blnDoAdjustEasySetupUpload = false;
        private bool blnReadActiveIdentifyUpload = false;
        private bool blnDoAdjustIdentifyUpload = false;
        private bool blnReadActiveParUpload = false;
        private bool blnAdjustInReadActiveParUpload = false;
        private bool blnDoAdjustUploadUserCurve = false;
        private bool blnReadActiveUploadUserCurve = false;
        private bool blnDataSetChanged = false;
        private bool blnReadActiveVersionUpload = false;
        private bool blnAdjustInReadActiveVersionUpload = false;
        private int intOldDataSource;
        private SV4USER objUserLevel;
        private bool blnPramDownloadV3WriteActive = false;
        private bool blnDownloadWriteActive = false;
        private bool blnDelayRequired = false;
        /// <summary>
        /// This starts as true, so the connect sequence runs on the first connection unless this
        /// flag is cleared first.
        /// </summary>
        private bool blnStartConnectSeq = true;
        private bool blnSequencesRegistered = false;
        private bool blnRecordsregistered = false;

        /// <summary>
        /// This is static, so every AlwaysView instance in the process shares one value.
        /// </summary>
        private static byte bytOldByt2 = 0;

        private int intKpUpCount;
        private int intKpUpFloatCount;
        private DTGSequence seqParametrizeDownloadv3;
        private DTGSequence seqFullDownloadv3;
        private DTGSequence seqSimulation;

        #endregion

        private EventHandler<FrameCultureArgs> frameCultureHandlers;
        private EventHandler<UserLevelArgs> userLevelChanged;
        private EventHandler<EventArgs> RecordStateHandler;
        private EventHandler<EventArgs> fullUploadHandlers;

        //event Handler for Frame Culture Change
        public event EventHandler<FrameCultureArgs> FrameCultureChanged
        {
            // These custom accessors keep handlers in private delegate fields. A field stays null
            // until a handler is added, so check for null before raising the event.
            add { frameCultureHandlers += value; }
            remove { frameCultureHandlers -= value; }
        }

        //event Handler for UserLevel Change
        public event EventHandler<UserLevelArgs> UserLevelUpdate
        {
            add { userLevelChanged += value; }
            remove { userLevelChanged -= value; }
        }

        //event Handler for Full Down Load
        public event EventHandler<EventArgs> FullDownloadCompleted
        {
            // FullDownloadCompleted is stored in RecordStateHandler, not in a field named after
            // the event. Raise this event through that field.
            add { RecordStateHandler += value; }
            remove { RecordStateHandler -= value; }
        }

        //evnet Handle for Full Upload
        public event EventHandler<EventArgs> FullUploadCompleted
        {
            add { fullUploadHandlers += value; }
            remove { fullUploadHandlers -= value; }
        }

        #region "USER_LEVEL get property getter function"
        SV4USER IAlwaysView.UserLevel
        {
            // This returns null until objUserLevel is assigned.
            get { return objUserLevel; }
        }
        #endregion
        #region "CURRENT_FRAME_CULTURE get property getter"
        /// <summary>
        /// Current frame culture get property
        /// </summary>
        internal System.Globalization.CultureInfo objCurrentFrameCulture = new System.Globalization.CultureInfo("en-US");
        System.Globalization.CultureInfo IAlwaysView.CurrentFrameCulture
        {
            get { return objCurrentFrameCulture; }
        }
        #endregion
        #region "GET/SET Dtg Item Property"
        /// <summary>
        /// This is DTG Dlg object.
        /// </summary>
        private IDlg objDlg;
        /// <summary>
        /// Dlg Interface for DTG frames
        /// </summary>
        IDlg IAlwaysView.GetDTGDlg
        {
            get { return objDlg; }
        }
        #endregion
        #region "GET/SET Dtg Item Property"
        /// <summary>
        /// DTGItem Object for DTG Frames.
        /// </summary>
        private DTGSVItems dtgItems;
        /// <summary>
        /// The setter accepts null. The sequence methods dereference dtgItems once connected, so it
        /// must be assigned before then.
        /// </summary>
        public DTGSVItems DTGItems
        {
            get { return dtgItems; }
            set { dtgItems = value; }
        }
        #endregion
        #region "IsConnected"
        /// <summary>
        /// This is the IsConnected property. This property returns the connection status.
        /// </summary>
        private bool isConnected = false;
        public bool IsConnected
        {
            get
            {
                return isConnected;
            }
        }
        #endregion

        #region "Get/Set flags for DTM prepare to release functionality"
        private bool blnPrepareToRelease;

        /// <summary>
        /// indicates whether the dtm should be prepared to release or not. This may
        /// be set to true when the user wants to reboot the ID after download or 
        /// simulate the device after part download.
        /// </summary>
        public bool PreparetoRelease
        {
            get
            {
                return blnPrepareToRelease;
            }

            set
            {

                // The setter does no checks. The flag only records the request to prepare for
                // release.
                blnPrepareToRelease = value;
                return;
            }
        }


        #endregion

		#region "Constructor"
        /// <summary>
        /// AlwaysView constructor
        /// </summary>
		public AlwaysView()
        {
            // The resource server must exist before SetCulture is called on it. It starts in
            // en-US, which matches the default frame culture.
            objResourseServer = new ResourceServer();

            objResourseServer.SetCulture("en-US");
        }
		#endregion

        /// <summary>
        /// This method starts the given sequence and returns the 
        /// status of the operation.
        /// </summary>
        /// <param name="sequenceName">
        /// This is the sequence to be started.
        /// </param>
        /// <returns>
        /// This returns the status of the operation. returns success or failure.
        /// </returns>
        public GeneralCodes StartSequence(string sequenceName)
        {
            // The default result is PARAMETER_ERROR, so a call made while not connected returns
            // that code and never touches dtgItems.
            GeneralCodes result = GeneralCodes.PARAMETER_ERROR;

            // This check must come before any use of dtgItems, which may not have been set up
            // while the view is disconnected.
            if (!IsConnected)
            {
                DebugTrace.LogError("Vendor DTM TZIDC-HART StartAlways View", "Can't Start Sequence : Device State is not connected");
                return result;
            }

            //Start the sequence.
            result = dtgItems.StartSequence(sequenceName);

            if (result != GeneralCodes.SUCCESS)
            {
                DebugTrace.LogError("Vendor DTM TZIDC-HART StartAlways View", "Error in Starting Sequence " + sequenceName + "Reason: " + result);
                return result;
            }

            DebugTrace.LogError("Vendor DTM TZIDC-HART StartAlways View", "Sequence " + sequenceName + " started Successfully");
            return result;
        }

        /// <summary>
        /// This method starts the given sequence and returns the 
        /// status of the operation.
        /// </summary>
        /// <param name="sequenceName">
        /// This is the sequence to be started.
        /// </param>
        /// <returns>
        /// This returns the status of the operation. returns success or failure.
        /// </returns>
        public GeneralCodes ForceSequence(string sequenceName)
        {
            // Same rules as StartSequence: PARAMETER_ERROR when not connected, otherwise whatever
            // dtgItems.ForceSequence returns.
            GeneralCodes result = GeneralCodes.PARAMETER_ERROR;

            if (!IsConnected)
            {
                DebugTrace.LogError("Vendor DTM TZIDC-HART StartAlways View", "Can't Start Sequence : Device State is not connected");
                return result;
            }

            //Start the sequence.
            result = dtgItems.ForceSequence(sequenceName);

            if (result != GeneralCodes.SUCCESS)
            {
                DebugTrace.LogError("Vendor DTM TZIDC-HART StartAlways View", "Error in Starting Sequence " + sequenceName + "Reason: " + result);
                return result;
            }

            DebugTrace.LogError("Vendor DTM TZIDC-HART StartAlways View", "Sequence " + sequenceName + " started Successfully");
            return result;
        }

        /// <summary>
        /// This member function is used to register CMD 48 Alarm code item only once.
        /// This will save lots of CMD.
        /// </summary>
        public void RegisterUnRgisterCMD48(bool blnRegister)
        {
            if (blnRegister)
            {
                // The size argument evaluates to 2 * 10 + 5 = 25 and the count to 10. Registration
                // happens only when asked, and a null result is only logged, so the caller gets no
                // sign that it failed.
                DTGSVItem objDTGSVItem = dtgItems.Register(DataTypeId.COMMAND, "ALARM_CODE", true, (byte)(2 * 10 + 5),
                                                                (Int16)(10), DTGSVItemType.SenVarOutput);
                if (objDTGSVItem == null)
                {
                    DebugTrace.LogError("Vendor DTM TZIDC-HART StartAlways View", "Failed to Register ALARM_CODE");
                }
            }
            else
            {
                // Unregistering looks the item up by the same name used to register it. If it was
                // never registered, the lookup gives null and nothing happens, so calling with
                // false twice is harmless.
                DTGSVItem objItem = dtgItems.GetItemByName("ALARM_CODE");
                if (objItem != null)
                {
                    dtgItems.UnRegister(objItem);
                }
            }
        }
        /// <summary>
        /// used to start the diagnosis dataset comaparision sequence.
        /// </summary>
        public void CallIDTMStartAlwaysCallBackMethod()
        {

            // The status flag starts at zero, and the ref call below assigns it.
            DatasetComparisonStatusFlag objStatusFlag = 0;
            StatusInformation[] objInfo= new StatusInformation[70] ;

            //provides the comparison result on device and client dataset. 
            ((IDTMStartAlwaysCallback)this).CompareOnlineDiagnosisDataset(ref objStatusFlag, ref objInfo);

            DatasetItem[] objDatasetItem = new DatasetItem[70];

            //provides the comparison result on device and client dataset.
            ((IDTMStartAlwaysCallback)this).FetchDatasetforDiagnosisComparison(ref objDatasetItem);

        }

        ViewResult IView.Destroy()
        {
            // Destroy releases owned objects first and only then reports ViewResult.Log, so the
            // view must not be used after this call.
            DisposeObjects(true);
            return ViewResult.Log;
        }

       
        ViewResult IView.Hide()
        {
            // Hiding does not release anything, so the view can be shown again later.
            return ViewResult.Log;
        }
	}
}
