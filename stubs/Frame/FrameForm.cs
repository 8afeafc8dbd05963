// The frame program, standing in for the FDT frame application that hosts the DTM: it starts the
// DTM through the FDT manager stand-in, shows the DTM's menus (enabled by connect state), the host
// settings (user level, language, FDT lock), and a device panel where a tester plays the device:
// each item with its DTM and device value, both editable, a filter on the item names, and the
// failure of the next record with a chosen response. It serves the framework's Print and About
// menus, starts the sequences the DTM registered (as the framework's pages do), calls the DTM's
// dataset services and shows what they return, and, as a tester's aid, shows the last event the
// start-always applet raised to its views. A view it releases is destroyed as the framework does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;

namespace Frame
{
    public sealed class FrameForm : Form
    {
        private readonly MenuStrip menuStrip = new MenuStrip();
        private readonly ToolStripMenuItem dtmMenu = new ToolStripMenuItem("DTM");
        private readonly ToolStripMenuItem hostMenu = new ToolStripMenuItem("Host");
        private readonly ToolStripMenuItem datasetMenu = new ToolStripMenuItem("Datasets");
        private readonly ToolStripMenuItem sequenceMenu = new ToolStripMenuItem("Sequences");
        private readonly FlowLayoutPanel tools = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        private readonly TextBox filterBox = new TextBox { Width = 160 };
        private readonly ComboBox failureBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly TextBox byte1Box = new TextBox { Width = 40, Text = "0" };
        private readonly TextBox byte2Box = new TextBox { Width = 40, Text = "0" };
        private readonly RecordState[] failures = { RecordState.Idle, RecordState.ComError, RecordState.ResponseError };
        private readonly ToolStripStatusLabel eventLabel = new ToolStripStatusLabel();
        private DatasetItem[] singleDataset;
        private readonly DataGridView panel = new DataGridView();
        private readonly ToolStripStatusLabel stateLabel = new ToolStripStatusLabel();
        private readonly Dictionary<string, DataGridViewRow> rows = new Dictionary<string, DataGridViewRow>();
        private readonly Dictionary<string, Form> windows = new Dictionary<string, Form>();
        private bool updating;

        public FrameForm()
        {
            Fdt = new FdtManager();
            Text = "FDT frame";
            Size = new Size(900, 650);

            dtmMenu.DropDownOpening += delegate { RefreshMenus(); };
            menuStrip.Items.Add(dtmMenu);
            BuildHostMenu();
            menuStrip.Items.Add(hostMenu);
            BuildDatasetMenu();
            menuStrip.Items.Add(datasetMenu);
            menuStrip.Items.Add(sequenceMenu);
            BuildTools();

            panel.Dock = DockStyle.Fill;
            panel.AllowUserToAddRows = false;
            panel.RowHeadersVisible = false;
            panel.Columns.Add("Item", "Item");
            panel.Columns.Add("Dtm", "DTM value");
            panel.Columns.Add("Device", "Device value");
            panel.Columns[0].ReadOnly = true;
            panel.Columns[0].Width = 300;
            panel.Columns[1].Width = 250;
            panel.Columns[2].Width = 250;
            panel.CellEndEdit += PanelCellEndEdit;
            StatusStrip status = new StatusStrip();
            status.Items.AddRange(new ToolStripItem[] { stateLabel, new ToolStripSeparator(), eventLabel });
            Controls.Add(panel);
            Controls.Add(tools);
            Controls.Add(menuStrip);
            Controls.Add(status);
            MainMenuStrip = menuStrip;

            foreach (AppletItem item in Fdt.Items.Items.OrderBy(i => i.Name))
                UpdateRow(item);
            Fdt.Items.ItemChanged += UpdateRow;
            Fdt.Items.CloseActivexRequested += CloseWindow;
            Fdt.ActiveXControlRequested += (name, view, invokeId) => Host(name, view, invokeId);
            FormClosing += delegate { Fdt.PrepareToRelease(); };
            Fdt.Items.MenuManager.MenusChanged += delegate { RefreshMenus(); };
            RefreshMenus();
            Fdt.Items.StartCycleTimer();

            JALTAVAN.IAlwaysView always = Fdt.StartAlways as JALTAVAN.IAlwaysView;
            if (always != null)
            {
                always.FrameCultureChanged += (sender, e) => eventLabel.Text = "FrameCultureChanged " + e.Countrycode;
                always.UserLevelUpdate += (sender, e) => eventLabel.Text = "UserLevelUpdate " + e.UserLevel;
                always.FullUploadCompleted += delegate { eventLabel.Text = "FullUploadCompleted"; };
                always.FullDownloadCompleted += delegate { eventLabel.Text = "FullDownloadCompleted"; };
            }
        }

