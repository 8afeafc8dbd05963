// Stand-in for the DTM framework library (DTM500): the enums, data structures and interfaces
// that the DTM's files use. The framework itself is not available; these carry every spelling the
// files use, and spellings of one meaning share one value.
using System;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>
    /// Gives the enum codes, record structs and host interfaces that the views, the applet item
    /// manager and the FDT manager pass between them, plus a trace sink. Because several names
    /// share one value, any spelling compares equal to another of the same value, so
    /// GeneralCodes.DTG_OK == GeneralCodes.OK holds. Enum.ToString on such a value may return any
    /// of its names, so logged text need not show the spelling the code used. DebugTrace.LogError
    /// only writes "component: message" to System.Diagnostics.Trace, so the line reaches whatever
    /// trace listeners are attached.
    /// </summary>
    public enum GeneralCodes
    {
        OK = 0, Ok = 0, SUCCESS = 0, Success = 0, DTG_OK = 0, Succeded = 0, c_GENERALCODE_NO_ERROR = 0,
        Failed = 1, DTG_FAIL = 1, E_FAIL = 1,
        PARAMETER_ERROR = 2,
        View_UnknownErr = 3
    }

    public enum ViewResult
    {
        OK = 0, Ok = 0, DTM500_OK = 0, Success = 0, STATUS_ok = 0, RETURN_ok = 0, VIEW_OK = 0, View_OK = 0, Log = 0,
        Failed = 1, Error = 1, Nok = 1, RETURN_false = 1, VIEW_FAILED = 1, View_Fail = 1, DTM500_ERROR_DEFAULT = 1,
        ItemNotExisting = 2,
        UnExpectedError = 3,
        VIEW_INVALID = 4,
        DataManager_Error = 5
    }

    /// <summary>Data type of an item, as a view registers it. Numbers, strings and flags.</summary>
    public enum DataTypeId
    {
        NONE = 0,
        Integer = 1, DATAID_INT = 1, CT_INT = 1, TYPE_INT = 1, DIAG_TYPE_INTEGER = 1, dtInt = 1, DTM_TYPE_LONG = 1, SVT_LONG = 1, COMMAND = 1,
        Unsigned = 2, Unsigned16 = 2, ULong = 2, DTM_ULONG = 2, eWORD = 2,
        eBYTE = 3, Char = 3, SVT_CHAR = 3,
        Float = 4, TYPE_FLOAT = 4, SVT_FLOAT = 4, eFloat = 4, dtFloat = 4, DATAID_REALNUMBER = 4, Real = 4, Array_float = 4,
        Double = 5, DIAG_TYPE_DOUBLE = 5,
        String = 6, SVT_STRING = 6, DATAID_STRING = 6, dtString = 6, eString = 6, dtASCII = 6, dtDate = 6, PackedAscii = 6,
        Boolean = 7, VT_BOOL = 7, DTM_TYPE_BOOLEAN = 7,
        Enumeration = 8
    }

    /// <summary>Kind of a registration. Sequence state items and record state items have their own kinds.</summary>
    public enum DTGSVItemType
    {
        SDC = 0, Parameter = 0, eStandardSVItem = 0, DTG_SV_ITEM_TYPE_ONLINE = 0, GSVT_SIMPLE = 0, Official = 0,
        DTG_READWRITE = 0, Input = 0, Output = 0, TZIDC_PROPERTY = 0, SVI_RESOURCE = 0, DTMITEM_COM = 0,
        DTG_SVI_DEVVALUE = 0, SenVarOutput = 0, SvCommandItem = 0, BUILTIN_SEQUENCE_IDENT = 0,
        Sequence = 1, SignalSequenceGroup = 1, DTG_SVI_APPVALUE = 1, NOT_SV = 1,
        SignalRecord = 2
    }

    public enum SV4USER
    {
        SV4USR_GUEST = 0,
        SV4USR_WATCH = 1,
        OPERATOR = 2, USER_LEVEL_OPERATOR = 2, SV4USR_OPERATOR = 2,
        MAINTENANCE = 3, SV4_USER_MAINTENANCE = 3, SV4USR_MAINTENANCE = 3, DTM_USER_LEVEL_CALIBRATION = 3,
        USER_LEVEL_ENGINEER = 4, SV4_USER_ENGINEER = 4, SV4USER_EXPERT = 4,
        SERVICE = 5, SV4USER_SERVICE = 5, SUPERVISOR = 5, DTM_USER_LEVEL_AMS = 5,
        SUBOPERATOR = 6
    }

    /// <summary>
    /// States of a sequence, in the order a run passes them: running, then read or write, then
    /// ready, then idle again. The acknowledging actions share the value of a state.
    /// </summary>
    public enum Sequence
    {
        SEQ_IDLE = 0, Stop = 0, OldStateIdle = 0, End = 0, SEQ_DONE = 0, SequenceStopped = 0,
        SequenceRun = 1, SEQ_PENDING = 1, OldStateActive = 1, SEQ_CONTINUE = 1,
        SEQ_UPLOAD_READ = 2, Analyze_Datachange = 2,
        SEQ_DOWNLOAD_WRITE = 3, OldStateRampdown = 3,
        SEQ_READY = 4, Start = 4,
        SEQUENCE_ACTION_ABORT = 5
    }

    public enum RecordState
    {
        Idle = 0, Busy = 1, Finished = 2,
        ComError = 3, ComErrorRepeat = 4, ComErrorIgnored = 5,
        ResponseError = 6, ResponseErrorRepeat = 7, ResponseErrorIgnored = 8,
        Aborted = 9,
        Disposing = 10, Repeat = 11, Abort = 12
    }

    public enum ConnectState { Available = 0, Connected = 1 }

    public enum MenuType { MenuTypeAvailable = 0, MenuTypeNotAvailable = 1, MenuTypeEnabled = 2 }

    public enum ItemListtype { ForParameter = 0, itemType_Read = 1, itemType_Readback = 2, EasySetupList = 3, AllControlItem = 4 }

    public enum SingleDataAccessType
    {
        SourceRead, TargetRead, SourceWrite, TargetWrite, CableResistanceCompensationRtdwire,
        CycleTimeCycletime, TTVoltagemeasurementCurrentLoop, VoltagemeasurementCurrentLoop
    }

    public enum DataState
    {
        DTG_CLEAN = 0, DTG_DIRTY = 1, Modified = 1, CHANGE_PARAMETER = 1, DTG_INVALID = 2, Invalid = 2
    }

    public enum SeverityLevel
    {
        DTG_INFORMATIVE = 0, Warning = 1, Error = 2, DTG_ERROR = 2, Critical = 3, DTG_CRITICAL = 3
    }

    public enum DeviceStatusFlag { NoSystemStatus = 0, Warning = 1 }

    public enum DatasetComparisonStatusFlag { DTM_AND_DEVICE_DATABASE_MATCH = 0, DTM_AND_DEVICE_DATABASE_MISMATCH = 1 }

    public struct DatasetItem
    {
        public string Parameter;
        public string Value;
    }

    public struct StatusInformation
    {
        public string description;
        public string name;
        public int index;
    }

    /// <summary>One entry of an enumeration: its value and the resource id of its text.</summary>
    public struct Enum_struct
    {
        public int Value;
        public string sString;
    }

    public partial interface IView
    {
        ViewResult SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager);
        ViewResult NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong);
        ViewResult Show();
        ViewResult Hide();
        ViewResult Destroy();
    }

    public partial interface IResource
    {
        System.Drawing.Icon GetIconFromResource(string ResourceId);
        System.Drawing.Image GetImageFromResource(string ResourceId);
        string GetTextFromResource(string ResourceId);
        bool IsLaunchedfromMDI { set; }
        void PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo);
        void UpdateParameterDataState(string ObjectName, DataState ParameterState);
        void IsLaunchedFromEasySetUp();
        void NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError);
    }

    public partial interface IDTMStartAlwaysCallback
    {
        bool Initialize(IFDTManagerCallback fDTManagerCallback);
        bool VerifyDataset();
        bool CompareOnlineDiagnosisDataset(ref DatasetComparisonStatusFlag Status, ref StatusInformation[] StatusInfo);
        bool FetchDatasetforDiagnosisComparison(ref DatasetItem[] Dataset);
        bool GetOnlineDeviceStatus(ref DeviceStatusFlag Status, ref StatusInformation[] StatusInfo);
        bool FetchDatasetforSingleDataAccess(ref DatasetItem[] Dataset, SingleDataAccessType Type);
        bool VerifyDatasetandUpdateforSingleDataAccess(ref DatasetItem[] Dataset, ref StatusInformation[] StatusInfo, SingleDataAccessType Type);
    }

    public partial interface IFDTManagerCallback
    {
        IDTMStartAlwaysCallback FetchStartAlwaysView();
        IAppletItemManager FetchAppletItemmanager();
        bool InvokeSVAppletRegisterView(ref IView view, string invokeId, string functionCall);
        void ReleaseStartAlwaysViewRef();
        void OnItemListChanged(ItemListtype type);
        void ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo);
    }

    public partial interface IAppletItemManager
    {
        GeneralCodes fncRegisterView(IView view);
        GeneralCodes fncUnRegisterView(IView view);
        GeneralCodes fncStartFormbyRef(ref IView view, string formName);
        GeneralCodes fncRegisterViewAtAppletItem(string itemName, bool shadow, int viewHandle, ref int itemHandle, int group, int cycle);
        GeneralCodes fncUnRegisterViewAtAppletItem(int viewHandle, int itemHandle, bool shadow);
        GeneralCodes GetItemHandle(string itemName, out int itemHandle);
        GeneralCodes fncGetAsString(int itemHandle, ref string value, bool shadow);
        GeneralCodes fncPutValueAsString(int itemHandle, string value);
        GeneralCodes fncGetStringValue(int itemHandle, ref string value);
        GeneralCodes fncPutStringValue(int itemHandle, string value);
        GeneralCodes fncGetBooleanValue(int itemHandle, ref bool value);
        GeneralCodes fncPutBooleanValue(int itemHandle, bool value);
        GeneralCodes fncGetUInt(int itemHandle, ref double value, bool shadow);
        GeneralCodes fncPutUIntValue(int itemHandle, double value);
        GeneralCodes fncSaveParameterToDataBase(int itemHandle);
    }

    public partial interface IResourceServer
    {
        void SetCulture(string cultureName);
        void SetCulture(int countryCode);
        string GetString(string resourceId);
        string GetStringFromFile(string resourceId, string resourceFile);
        object GetIconFromFile(string resourceId, string resourceFile);
        object GetImageFromFile(string resourceId, string resourceFile);
    }

    public partial interface IDlg
    {
        DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton,
            MessageBoxOptions options, string caption, string helpFile, int helpId);
        void DTGErrorMsg(string component, SeverityLevel severity, string message);
        string GetInstallationRoot { get; }
    }

    /// <summary>The framework's trace: the DTM writes its log lines here.</summary>
    public static class DebugTrace
    {
        public static void LogError(string component, string message)
        {
            System.Diagnostics.Trace.WriteLine(component + ": " + message);
        }
    }
}
