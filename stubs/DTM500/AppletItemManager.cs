// Stand-in for the framework's applet item manager: named items with handles, each with a DTM
// value and, for device parameters, a device value; the views registered at each item, told of a
// change through IView.NotifyChanged on the caller's (UI) thread. A view told of a change it
// wrote itself gets bit 8 in lStateInfo, so it does not convert its own write-backs again.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    public sealed partial class AppletItem
    {
        internal sealed class Registration
        {
            public IView View;
            public int ViewHandle;
            public bool Shadow;
            public int Cycle;
            public bool Read;
        }

        public int Handle { get; internal set; }
        public string Name { get; internal set; }
        public bool IsString { get; internal set; }
        public bool IsInteger { get; internal set; }
        /// <summary>The DTM (dataset) value.</summary>
        public object Value { get; internal set; }
        /// <summary>The DTM value before the last change.</summary>
        public object OldValue { get; internal set; }
        /// <summary>The value in the device; null for items the device does not hold.</summary>
        public object DeviceValue { get; internal set; }
        /// <summary>A device value that writes never change (measured values, counters, revisions).</summary>
        public bool ReadOnly { get; internal set; }
        public bool IsDevice { get { return DeviceValue != null; } }
        internal object Synced;
        internal object LastRead;
        internal readonly List<Registration> Registrations = new List<Registration>();
    }

    public sealed partial class AppletItemManager : IAppletItemManager
    {
        private readonly Dictionary<string, AppletItem> items = new Dictionary<string, AppletItem>();
        private readonly List<AppletItem> handles = new List<AppletItem> { null };
        private readonly Dictionary<IView, int> views = new Dictionary<IView, int>();
        private int nextViewHandle = 1;
        private int depth;
        private System.Windows.Forms.Timer cycleTimer;

        public AppletItemManager()
        {
            Device = new Device(this);
        }

        public Device Device { get; private set; }

        /// <summary>The DTM's menus from its function list: the function of each and its sections.</summary>
        public Dictionary<string, KeyValuePair<string, string[]>> MenuData { get; } = new Dictionary<string, KeyValuePair<string, string[]>>();

        /// <summary>The DTM's help file.</summary>
        public string HelpFile { get; set; }

        /// <summary>The DTM's menu manager, set when the DTM creates it.</summary>
        public DTGMenuManager MenuManager { get; internal set; }

        /// <summary>Raised after a DTM or device value changed, for the frame's device panel.</summary>
        public event Action<AppletItem> ItemChanged;

        /// <summary>Raised when a view asks the host to close the window of an invoke id.</summary>
        public event Action<string> CloseActivexRequested;

        public IEnumerable<AppletItem> Items { get { return items.Values; } }

        public AppletItem Find(string name)
        {
            AppletItem item;
            return name != null && items.TryGetValue(name, out item) ? item : null;
        }

        public AppletItem Find(int handle)
        {
            return handle > 0 && handle < handles.Count ? handles[handle] : null;
        }

        /// <summary>The item of this name; made on first use, its kind taken from the data type.</summary>
        public AppletItem GetOrCreate(string name, DataTypeId type)
        {
            AppletItem item = Find(name);
            if (item != null)
                return item;
            item = new AppletItem { Name = name, Handle = handles.Count };
            item.IsString = type == DataTypeId.String;
            item.IsInteger = type != DataTypeId.String && type != DataTypeId.Float && type != DataTypeId.Double && type != DataTypeId.NONE;
            item.Value = item.IsString ? (object)string.Empty : 0.0;
            item.Synced = item.Value;
            items.Add(name, item);
            handles.Add(item);
            return item;
        }

        internal AppletItem CreateDeviceItem(string name, string text, bool readOnly, bool isString)
        {
            double number = 0;
            bool numeric = !isString && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            AppletItem item = GetOrCreate(name, !numeric ? DataTypeId.String : text.Contains(".") ? DataTypeId.Float : DataTypeId.Integer);
            item.Value = item.DeviceValue = item.Synced = item.LastRead = numeric ? (object)number : text;
            item.ReadOnly = readOnly;
            return item;
        }

        /// <summary>Converts a value to the kind of the item; false when it does not fit.</summary>
        internal bool Coerce(AppletItem item, object value, out object result)
        {
            result = null;
            if (item.IsString)
            {
                result = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
                return true;
            }
            double number;
            bool flag;
            if (value is bool)
                number = (bool)value ? 1 : 0;
            else if (value is string && bool.TryParse((string)value, out flag))
                number = flag ? 1 : 0;
            else if (value is string)
            {
                if (!double.TryParse((string)value, NumberStyles.Float, CultureInfo.CurrentCulture, out number)
                    && !double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    return false;
            }
            else if (value == null)
                return false;
            else
                number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (double.IsNaN(number) || double.IsInfinity(number))
                return false;
            result = item.IsInteger ? Math.Round(number, MidpointRounding.AwayFromZero) : number;
            return true;
        }

        internal static bool Same(object a, object b)
        {
            if (a is double && b is double)
            {
                double x = (double)a, y = (double)b;
                return Math.Abs(x - y) <= 1e-9 * Math.Max(1.0, Math.Max(Math.Abs(x), Math.Abs(y)));
            }
            return Equals(a, b);
        }

        /// <summary>Sets the DTM value; the views registered at the item are told when it changed or when forced.</summary>
        public GeneralCodes SetValue(AppletItem item, object value, bool force = false, int writerView = 0)
        {
            object result;
            if (item == null || !Coerce(item, value, out result))
                return GeneralCodes.Failed;
            if (Same(item.Value, result) && !force)
                return GeneralCodes.OK;
            item.OldValue = item.Value;
            item.Value = result;
            Notify(item, false, writerView);
            return GeneralCodes.OK;
        }

        public GeneralCodes SetValue(string name, object value)
        {
            return SetValue(Find(name), value);
        }

        /// <summary>Sets the value held by the device, as the tester playing the device does.</summary>
        public GeneralCodes SetDeviceValue(AppletItem item, object value)
        {
            object result;
            if (item == null || !item.IsDevice || !Coerce(item, value, out result))
                return GeneralCodes.Failed;
            item.DeviceValue = result;
            OnItemChanged(item);
            return GeneralCodes.OK;
        }

        /// <summary>Reads the device value: views registered for it are told when it changed since the last read, or when forced.</summary>
        internal void Read(AppletItem item, bool force)
        {
            if (!item.IsDevice || (!force && Same(item.LastRead, item.DeviceValue)))
                return;
            item.LastRead = item.DeviceValue;
            Notify(item, true, 0);
        }

        /// <summary>
        /// Reads the items that a view registered with a cycle time, and once those a view newly
        /// registered for the device value; a new cyclic or device value registration is told of
        /// its first read.
        /// </summary>
        public void ReadCyclicItems()
        {
            if (!Device.Connected)
                return;
            Func<AppletItem.Registration, bool> reads = r => r.Cycle > 0 || r.Shadow;
            foreach (AppletItem item in items.Values.Where(i => i.Registrations.Any(r => r.Cycle > 0 || (r.Shadow && !r.Read))).ToList())
            {
                bool first = item.Registrations.Any(r => reads(r) && !r.Read);
                item.Registrations.ForEach(r => r.Read |= reads(r));
                Read(item, first);
            }
        }

        /// <summary>Starts reading the cyclic items once a second on the UI thread.</summary>
        public void StartCycleTimer()
        {
            cycleTimer = new System.Windows.Forms.Timer { Interval = 1000 };
            cycleTimer.Tick += delegate { ReadCyclicItems(); };
            cycleTimer.Start();
        }

        private void Notify(AppletItem item, bool shadow, int writerView)
        {
            OnItemChanged(item);
            if (depth > 32)
                return;
            depth++;
            try
            {
                foreach (AppletItem.Registration reg in item.Registrations.ToList())
                {
                    if ((!shadow || reg.Shadow) && item.Registrations.Contains(reg))
                        reg.View.NotifyChanged(item.Handle, shadow, reg.ViewHandle == writerView ? 8 : 0, 0);
                }
            }
            finally
            {
                depth--;
            }
        }

        private void OnItemChanged(AppletItem item)
        {
            if (ItemChanged != null)
                ItemChanged(item);
        }

        internal void CloseActivex(string invokeId)
        {
            if (CloseActivexRequested != null)
                CloseActivexRequested(invokeId);
        }

        internal IView ViewOf(int viewHandle)
        {
            return views.Where(v => v.Value == viewHandle).Select(v => v.Key).FirstOrDefault();
        }

        #region IAppletItemManager

        public GeneralCodes fncRegisterView(IView view)
        {
            if (view == null)
                return GeneralCodes.PARAMETER_ERROR;
            if (views.ContainsKey(view))
                return GeneralCodes.OK;
            int handle = nextViewHandle++;
            views.Add(view, handle);
            return view.SetAppletItemManagRef(handle, this) == ViewResult.OK ? GeneralCodes.OK : GeneralCodes.Failed;
        }

        public GeneralCodes fncUnRegisterView(IView view)
        {
            int handle;
            if (view == null || !views.TryGetValue(view, out handle))
                return GeneralCodes.Failed;
            views.Remove(view);
            foreach (AppletItem item in items.Values)
                item.Registrations.RemoveAll(r => r.ViewHandle == handle);
            return GeneralCodes.OK;
        }

        public GeneralCodes fncStartFormbyRef(ref IView view, string formName)
        {
            GeneralCodes result = fncRegisterView(view);
            if (result == GeneralCodes.OK)
                view.Show();
            return result;
        }

        public GeneralCodes fncRegisterViewAtAppletItem(string itemName, bool shadow, int viewHandle, ref int itemHandle, int group, int cycle)
        {
            return RegisterAt(itemName, DataTypeId.NONE, shadow, viewHandle, cycle, out itemHandle);
        }

        internal GeneralCodes RegisterAt(string itemName, DataTypeId type, bool shadow, int viewHandle, int cycle, out int itemHandle)
        {
            itemHandle = 0;
            IView view = ViewOf(viewHandle);
            // A name that does not start like a name (a number or a unit sign given as a literal) is no item.
            if (string.IsNullOrEmpty(itemName) || view == null || !(char.IsLetter(itemName[0]) || itemName[0] == '_' || itemName[0] == '&'))
                return GeneralCodes.PARAMETER_ERROR;
            AppletItem item = GetOrCreate(itemName, type);
            AppletItem.Registration reg = item.Registrations.FirstOrDefault(r => r.ViewHandle == viewHandle);
            if (reg == null)
                item.Registrations.Add(reg = new AppletItem.Registration { View = view, ViewHandle = viewHandle });
            reg.Shadow |= shadow;
            reg.Cycle = Math.Max(reg.Cycle, cycle);
            itemHandle = item.Handle;
            return GeneralCodes.OK;
        }

        public GeneralCodes fncUnRegisterViewAtAppletItem(int viewHandle, int itemHandle, bool shadow)
        {
            AppletItem item = Find(itemHandle);
            if (item == null)
                return GeneralCodes.Failed;
            item.Registrations.RemoveAll(r => r.ViewHandle == viewHandle);
            return GeneralCodes.OK;
        }

        public GeneralCodes GetItemHandle(string itemName, out int itemHandle)
        {
            AppletItem item = Find(itemName);
            itemHandle = item == null ? 0 : item.Handle;
            return item == null ? GeneralCodes.Failed : GeneralCodes.OK;
        }

        public GeneralCodes fncGetAsString(int itemHandle, ref string value, bool shadow)
        {
            AppletItem item = Find(itemHandle);
            if (item == null)
                return GeneralCodes.Failed;
            value = Convert.ToString(shadow && item.IsDevice ? item.DeviceValue : item.Value, CultureInfo.CurrentCulture);
            return GeneralCodes.OK;
        }

        public GeneralCodes fncPutValueAsString(int itemHandle, string value)
        {
            return SetValue(Find(itemHandle), value);
        }

        public GeneralCodes fncGetStringValue(int itemHandle, ref string value)
        {
            return fncGetAsString(itemHandle, ref value, false);
        }

        public GeneralCodes fncPutStringValue(int itemHandle, string value)
        {
            return SetValue(Find(itemHandle), value);
        }

        public GeneralCodes fncGetBooleanValue(int itemHandle, ref bool value)
        {
            AppletItem item = Find(itemHandle);
            if (item == null)
                return GeneralCodes.Failed;
            value = item.IsString ? Convert.ToBoolean(item.Value) : Convert.ToDouble(item.Value) != 0;
            return GeneralCodes.OK;
        }

        public GeneralCodes fncPutBooleanValue(int itemHandle, bool value)
        {
            return SetValue(Find(itemHandle), value);
        }

        public GeneralCodes fncGetUInt(int itemHandle, ref double value, bool shadow)
        {
            AppletItem item = Find(itemHandle);
            if (item == null || item.IsString)
                return GeneralCodes.Failed;
            value = Convert.ToDouble(shadow && item.IsDevice ? item.DeviceValue : item.Value);
            return GeneralCodes.OK;
        }

        public GeneralCodes fncPutUIntValue(int itemHandle, double value)
        {
            return SetValue(Find(itemHandle), value);
        }

        public GeneralCodes fncSaveParameterToDataBase(int itemHandle)
        {
            return Find(itemHandle) == null ? GeneralCodes.Failed : GeneralCodes.OK;
        }

        #endregion
    }
}
