// The frame program, standing in for the FDT frame application that hosts the DTM: it starts the
// DTM through the FDT manager stand-in, shows the DTM's menus (enabled by connect state), the host
// settings (user level, language, FDT lock), and a device panel where a tester plays the device:
// each item with its DTM and device value, both editable.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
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
            status.Items.Add(stateLabel);
            Controls.Add(panel);
            Controls.Add(menuStrip);
            Controls.Add(status);
            MainMenuStrip = menuStrip;

            foreach (AppletItem item in Fdt.Items.Items.OrderBy(i => i.Name))
                UpdateRow(item);
            Fdt.Items.ItemChanged += UpdateRow;
            Fdt.Items.CloseActivexRequested += CloseWindow;
            Fdt.Items.MenuManager.MenusChanged += delegate { RefreshMenus(); };
            RefreshMenus();
            Fdt.Items.StartCycleTimer();
        }

        public FdtManager Fdt { get; private set; }

        /// <summary>Runs a DTM menu as the user choosing it does.</summary>
        public void RunMenu(string name)
        {
            switch (name)
            {
                case "Connect":
                    Fdt.Connect();
                    break;
                case "Disconnect":
                    Fdt.Disconnect();
                    break;
                case "LoadFromDevice":
                    Fdt.LoadFromDevice();
                    break;
                case "SaveToDevice":
                    Fdt.SaveToDevice();
                    break;
                default:
                    if (Fdt.Functions.ContainsKey(name))
                        OpenFunction(name);
                    else
                        stateLabel.Text = name + " is not offered by this frame";
                    break;
            }
            RefreshMenus();
        }

        /// <summary>Opens a function's view in a window of the frame; closing the window releases the view.</summary>
        public Control OpenFunction(string name)
        {
            string invokeId;
            Control view = (Control)Fdt.OpenFunction(name, out invokeId);
            Form window = new Form { Text = name, ClientSize = view.Size };
            view.Dock = DockStyle.Fill;
            window.Controls.Add(view);
            window.FormClosing += delegate
            {
                windows.Remove(invokeId);
                IDtmActiveXControl control = view as IDtmActiveXControl;
                if (control != null)
                    control.PrepareToRelease();
            };
            windows[invokeId] = window;
            window.Show(this);
            return view;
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
    }
}
