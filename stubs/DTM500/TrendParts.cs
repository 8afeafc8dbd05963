// Stand-ins for the parts of the DTM framework library that the trend control (DTGTrend,
// DTGTrendView) calls: the debugger trace, the severities, the status type, the item formats, the
// device description manager (IDDManager: the DTM's general files, an item's data type and format,
// enumerations), the applet item manager's DD manager and integer read, and the DTM's own items
// declared in Device.txt ("@item name value": an item with a value that the device does not hold).
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    public enum Severity { Error = 2, ERROR = 2, SeverityError = 2, TYPEERROR = 2 }

    /// <summary>How a status value is read: the expanded or the condensed status table.</summary>
    public enum enmStatusType { Expanded = 0, Condensed = 1 }

    /// <summary>The format of an item: none, or an index into an enumeration.</summary>
    public enum FormatId { NONE = 0, ISVAL = 1, ENUM = 2 }

    /// <summary>The framework's trace for controls: messages go to the debug trace.</summary>
    public sealed partial class DTGDebuggerHelper
    {
        private static readonly DTGDebuggerHelper instance = new DTGDebuggerHelper();

        public static DTGDebuggerHelper GetInstance { get { return instance; } }

        public void DTGTraceMessage(string component, Severity severity, string message)
        {
            DebugTrace.LogError(component, severity + ": " + message);
        }
    }

    public partial interface IDDManager
    {
        GeneralCodes GetGeneralFilename(string key, out string fileName);
        GeneralCodes GetEntryHandleByName(string kind, string name, out int handle);
        GeneralCodes GetObjectDataTypeInfo(int handle, out string unit, out DataTypeId dataType, out int scaleHandle, out FormatId format, out string formatName);
        GeneralCodes GetEnumerationData(int handle, out string name, out Dictionary<int, string> entries);
    }

    /// <summary>
    /// The device description as the items and the device stand-in hold it. Entries are "OBJECT"
    /// (an item, by its handle) and "ENUMERATION" (a device enumeration); an item whose name is that
    /// of an enumeration has the format ISVAL. General files are the function list's entries
    /// (e.g. HelpFile), named relative to the installation root in the framework's form (".\name").
    /// </summary>
    public sealed partial class DDManager : IDDManager
    {
        private readonly AppletItemManager manager;
        private readonly List<string> enumerations = new List<string> { null };

        internal DDManager(AppletItemManager manager)
        {
            this.manager = manager;
        }

        public GeneralCodes GetGeneralFilename(string key, out string fileName)
        {
            KeyValuePair<string, string[]> entry = default(KeyValuePair<string, string[]>);
            bool found = key != null && manager.MenuData.TryGetValue(key, out entry);
            fileName = found ? ".\\" + entry.Key : string.Empty;
            return found ? GeneralCodes.OK : GeneralCodes.Failed;
        }

        public GeneralCodes GetEntryHandleByName(string kind, string name, out int handle)
        {
            handle = 0;
            if (kind == "OBJECT" && manager.Find(name) != null)
                handle = manager.Find(name).Handle;
            else if (kind == "ENUMERATION" && manager.Device.GetEnumeration(name ?? string.Empty) != null)
            {
                if (!enumerations.Contains(name))
                    enumerations.Add(name);
                handle = enumerations.IndexOf(name);
            }
            return handle > 0 ? GeneralCodes.OK : GeneralCodes.Failed;
        }

        public GeneralCodes GetObjectDataTypeInfo(int handle, out string unit, out DataTypeId dataType, out int scaleHandle, out FormatId format, out string formatName)
        {
            AppletItem item = manager.Find(handle);
            unit = string.Empty;
            scaleHandle = 0;
            dataType = item == null ? DataTypeId.NONE : item.IsString ? DataTypeId.String : item.IsInteger ? DataTypeId.Integer : DataTypeId.Float;
            bool enumerated = item != null && manager.Device.GetEnumeration(item.Name) != null;
            format = enumerated ? FormatId.ISVAL : FormatId.NONE;
            formatName = enumerated ? item.Name : string.Empty;
            return item == null ? GeneralCodes.Failed : GeneralCodes.OK;
        }

        /// <summary>The values of an enumeration and the text ids of their texts.</summary>
        public GeneralCodes GetEnumerationData(int handle, out string name, out Dictionary<int, string> entries)
        {
            name = handle > 0 && handle < enumerations.Count ? enumerations[handle] : null;
            Enum_struct[] values = name == null ? null : manager.Device.GetEnumeration(name);
            entries = values == null ? null : values.ToDictionary(v => v.Value, v => v.sString);
            return entries == null ? GeneralCodes.Failed : GeneralCodes.OK;
        }
    }

    public partial interface IAppletItemManager
    {
        IDDManager DDManagInst { get; }
        GeneralCodes GetUIntValue(int itemHandle, ref int value);
    }

    public sealed partial class AppletItemManager
    {
        private DDManager ddManager;

        public IDDManager DDManagInst
        {
            get { return ddManager ?? (ddManager = new DDManager(this)); }
        }

        public GeneralCodes GetUIntValue(int itemHandle, ref int value)
        {
            double number = 0;
            GeneralCodes result = fncGetUInt(itemHandle, ref number, false);
            if (result == GeneralCodes.OK)
                value = Convert.ToInt32(number);
            return result;
        }

        /// <summary>An item of the DTM's own with its initial value (Device.txt "@item"); the device does not hold it.</summary>
        internal AppletItem CreateDtmItem(string name, string text, bool isString)
        {
            AppletItem item = CreateDeviceItem(name, text, false, isString);
            item.DeviceValue = null;
            item.LastRead = null;
            return item;
        }
    }

    public partial class DTGLabelTextUnit
    {
        /// <summary>Keeps the control within the space it is given.</summary>
        public void UseSpaceConstraint(bool value)
        {
            SuppressResize = value;
        }
    }
}
