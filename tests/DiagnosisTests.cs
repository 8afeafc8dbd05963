/*
 * Drives the diagnosis function of a frame form end to end. Each test connects, opens the view,
 * plants device values and runs the load or save menus, then checks the overview tree, the record
 * list, the configuration tree or the limit boxes. Device values reach the view through a
 * LoadFromDevice run or a cyclic read. Edits are checked on the device side after a SaveToDevice
 * run. Dialogs are answered through static hooks, set just before the click that opens them and
 * cleared right after it. Controls are reached by name through a search of all nested levels.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

namespace Tests
{
    public class DiagnosisTests
    {
        /// <summary>
        /// The search covers every nested level. Single throws when the name matches no control or
        /// more than one, so a renamed or duplicated control fails the test at this lookup.
        /// </summary>
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>A click on a column header of the list.</summary>
        internal static void ClickColumn(ListView list, int column)
        {
            // ListView has no public way to raise ColumnClick, so its protected OnColumnClick is
            // invoked by reflection; it raises the event just as a header click would.
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new ColumnClickEventArgs(column) });
        }

        internal static string[] Column(ListView list, int column)
        {
            // Reads one sub-item text per row, in the list's current display order, so a call
            // after a sort returns the new order.
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        /// <summary>Presses the print button and waits for the PDF printer's new file.</summary>
        internal static void AssertPrints(Control view, string button)
        {
            // The number of PDF files in the PDF folder of the user's profile is the only sign of
            // a finished print; a missing folder counts as zero.
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Func<int> count = () => Directory.Exists(pdfs) ? Directory.GetFiles(pdfs, "*.pdf").Length : 0;
            int before = count();
            Find<Button>(view, button).PerformClick();
            // Polls at most 50 times at 200 ms, about 10 s in all, and stops as soon as a new file
            // appears.
            for (int i = 0; i < 50 && count() == before; i++)
                System.Threading.Thread.Sleep(200);
            Assert.True(count() > before);
        }

        /// <summary>Sets the device value as the tester does, then loads from the device.</summary>
        private static void Upload(FrameForm frame, string item, int value)
        {
            // Setting the device side alone leaves the view unchanged; running LoadFromDevice
            // copies the value into the items as a real upload would.
            frame.Fdt.Items.SetDeviceValue(frame.Fdt.Items.Find(item), value);
            frame.RunMenu("LoadFromDevice");
        }

        private static TreeView Tree(Control view, string name)
        {
            // The named control is a container whose tree is its child named tree, so both names
            // must exist and be unique.
            return Find<TreeView>(Find<Control>(view, name), "tree");
        }

        private static string[] Checked(TreeView tree)
        {
            // Walks the root's groups and then their entries, two levels down, and returns the
            // keys of the checked entries in tree order; the assertions compare against that
            // order.
            return tree.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Where(n => n.Checked).Select(n => n.Name).ToArray();
        }

        [Fact]
        public void OverviewShowsAlarmsWithCauseAndActionAndRecordsSortsSavesPrintsAndDeletesThem()
        {
            FrameForm frame = new FrameForm();
            frame.RunMenu("Connect");
            Control view = frame.OpenFunction("Diagnosis");
            TreeView tree = Tree(view, "diagOverviewTree");
            ListView list = Find<ListView>(view, "prntlstviewDiagnosisRec");
            Find<CheckBox>(view, "chkDiagnosisRecording").Checked = true;
            Assert.Equal("Health", tree.Nodes[0].Text);
            Assert.Empty(tree.Nodes.Find("Leakage Detected", true));

            // The two alarms are loaded one after the other, and the record list shows them in
            // reverse order of loading.
            Upload(frame, "LEAKAGE_DETECTED", 1);
            Upload(frame, "SETPOINT_INVALID", 1);

            Assert.Equal(new[] { "Possible cause: Leakage in the actuator pipes or the positioner", "Suggested action: Check the actuator pipes and their connections" },
                tree.Nodes.Find("Leakage Detected", true).Single().Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Setpoint Invalid", "Leakage Detected" }, Column(list, 1));
            // Sorting by the condition column puts the rows in alphabetical order, Leakage before
            // Setpoint.
            ClickColumn(list, 1);
            Assert.Equal(new[] { "Leakage Detected", "Setpoint Invalid" }, Column(list, 1));

            string csv = Path.GetTempFileName();
            // The save dialog is answered with a temp file name, and the hook is cleared at once
            // so no later dialog gets the same answer.
            ComDlg.Answer = d => { d.FileName = csv; return DialogResult.OK; };
            Find<Button>(view, "btnSave").PerformClick();
            ComDlg.Answer = null;
            // The file must hold a header and then each row's sub-item texts joined by commas, in
            // sorted order, so the leakage alarm comes first with the severity Maintenance
            // required.
            Assert.Equal(new[] { "Severity,Condition,Possible cause,Suggested action,Time stamp" }
                .Concat(list.Items.Cast<ListViewItem>().Select(i => string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))),
                File.ReadAllLines(csv));
            Assert.StartsWith("Maintenance required,Leakage Detected,", File.ReadAllLines(csv)[1]);

            AssertPrints(view, "btnPrint");

            // Delete asks for confirmation; answering Yes empties the list, and the prompt text is
            // recorded in Dlg.Shown.
            Dlg.Answer = (text, buttons) => DialogResult.Yes;
            Find<Button>(view, "btnDelete").PerformClick();
            Dlg.Answer = null;
            Assert.Equal("Delete all diagnosis records?", Dlg.Shown.Last());
            Assert.Empty(list.Items);
        }

        [Fact]
        public void ConfigurationFollowsTheUserLevelAndTheAlarmBitsKeepsADownloadedClickAndDropsOneNotDownloaded()
        {
            FrameForm frame = new FrameForm();
            AppletItemManager items = frame.Fdt.Items;
            // The level is raised before the view opens; switching it afterwards must enable or
            // disable the configuration tree at once.
            frame.Fdt.UserLevel = SV4USER.MAINTENANCE;
            frame.RunMenu("Connect");
            Control view = frame.OpenFunction("Diagnosis");
            TreeView tree = Tree(view, "digConfigTree");
            frame.Fdt.UserLevel = SV4USER.OPERATOR;
            Assert.False(tree.Enabled);
            frame.Fdt.UserLevel = SV4USER.MAINTENANCE;
            Assert.True(tree.Enabled);

            // 17 is 16 + 1, and those two bits check exactly these two entries.
            Upload(frame, "Alarm_Config_Bits", 17);
            Assert.Equal(new[] { "Positioning Time Out", "Leakage Detected" }, Checked(tree));

            // Checking Setpoint Invalid adds bit value 2, so the download writes 17 + 2 = 19.
            tree.Nodes.Find("Setpoint Invalid", true).Single().Checked = true;
            frame.RunMenu("SaveToDevice");
            Assert.Equal(19.0, items.Find("Alarm_Config_Bits").DeviceValue);

            // upkp is read cyclically: ReadCyclicItems alone, without a load, refreshes its label.
            items.SetDeviceValue(items.Find("upkp"), 36);
            items.ReadCyclicItems();
            Assert.Equal(36, double.Parse(Find<DTGLabelTextUnit>(view, "dtgKPUPVal").Text));

            // This click is never downloaded; once the form closes, the item value is back at 19,
            // so the pending change is dropped.
            tree.Nodes.Find("Setpoint Invalid", true).Single().Checked = false;
            view.FindForm().Close();
            Assert.Equal(19.0, items.Find("Alarm_Config_Bits").Value);
        }

        [Fact]
        public void ALimitTypedIntoItsBoxReachesItsItemWhenTheBoxIsLeft()
        {
            FrameForm frame = new FrameForm();
            frame.Fdt.UserLevel = SV4USER.MAINTENANCE;
            frame.RunMenu("Connect");
            DTGLabelTextUnit box = Find<DTGLabelTextUnit>(frame.OpenFunction("Diagnosis"), "dtgLblTxtKpUpLowAlarm");

            box.Text = "15";
            // Leaving the box is what hands the typed text to its item, so the protected OnLeave
            // is raised by reflection; without it the save would send the old limit.
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
            frame.RunMenu("SaveToDevice");

            Assert.Equal(15.0, frame.Fdt.Items.Find("upKp_alarmlimitlow").DeviceValue);
        }

        [Fact]
        public void TheWorstStatusOfTheAlarmsIsCarriedUpToTheHealthNodeAndBackDown()
        {
            FrameForm frame = new FrameForm();
            frame.RunMenu("Connect");
            TreeView tree = Tree(frame.OpenFunction("Diagnosis"), "diagOverviewTree");
            // The root carries the overall status in its text, and nodeSensorActuarors carries the
            // worst alarm status as an image index.
            TreeNode health = tree.Nodes[0], sensors = health.Nodes["nodeSensorActuarors"];
            Action<int, string> assertStatus = (icon, text) =>
            {
                Assert.Equal(icon, sensors.ImageIndex);
                Assert.Equal("Health : " + text, health.Text);
            };

            // One maintenance alarm gives icon 3. A failure alarm on top raises it to 6 and sets
            // the private diagnosis status to failed.
            Upload(frame, "LEAKAGE_DETECTED", 1);
            assertStatus(3, "Maintenance required");
            Upload(frame, "POSITIONING_TIMEOUT", 1);
            assertStatus(6, "Failure");
            Assert.Equal((double)DeviceDiagnosisStatus.DTMDEVICEDIAGNOSIS_STATUS_FAILED, frame.Fdt.Items.Find("&&private&&DiagnosisStatus").Value);
            // Clearing the failure alarm falls back to the remaining maintenance alarm and removes
            // that alarm's node; clearing the last alarm gives icon 2 and OK.
            Upload(frame, "POSITIONING_TIMEOUT", 0);
            assertStatus(3, "Maintenance required");
            Assert.Empty(tree.Nodes.Find("Positioning Time Out", true));
            Upload(frame, "LEAKAGE_DETECTED", 0);
            assertStatus(2, "OK");
            Assert.Equal((double)DeviceDiagnosisStatus.DTMDEVICEDIAGNOSIS_STATUS_OK, frame.Fdt.Items.Find("&&private&&DiagnosisStatus").Value);
        }

        [Fact]
        public void AlarmBitsMapToTheirEntriesAndAWriteKeepsBit7()
        {
            FrameForm frame = new FrameForm();
            frame.RunMenu("Connect");
            TreeView tree = Tree(frame.OpenFunction("Diagnosis"), "digConfigTree");

            // 128 + 64 + 16 + 4 + 1 is 213. Bit value 128 has no entry, so only four entries are
            // checked.
            Upload(frame, "Alarm_Config_Bits", 128 + 64 + 16 + 4 + 1);
            Assert.Equal(new[] { "Positioning Time Out", "Leakage Detected", "Position Out of Working Range", "Total Travel Counter Exeeded" }, Checked(tree));

            // Unchecking Total Travel Counter Exeeded clears only bit value 64. Bit value 128
            // survives although no entry shows it, and the item value changes at once, before any
            // download.
            tree.Nodes.Find("Total Travel Counter Exeeded", true).Single().Checked = false;
            Assert.Equal(128.0 + 16 + 4 + 1, frame.Fdt.Items.Find("Alarm_Config_Bits").Value);
        }

        [Fact]
        public void FrictionAndStictionGroupsShowFromSoftwareYear10WithRevision30()
        {
            FrameForm frame = new FrameForm();
            frame.RunMenu("Connect");
            Control view = frame.OpenFunction("Diagnosis");
            Func<bool> shown = () => Find<GroupBox>(view, "gbxFrictionDetection").Visible && Find<GroupBox>(view, "gbxStictionDetection").Visible;

            // softwareYear packs two character codes, the first in the low byte and the second in
            // the high byte, here '1' then '0'.
            Upload(frame, "softwareYear", '1' + ('0' << 8));
            Assert.True(shown());
            // With revision 29 the groups hide even for that year.
            Upload(frame, "SOFTW_REV", 29);
            Assert.False(shown());
            // Revision 30 is set on the device side without a load; the next upload brings it in
            // together with '0' then '9', and the groups stay hidden.
            frame.Fdt.Items.SetDeviceValue(frame.Fdt.Items.Find("SOFTW_REV"), 30);
            Upload(frame, "softwareYear", '0' + ('9' << 8));
            Assert.False(shown());
        }
    }
}