        public FdtManager Fdt { get; private set; }

        /// <summary>The access type the single data access services are called with.</summary>
        public SingleDataAccessType SingleAccessType { get; set; }

        /// <summary>Runs a DTM menu as the user choosing it does.</summary>
        public void RunMenu(string name)
        {
            string outcome = null;
            eventLabel.Text = "";
            switch (name)
            {
                case "Connect":
                    Fdt.Connect();
                    break;
                case "Disconnect":
                    Fdt.Disconnect();
                    break;
                case "LoadFromDevice":
                    outcome = "Upload: " + Fdt.LoadFromDevice();
                    break;
                case "SaveToDevice":
                    outcome = "Download: " + Fdt.SaveToDevice();
                    break;
                case "Print":
                    // The framework prints the DTM's parameters through its print view.
                    IView print = new DTMPrintView();
                    Fdt.Items.fncRegisterView(print);
                    outcome = "Print: " + print.Show();
                    break;
                case "About":
                    // The framework opens its About view as it does when a view asks for it.
                    Fdt.Items.SetValue(FdtManager.ViewNameItem, typeof(DTGAbout).FullName);
                    Fdt.Items.SetValue(FdtManager.OperationItem, FdtManager.OpenActiveXControlRequest);
                    break;
                default:
                    if (Fdt.Functions.ContainsKey(name))
                        OpenFunction(name);
                    else
                        outcome = name + " is not offered by this frame";
                    break;
            }
            RefreshMenus();
            if (outcome != null)
                stateLabel.Text += " - " + outcome;
            failureBox.SelectedIndex = Array.IndexOf(failures, Fdt.Items.Device.NextFailure);
        }

        /// <summary>Calls a dataset service of the DTM; the lines tell what it returned.</summary>
        public List<string> CallService(string name)
        {
            IDTMStartAlwaysCallback dtm = Fdt.StartAlways;
            DatasetItem[] dataset = new DatasetItem[0];
            StatusInformation[] info = new StatusInformation[0];
            List<string> lines = new List<string>();
            bool result;
            switch (name)
            {
                case "FetchDatasetforDiagnosisComparison":
                    result = dtm.FetchDatasetforDiagnosisComparison(ref dataset);
                    break;
                case "CompareOnlineDiagnosisDataset":
                    DatasetComparisonStatusFlag comparison = 0;
                    result = dtm.CompareOnlineDiagnosisDataset(ref comparison, ref info);
                    lines.Add("Status: " + comparison);
                    break;
                case "GetOnlineDeviceStatus":
                    DeviceStatusFlag status = 0;
                    result = dtm.GetOnlineDeviceStatus(ref status, ref info);
                    lines.Add("Status: " + status);
                    break;
                case "VerifyDataset":
                    result = dtm.VerifyDataset();
                    break;
                case "FetchDatasetforSingleDataAccess":
                    result = dtm.FetchDatasetforSingleDataAccess(ref dataset, SingleAccessType);
                    singleDataset = dataset;
                    break;
                case "VerifyDatasetandUpdateforSingleDataAccess":
                    if (singleDataset == null)
                        dtm.FetchDatasetforSingleDataAccess(ref singleDataset, SingleAccessType);
                    // The frame passes on the parameters it was given, not the unfilled slots.
                    DatasetItem[] verified = singleDataset.Where(d => d.Parameter != null).ToArray();
                    result = dtm.VerifyDatasetandUpdateforSingleDataAccess(ref verified, ref info, SingleAccessType);
                    break;
                default:
                    throw new ArgumentException("No dataset service " + name);
            }
            lines.Insert(0, "Returned: " + result);
            lines.AddRange(info.Where(i => i.name != null).Select(i => i.index + " " + i.name + ": " + i.description));
            lines.AddRange(dataset.Where(d => d.Parameter != null).Select(d => d.Parameter + " = " + d.Value));
            return lines;
        }

