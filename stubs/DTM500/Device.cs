// Stand-in for the device and the framework's communication with it. The device holds the values
// of the device parameters (initial values from Device.txt beside the program), the enumerations
// of its description, and runs sequences: a record, then the read or the write. A
// sequence whose name says upload reads the device values; the others (downloads, writes, resets)
// write the DTM values that changed since the last read or write. The next record can be made to
// fail with a chosen response.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace DRAVEVIO.DTM500.Library
{
    public sealed partial class Device
    {
        private readonly AppletItemManager manager;
        private readonly Dictionary<string, List<Enum_struct>> enumerations = new Dictionary<string, List<Enum_struct>>();
        private readonly Dictionary<string, int[]> responses = new Dictionary<string, int[]>();
        private readonly Queue<string> queue = new Queue<string>();
        private readonly HashSet<string> autoAdjusted = new HashSet<string>();
        private bool running;
        private string runningRecord;
        private RecordState recordAction;
        private bool aborted;

        internal Device(AppletItemManager manager)
        {
            this.manager = manager;
        }

        /// <summary>The state the next record fails with (ComError or ResponseError); Idle for none.</summary>
        public RecordState NextFailure { get; set; }

        /// <summary>The two status bytes of the next record's failing response.</summary>
        public int FailureByte1 { get; set; }
        public int FailureByte2 { get; set; }

        /// <summary>The names of the sequences run, in order.</summary>
        public List<string> SequencesRun { get; } = new List<string>();

        public bool Connected
        {
            get
            {
                AppletItem item = manager.Find("&&private&&Connect");
                return item != null && Convert.ToInt32(item.Value) == (int)ConnectState.Connected;
            }
        }

        /// <summary>
        /// Reads the device description: "name value" lines give a parameter and its value ("r" after
        /// it: read only), "@enum name value text-id" an enumeration entry, "@item name value" an item of
        /// the DTM's own with its initial value.
        /// </summary>
        public void Load(string path)
        {
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts[0] == "@enum")
                {
                    if (!enumerations.ContainsKey(parts[1]))
                        enumerations[parts[1]] = new List<Enum_struct>();
                    enumerations[parts[1]].Add(new Enum_struct { Value = int.Parse(parts[2], CultureInfo.InvariantCulture), sString = parts[3] });
                }
                else if (parts[0] == "@item")
                {
                    Match text = Regex.Match(line, "^\\S+\\s+\\S+\\s+\"([^\"]*)\"$");
                    manager.CreateDtmItem(parts[1], text.Success ? text.Groups[1].Value : parts[2], text.Success);
                }
                else
                {
                    Match quoted = Regex.Match(line, "^\\S+\\s+\"([^\"]*)\"\\s*(r?)$");
                    if (quoted.Success)
                        manager.CreateDeviceItem(parts[0], quoted.Groups[1].Value, quoted.Groups[2].Value == "r", true);
                    else
                        manager.CreateDeviceItem(parts[0], parts[1], parts.Length > 2 && parts[2] == "r", false);
                }
            }
        }

        public Enum_struct[] GetEnumeration(string name)
        {
            List<Enum_struct> list;
            return enumerations.TryGetValue(name, out list) ? list.ToArray() : null;
        }

        /// <summary>
        /// Queues a sequence and, unless one is running, runs the queue, so a sequence started from a
        /// state handler runs after the current one.
        /// </summary>
        public GeneralCodes StartSequence(string name)
        {
            if (string.IsNullOrEmpty(name))
                return GeneralCodes.PARAMETER_ERROR;
            if (!Connected)
                return GeneralCodes.Failed;
            queue.Enqueue(name);
            if (running)
                return GeneralCodes.OK;
            running = true;
            try
            {
                while (queue.Count > 0)
                    Run(queue.Dequeue());
            }
            finally
            {
                running = false;
            }
            return GeneralCodes.OK;
        }

        private static bool IsUpload(string name)
        {
            return name.IndexOf("upload", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void Run(string name)
        {
            SequencesRun.Add(name);
            AppletItem state = manager.GetOrCreate(DTGSequence.StatePrefix + name, DataTypeId.Integer);
            bool upload = IsUpload(name);
            aborted = false;
            manager.SetValue(state, (int)Sequence.SequenceRun);
            if (!upload && !aborted)
                manager.SetValue(state, (int)Sequence.SEQ_DOWNLOAD_WRITE);
            if (!aborted)
                RunRecord(upload ? "HART_CMD_151R" : "HART_CMD_130W");
            if (!aborted)
            {
                if (upload)
                {
                    foreach (AppletItem item in manager.Items.Where(i => i.IsDevice).ToList())
                        manager.Read(item, true);
                    manager.SetValue(state, (int)Sequence.SEQ_UPLOAD_READ);
                }
                else
                    Write();
            }
            if (!aborted && autoAdjusted.Contains(name))
                Adjust(name);
            if (!aborted)
                manager.SetValue(state, (int)Sequence.SEQ_READY);
            manager.SetValue(state, (int)Sequence.SEQ_IDLE);
        }

        private void RunRecord(string record)
        {
            AppletItem state = manager.GetOrCreate(record, DataTypeId.Integer);
            Match match = Regex.Match(record, @"CMD_(\d+)");
            int command = match.Success ? int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
            runningRecord = record;
            try
            {
                for (int attempt = 0; attempt < 5 && !aborted; attempt++)
                {
                    responses[record] = new[] { command, 0, 0, 0 };
                    manager.SetValue(state, (int)RecordState.Busy);
                    if (NextFailure == RecordState.Idle)
                    {
                        manager.SetValue(state, (int)RecordState.Finished);
                        return;
                    }
                    RecordState failure = NextFailure;
                    NextFailure = RecordState.Idle;
                    responses[record] = new[] { command, FailureByte1, FailureByte2, 0 };
                    recordAction = RecordState.Idle;
                    manager.SetValue(state, (int)failure);
                    if (recordAction != RecordState.Repeat)
                        return;
                }
            }
            finally
            {
                runningRecord = null;
            }
        }

        /// <summary>Writes the DTM values changed since the last read or write into the device.</summary>
        private void Write()
        {
            foreach (AppletItem item in manager.Items.Where(i => i.IsDevice && !i.ReadOnly && !AppletItemManager.Same(i.Value, i.Synced)).ToList())
            {
                item.Synced = item.Value;
                manager.SetDeviceValue(item, item.Value);
                manager.Read(item, false);
            }
        }

        /// <summary>Takes the device values into the DTM values; the views are told of each.</summary>
        internal GeneralCodes Adjust(string sequence)
        {
            foreach (AppletItem item in manager.Items.Where(i => i.IsDevice).ToList())
            {
                item.Synced = item.DeviceValue;
                manager.SetValue(item, item.DeviceValue, true);
            }
            return GeneralCodes.OK;
        }

        /// <summary>With auto adjust, a sequence takes the device values into the DTM values when it ends.</summary>
        internal void SetAutoAdjust(string sequence, bool value)
        {
            if (value)
                autoAdjusted.Add(sequence);
            else
                autoAdjusted.Remove(sequence);
        }

        internal GeneralCodes SequenceAction(string sequence, Sequence action)
        {
            if (action == Sequence.SEQUENCE_ACTION_ABORT && running)
                aborted = true;
            return GeneralCodes.OK;
        }

        internal GeneralCodes RecordAction(string record, RecordState action)
        {
            if (record == runningRecord)
                recordAction = action;
            return GeneralCodes.OK;
        }

        internal int[] ResponseCode(string record)
        {
            int[] response;
            return responses.TryGetValue(record, out response) ? (int[])response.Clone() : new int[4];
        }
    }
}
