// Stand-in for the framework's per-view item access (DTGSVItems, DTGSVItem): a view's
// registrations at the applet item manager and the reads, writes and sequence starts it makes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>One registration of a view at an item.</summary>
    public sealed partial class DTGSVItem
    {
        public string ItemName { get; internal set; }
        public int ItemHandle { get; internal set; }
        public int GroupHandle { get; internal set; }
        public DTGSVItemType ItemType { get; set; }
        public bool Shadow { get; internal set; }
        internal int Count;
    }

    public sealed partial class DTGSVItems : IDisposable
    {
        private readonly AppletItemManager manager;
        private readonly Dictionary<string, DTGSVItem> registered = new Dictionary<string, DTGSVItem>();

        public DTGSVItems(IAppletItemManager appletItemManager, int viewHandle)
        {
            manager = (AppletItemManager)appletItemManager;
            ViewHandle = viewHandle;
        }

        public IAppletItemManager AppletItemManager { get { return manager; } }

        public int ViewHandle { get; private set; }

        public IDlg Dialog { get { return Dlg.GetInstance; } }

        public DTGSVItem Register(DataTypeId type, string name, bool shadow, DTGSVItemType itemType)
        {
            return Register(type, name, shadow, 0, 0, itemType);
        }

        public DTGSVItem Register(DataTypeId type, string name, bool shadow, int group, DTGSVItemType itemType)
        {
            return Register(type, name, shadow, group, 0, itemType);
        }

        /// <summary>
        /// Registers the view at the item, made on first use. A second registration of the same
        /// name gives the same registration back and counts it, so it stays until as many
        /// UnRegister calls have been made.
        /// </summary>
        public DTGSVItem Register(DataTypeId type, string name, bool shadow, int group, int cycle, DTGSVItemType itemType)
        {
            int handle;
            if (manager.RegisterAt(name, type, shadow, ViewHandle, cycle, out handle) != GeneralCodes.OK)
                return null;
            DTGSVItem item;
            if (!registered.TryGetValue(name, out item))
            {
                item = new DTGSVItem { ItemName = name, ItemHandle = handle, GroupHandle = group, ItemType = itemType, Shadow = shadow };
                registered.Add(name, item);
            }
            item.Count++;
            return item;
        }

        public GeneralCodes UnRegister(DTGSVItem item)
        {
            if (item == null || !registered.ContainsValue(item))
                return GeneralCodes.Failed;
            if (--item.Count <= 0)
            {
                registered.Remove(item.ItemName);
                manager.fncUnRegisterViewAtAppletItem(ViewHandle, item.ItemHandle, item.Shadow);
            }
            return GeneralCodes.OK;
        }

        public DTGSVItem GetItemByName(string name)
        {
            DTGSVItem item;
            return name != null && registered.TryGetValue(name, out item) ? item : null;
        }

        public DTGSVItem GetItemByHandle(int handle)
        {
            return registered.Values.FirstOrDefault(i => i.ItemHandle == handle);
        }

        /// <summary>The DTM value of any existing item; null when there is no such item.</summary>
        public object GetItemCurrentValue(string name)
        {
            return GetItemCurrentValue(name, false);
        }

        /// <summary>With shadow, the value in the device (for items the device holds).</summary>
        public object GetItemCurrentValue(string name, bool shadow)
        {
            AppletItem item = manager.Find(name);
            if (item == null)
                return null;
            return shadow && item.IsDevice ? item.DeviceValue : item.Value;
        }

        public object GetItemCurrentValue(DTGSVItem item)
        {
            return item == null ? null : GetItemCurrentValue(item.ItemName, item.Shadow);
        }

        public object GetItemOldValue(DTGSVItem item)
        {
            AppletItem appletItem = item == null ? null : manager.Find(item.ItemName);
            return appletItem == null ? null : appletItem.OldValue ?? appletItem.Value;
        }

        public GeneralCodes GetItemOldIntValue(DTGSVItem item, ref int value)
        {
            object old = GetItemOldValue(item);
            if (old == null)
                return GeneralCodes.Failed;
            value = Convert.ToInt32(old);
            return GeneralCodes.OK;
        }

        public GeneralCodes GetItemOldUIntValue(DTGSVItem item, ref int value)
        {
            return GetItemOldIntValue(item, ref value);
        }

        /// <summary>Writes the DTM value of an item; a new name makes the item.</summary>
        public GeneralCodes PutItemValue(string name, object value)
        {
            AppletItem item = manager.Find(name) ?? manager.GetOrCreate(name, value is string ? DataTypeId.String : DataTypeId.Float);
            return manager.SetValue(item, value, false, ViewHandle);
        }

        public GeneralCodes PutItemStringValue(string name, string value)
        {
            return PutItemValue(name, value);
        }

        public GeneralCodes StartSequence(string name)
        {
            return manager.Device.StartSequence(name);
        }

        public GeneralCodes ForceSequence(string name)
        {
            return manager.Device.StartSequence(name);
        }

        public Enum_struct[] GetEnumerationData(string name)
        {
            return manager.Device.GetEnumeration(name);
        }

        public void Dispose()
        {
            foreach (DTGSVItem item in registered.Values.ToList())
                manager.fncUnRegisterViewAtAppletItem(ViewHandle, item.ItemHandle, item.Shadow);
            registered.Clear();
        }
    }
}