        private void BuildDatasetMenu()
        {
            foreach (string service in new[] { "FetchDatasetforDiagnosisComparison", "CompareOnlineDiagnosisDataset", "GetOnlineDeviceStatus",
                "VerifyDataset", "FetchDatasetforSingleDataAccess", "VerifyDatasetandUpdateforSingleDataAccess" })
            {
                string name = service;
                datasetMenu.DropDownItems.Add(name, null, delegate { ShowResult(name, CallService(name)); });
            }
            ToolStripMenuItem types = new ToolStripMenuItem("Single data access type");
            foreach (SingleDataAccessType type in Enum.GetValues(typeof(SingleDataAccessType)))
            {
                SingleDataAccessType chosen = type;
                types.DropDownItems.Add(type.ToString(), null, delegate { SingleAccessType = chosen; singleDataset = null; });
            }
            types.DropDownOpening += delegate
            {
                foreach (ToolStripMenuItem entry in types.DropDownItems)
                    entry.Checked = entry.Text == SingleAccessType.ToString();
            };
            datasetMenu.DropDownItems.Add(types);
        }

        private void ShowResult(string title, List<string> lines)
        {
            using (Form dialog = new Form { Text = title, Size = new Size(600, 450), StartPosition = FormStartPosition.CenterParent })
            {
                TextBox list = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both,
                    Font = new Font(FontFamily.GenericMonospace, 10) };
                list.Lines = lines.ToArray();
                dialog.Shown += delegate { list.Select(0, 0); };
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                dialog.Controls.Add(list);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                dialog.ShowDialog(this);
            }
        }

        /// <summary>The filter on the item names, and the failure the device gives the next record.</summary>
        private void BuildTools()
        {
            failureBox.Items.AddRange(new object[] { "No failure", "Communication error", "Response error" });
            failureBox.SelectedIndex = 0;
            filterBox.TextChanged += delegate
            {
                panel.Rows.Clear();
                rows.Clear();
                foreach (AppletItem item in Fdt.Items.Items.OrderBy(i => i.Name))
                    UpdateRow(item);
            };
            EventHandler failureChanged = delegate
            {
                int value;
                Fdt.Items.Device.NextFailure = failures[Math.Max(0, failureBox.SelectedIndex)];
                Fdt.Items.Device.FailureByte1 = int.TryParse(byte1Box.Text, out value) ? value : 0;
                Fdt.Items.Device.FailureByte2 = int.TryParse(byte2Box.Text, out value) ? value : 0;
            };
            failureBox.SelectedIndexChanged += failureChanged;
            byte1Box.TextChanged += failureChanged;
            byte2Box.TextChanged += failureChanged;
            foreach (Control control in new Control[] { Caption("Filter"), filterBox, Caption("Next record fails with"), failureBox,
                Caption("byte 1"), byte1Box, Caption("byte 2"), byte2Box })
                tools.Controls.Add(control);
        }

