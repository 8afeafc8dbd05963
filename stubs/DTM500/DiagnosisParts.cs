// Stand-in for the framework's item objects that a view makes itself (the diagnosis tree's
// entries): a DTGSVItem made with its name, data type, group and shadow flag, registered through
// DTGSVItems.Register(item), raises ValueChanged when the value it reads (the DTM value, or the
// device value for a shadow item) changes while it is registered. Also the unsigned read of an
// item's DTM value.
using System;

namespace DRAVEVIO.DTM500.Library
{
    public sealed partial class DTGSVItem
    {
        private DTGSVItems owner;
        private object lastValue;

        internal DTGSVItem()
        {
        }

        public DTGSVItem(string name, DataTypeId type, int group, bool shadow)
        {
            ItemName = name;
            DataType = type;
            GroupHandle = group;
            Shadow = shadow;
        }

        public DataTypeId DataType { get; private set; }

        public event EventHandler<ValueChangedEventArgs> ValueChanged;

        /// <summary>Starts following the item's value for the view's item access it is registered with.</summary>
        internal void Watch(DTGSVItems items)
        {
            lastValue = items.GetItemCurrentValue(this);
            if (owner == items)
                return;
            owner = items;
            ((AppletItemManager)items.AppletItemManager).ItemChanged += OnItemChanged;
        }

        private void OnItemChanged(AppletItem item)
        {
            if (item.Name != ItemName)
                return;
            if (owner.GetItemByName(ItemName) != this)
            {
                ((AppletItemManager)owner.AppletItemManager).ItemChanged -= OnItemChanged;
                owner = null;
                return;
            }
            object value = owner.GetItemCurrentValue(this);
            if (AppletItemManager.Same(value, lastValue))
                return;
            lastValue = value;
            if (ValueChanged != null)
                ValueChanged(this, new ValueChangedEventArgs(value));
        }
    }

    public sealed partial class DTGSVItems
    {
        /// <summary>Registers an item the view made; false when it can't be registered.</summary>
        public bool Register(DTGSVItem item)
        {
            int handle;
            if (item == null || manager.RegisterAt(item.ItemName, item.DataType, item.Shadow, ViewHandle, 0, out handle) != GeneralCodes.OK)
                return false;
            item.ItemHandle = handle;
            if (GetItemByName(item.ItemName) != item)
            {
                registered[item.ItemName] = item;
                item.Count = 0;
            }
            item.Count++;
            item.Watch(this);
            return true;
        }

        /// <summary>The DTM value of an item as a whole number.</summary>
        public GeneralCodes GetItemCurrentUIntValue(string name, ref int value)
        {
            object current = GetItemCurrentValue(name);
            if (current == null)
                return GeneralCodes.Failed;
            value = Convert.ToInt32(current);
            return GeneralCodes.OK;
        }
    }
}
