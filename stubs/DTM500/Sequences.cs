// Stand-in for the framework's record, sequence and menu managers. A record's state is the value
// of the item named after the record; a sequence's state is the value of the item
// "&&Sequence_State&&" + its name. The device stand-in runs them and sets those items.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    public class RecordStateEventArgs : EventArgs
    {
        public RecordStateEventArgs(RecordState state) { State = state; }
        public RecordState State { get; private set; }
    }

    public class SequenceStateEventArgs : EventArgs
    {
        public SequenceStateEventArgs(Sequence state) { SeqState = state; }
        public Sequence SeqState { get; private set; }
    }

    public sealed partial class DTGRecord
    {
        private readonly DTGSVItems items;
        private readonly DTGSVItem item;

        internal DTGRecord(DTGSVItems items, DTGSVItem item, string identifier)
        {
            this.items = items;
            this.item = item;
            Identifier = identifier;
        }

        public string Identifier { get; private set; }

        /// <summary>The handle of the record's state item.</summary>
        public int HandleState { get { return item.ItemHandle; } }

        public event EventHandler<RecordStateEventArgs> RecordStateChanged;

        public void RaiseEvent(string itemName, object value, int stateInfo, bool shadow)
        {
            if (RecordStateChanged != null)
                RecordStateChanged(this, new RecordStateEventArgs((RecordState)Convert.ToInt32(value)));
        }

        /// <summary>The response of the record's last run: command number, then the two status bytes.</summary>
        public int[] GetRecordResponseCode()
        {
            return ((AppletItemManager)items.AppletItemManager).Device.ResponseCode(Identifier);
        }

        public GeneralCodes DoAction(RecordState action)
        {
            return ((AppletItemManager)items.AppletItemManager).Device.RecordAction(Identifier, action);
        }
    }

    public sealed partial class DTGRecordManager
    {
        private readonly DTGSVItems items;
        private readonly List<DTGRecord> records = new List<DTGRecord>();

        public DTGRecordManager(DTGSVItems items)
        {
            this.items = items;
        }

        public DTGRecord RegisterRecord(string identifier)
        {
            DTGRecord record = GetRecordByIdentifier(identifier);
            if (record != null)
                return record;
            DTGSVItem item = items.Register(DataTypeId.Integer, identifier, false, DTGSVItemType.SignalRecord);
            if (item == null)
                return null;
            records.Add(record = new DTGRecord(items, item, identifier));
            return record;
        }

        public DTGRecord GetRecordByIdentifier(string identifier)
        {
            return records.FirstOrDefault(r => r.Identifier == identifier);
        }

        public List<DTGRecord> FetchAllRegisteredRecords()
        {
            return records.Count == 0 ? null : new List<DTGRecord>(records);
        }
    }

    public sealed partial class DTGSequence
    {
        public const string StatePrefix = "&&Sequence_State&&";
        private readonly DTGSVItems items;

        internal DTGSequence(DTGSVItems items, string identifier)
        {
            this.items = items;
            Identifier = identifier;
        }

        public string Identifier { get; private set; }

        public event EventHandler<SequenceStateEventArgs> SequenceStateChanged;

        private Device Device { get { return ((AppletItemManager)items.AppletItemManager).Device; } }

        public void RaiseEvent(string itemName, object value, int stateInfo, bool shadow)
        {
            if (SequenceStateChanged != null)
                SequenceStateChanged(this, new SequenceStateEventArgs((Sequence)Convert.ToInt32(value)));
        }

        public GeneralCodes Start()
        {
            return Device.StartSequence(Identifier);
        }

        /// <summary>Takes the values the sequence read from the device into the DTM values.</summary>
        public GeneralCodes Adjust()
        {
            return Device.Adjust(Identifier);
        }

        public GeneralCodes DOAction(Sequence action)
        {
            return Device.SequenceAction(Identifier, action);
        }

        public Sequence FetchSequenceState()
        {
            return (Sequence)Convert.ToInt32(items.GetItemCurrentValue(StatePrefix + Identifier) ?? 0);
        }
    }

    public sealed partial class DTGSequenceManager
    {
        private readonly DTGSVItems items;
        private readonly List<DTGSequence> sequences = new List<DTGSequence>();

        public DTGSequenceManager(DTGSVItems items)
        {
            this.items = items;
        }

        public DTGSequence RegisterSequence(string identifier, int options)
        {
            DTGSequence sequence = GetSequenceByIdentifier(identifier);
            if (sequence != null)
                return sequence;
            if (items.Register(DataTypeId.Integer, DTGSequence.StatePrefix + identifier, false, DTGSVItemType.Sequence) == null)
                return null;
            sequences.Add(sequence = new DTGSequence(items, identifier));
            return sequence;
        }

        public GeneralCodes UnRegisterSequence(string identifier)
        {
            DTGSequence sequence = GetSequenceByIdentifier(identifier);
            if (sequence == null)
                return GeneralCodes.Failed;
            sequences.Remove(sequence);
            return items.UnRegister(items.GetItemByName(DTGSequence.StatePrefix + sequence.Identifier));
        }

        /// <summary>Finds a sequence by its name or by the name of its state item.</summary>
        public DTGSequence GetSequenceByIdentifier(string identifier)
        {
            if (identifier != null && identifier.StartsWith(DTGSequence.StatePrefix, StringComparison.Ordinal))
                identifier = identifier.Substring(DTGSequence.StatePrefix.Length);
            return sequences.FirstOrDefault(s => s.Identifier == identifier);
        }
    }

    public sealed partial class DTGMenu
    {
        internal DTGMenu(string name, MenuType type)
        {
            Name = name;
            Caption = name;
            Type = type;
        }

        public string Name { get; private set; }
        public string Caption { get; set; }
        public string[] Sections { get; set; }
        public MenuType Type { get; private set; }
        public bool Enabled { get; internal set; }
    }

    /// <summary>The DTM's menus; the frame shows them, enabled by connect state.</summary>
    public sealed partial class DTGMenuManager
    {
        private readonly List<DTGMenu> menus = new List<DTGMenu>();
        private readonly AppletItemManager manager;

        public DTGMenuManager(DTGSVItems items)
        {
            manager = (AppletItemManager)items.AppletItemManager;
            manager.MenuManager = this;
        }

        public IList<DTGMenu> Menus { get { return menus.AsReadOnly(); } }

        public event EventHandler MenusChanged;

        public DTGMenu AddMenu(string name, MenuType type)
        {
            DTGMenu menu = new DTGMenu(name, type) { Enabled = type != MenuType.MenuTypeNotAvailable };
            KeyValuePair<string, string[]> data;
            if (manager.MenuData.TryGetValue(name, out data))
                menu.Sections = data.Value;
            menus.Add(menu);
            OnMenusChanged();
            return menu;
        }

        public DTGMenu GetMenu(string name)
        {
            return menus.FirstOrDefault(m => m.Name == name);
        }

        /// <summary>Menus available only offline are enabled while not connected, the not-available ones only while connected.</summary>
        public void EnableDisableMenus(ConnectState state)
        {
            bool connected = state == ConnectState.Connected;
            foreach (DTGMenu menu in menus)
                menu.Enabled = menu.Type == MenuType.MenuTypeEnabled
                    || (menu.Type == MenuType.MenuTypeAvailable) != connected;
            OnMenusChanged();
        }

        private void OnMenusChanged()
        {
            if (MenusChanged != null)
                MenusChanged(this, EventArgs.Empty);
        }
    }
}