        private static Label Caption(string text)
        {
            return new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left, Padding = new Padding(6, 0, 0, 0) };
        }

        /// <summary>Opens a function's view in a window of the frame; closing the window releases the view.</summary>
        public Control OpenFunction(string name)
        {
            string invokeId;
            return Host(name, Fdt.OpenFunction(name, out invokeId), invokeId);
        }

        /// <summary>Shows a view in a window of the frame; closing the window releases the view.</summary>
        private Control Host(string name, object opened, string invokeId)
        {
            Control view = (Control)opened;
            // The views are laid out for a font of 6 x 13 pixels (AutoScaleDimensions), the Windows
            // frame's default; Mono's default font is larger, so the window gives them one of that size.
            Form window = new HostWindow { Text = name, ClientSize = view.Size, KeyPreview = true, Font = new Font("Arial Narrow", 8.5f) };
            window.KeyDown += (sender, e) => { if (e.KeyCode == Keys.F1) RequestHelp(window); };
            view.Dock = DockStyle.Fill;
            view.Visible = true; // the host shows the control it hosts, as an ActiveX container does
            window.Controls.Add(view);
            window.FormClosing += delegate
            {
                windows.Remove(invokeId);
                IDtmActiveXControl control = view as IDtmActiveXControl;
                if (control != null)
                    control.PrepareToRelease();
                // Then, as the framework does, the view is destroyed and its registrations dropped.
                IView released = view as IView;
                if (released != null)
                {
                    released.Destroy();
                    Fdt.Items.fncUnRegisterView(released);
                }
            };
            windows[invokeId] = window;
            window.Show();
            return view;
        }

        /// <summary>F1: the focused control and its parents in turn are asked for help, as Windows does (Mono raises no HelpRequested).</summary>
        private static void RequestHelp(Form window)
        {
            Control control = window;
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                control = ((ContainerControl)control).ActiveControl;
            HelpEventArgs args = new HelpEventArgs(Cursor.Position);
            MethodInfo raise = typeof(Control).GetMethod("OnHelpRequested", BindingFlags.NonPublic | BindingFlags.Instance);
            for (; control != null && !args.Handled; control = control.Parent)
                raise.Invoke(control, new object[] { args });
        }

        private void CloseWindow(string invokeId)
        {
            Form window;
            if (windows.TryGetValue(invokeId, out window))
                window.Close();
        }

        private void RefreshMenus()
        {
            dtmMenu.DropDownItems.Clear();
            foreach (DTGMenu menu in Fdt.Items.MenuManager.Menus)
            {
                string name = menu.Name;
                ToolStripMenuItem entry = new ToolStripMenuItem(name) { Enabled = menu.Enabled, Name = name };
                entry.Click += delegate { RunMenu(name); };
                dtmMenu.DropDownItems.Add(entry);
            }
            // The DTM's other functions (views without a menu of their own), from its function list.
            foreach (string function in Fdt.Functions.Keys.Where(f => f != "StartAlways" && f != "HelpFile" && Fdt.Items.MenuManager.GetMenu(f) == null))
            {
                string name = function;
                dtmMenu.DropDownItems.Add(new ToolStripMenuItem(name, null, delegate { RunMenu(name); }) { Name = name, Enabled = Fdt.IsConnected });
            }
            stateLabel.Text = Fdt.IsConnected ? "Connected" : "Not connected";
            // The sequences the DTM registered, which the framework's pages start.
            sequenceMenu.DropDownItems.Clear();
            foreach (string item in Fdt.Items.Items.Select(i => i.Name).Where(n => n.StartsWith(DTGSequence.StatePrefix)).OrderBy(n => n))
            {
                string sequence = item.Substring(DTGSequence.StatePrefix.Length);
                sequenceMenu.DropDownItems.Add(new ToolStripMenuItem(sequence, null, delegate
                {
                    GeneralCodes result = Fdt.Items.Device.StartSequence(sequence);
                    RefreshMenus();
                    stateLabel.Text += " - " + sequence + ": " + result;
                }) { Name = sequence, Enabled = Fdt.IsConnected });
            }
        }

        private void BuildHostMenu()
        {
            ToolStripMenuItem levels = new ToolStripMenuItem("User level");
            foreach (SV4USER level in Enum.GetValues(typeof(SV4USER)).Cast<SV4USER>().Distinct())
            {
                SV4USER chosen = level;
                levels.DropDownItems.Add(level.ToString(), null, delegate { Fdt.UserLevel = chosen; });
            }
            ToolStripMenuItem languages = new ToolStripMenuItem("Language");
            foreach (KeyValuePair<string, int> language in new Dictionary<string, int> { { "English", 1033 }, { "Deutsch", 1031 }, { "Français", 1036 } })
            {
                int code = language.Value;
                languages.DropDownItems.Add(language.Key, null, delegate { Fdt.CountryCode = code; });
            }
            ToolStripMenuItem locked = new ToolStripMenuItem("FDT lock") { CheckOnClick = true };
            locked.CheckedChanged += delegate { Fdt.Locked = locked.Checked; };
            hostMenu.DropDownItems.AddRange(new ToolStripItem[] { levels, languages, locked });
        }

        private void UpdateRow(AppletItem item)
        {
            DataGridViewRow row;
            if (!rows.TryGetValue(item.Name, out row))
            {
                if (item.Name.IndexOf(filterBox.Text, StringComparison.OrdinalIgnoreCase) < 0)
                    return;
                row = panel.Rows[panel.Rows.Add(item.Name, "", "")];
                row.Cells[2].ReadOnly = !item.IsDevice;
                rows.Add(item.Name, row);
            }
            updating = true;
            row.Cells[1].Value = Convert.ToString(item.Value);
            row.Cells[2].Value = item.IsDevice ? Convert.ToString(item.DeviceValue) : "";
            updating = false;
        }

        private void PanelCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (updating || e.RowIndex < 0)
                return;
            AppletItem item = Fdt.Items.Find((string)panel.Rows[e.RowIndex].Cells[0].Value);
            object value = panel.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            GeneralCodes result = e.ColumnIndex == 1 ? Fdt.Items.SetValue(item, value) : Fdt.Items.SetDeviceValue(item, value);
            if (result != GeneralCodes.OK)
                stateLabel.Text = "Not a value for " + item.Name;
            UpdateRow(item);
        }

        /// <summary>
        /// A window of the frame. Mono's modal dialogs disable the other windows through their
        /// Enabled property, which tells every control in them; Windows disables a window without
        /// telling its controls, so the window hides that change from the view it hosts.
        /// </summary>
        private sealed class HostWindow : Form
        {
            protected override void OnEnabledChanged(EventArgs e)
            {
            }
        }
    }
}
