/*
 * Drives the DTM's easy setup, resets, simulation and help views through the frame program as a
 * user would. Each test class derives from ConnectedViewTest, which builds a frame, scripts the
 * answers to message boxes through Dlg.Answer and connects before the test body runs. A test opens
 * a function's view with OpenFunction, finds its controls by name, clicks or sets them, and plays
 * the device by writing device values and reading the cyclic items. It then checks the device
 * values, the sequences recorded since a count taken after opening, and the messages collected in
 * Dlg.Shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

namespace Tests
{
    /// <summary>A connected frame; message boxes answered Yes / OK unless a test says otherwise.</summary>
    public abstract class ConnectedViewTest : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// frame.
        /// </summary>
        protected readonly FrameForm Frame = new FrameForm();
        protected DialogResult Answer = DialogResult.OK;

        protected ConnectedViewTest()
        {
            // The lambda reads Answer each time a box is shown, so a test can change Answer after
            // construction. With OK, a Yes/No question gets Yes and any other box gets OK; any
            // other Answer, such as Cancel, is returned for every box.
            Dlg.Answer = (text, buttons) => Answer == DialogResult.OK && buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : Answer;
            // Dlg.Shown is static, so it is emptied here; otherwise checks such as Single() or
            // Count == 3 would also see messages from earlier tests.
            Dlg.Shown.Clear();
            // Connecting through the menu goes the same way as the user's click, including the
            // menu refresh RunMenu ends with.
            Frame.RunMenu("Connect");
        }

        public void Dispose()
        {
            // Dispose runs after each test and drops the scripted answer.
            Dlg.Answer = null;
        }

        protected AppletItemManager Items { get { return Frame.Fdt.Items; } }

        protected object Device(string item)
        {
            return Items.Find(item).DeviceValue;
        }

        protected void SetDevice(string item, object value)
        {
            // Writes the device side, then reads the cyclic items at once instead of waiting for
            // the frame's cycle timer, so a view's reaction can be asserted on the very next line.
            Items.SetDeviceValue(Items.Find(item), value);
            Items.ReadCyclicItems();
        }

        /// <summary>The sequences run since the frame connected.</summary>
        protected string[] Run(int since)
        {
            // Skips the sequences recorded before the count: with since = 5 and eight recorded,
            // the last three are returned.
            return Items.Device.SequencesRun.Skip(since).ToArray();
        }

        protected static T Find<T>(Control view, string name) where T : Control
        {
            // Searches all nested controls. First() throws when no control has the name and the
            // cast throws on a wrong type, so either way the test fails.
            return (T)view.Controls.Find(name, true).First();
        }

        protected static void Click(Control view, string name)
        {
            Find<Button>(view, name).PerformClick();
        }
    }

    public class EasySetupTests : ConnectedViewTest
    {
        [Fact]
        public void AutoAdjustRunsFromStartThroughItsProgressToTheWriteAndUpload()
        {
            Control view = Frame.OpenFunction("EasySetUp");
            Assert.Equal("Linear", Find<DTGLblCmbUnit>(view, "lcuActuatorType").SelectedItem);
            // The count is taken after the view opened, so sequences run by connecting or opening
            // are left out of Run(since).
            int since = Items.Device.SequencesRun.Count;

            Click(view, "btnStartAutoStroke");
            Assert.Equal(1.0, Device("Autokonf_Mode"));
            // An index of 50 shows as 50 on the progress bar; 200 then ends the run.
            SetDevice("Ablauf_Index", 50);
            Assert.Equal(50, Find<ProgressBar>(view, "pgbarStatus").Value);
            SetDevice("Ablauf_Index", 200);

            // Only the first three are compared, so anything recorded after the upload does not
            // matter.
            Assert.Equal(new[] { "StartAutoStroke", "SeqRam2EEProm_W_First", "Upload" }, Run(since).Take(3));
            Assert.Equal(0.0, Device("Autokonf_Mode"));
            Assert.Equal(0, Find<ProgressBar>(view, "pgbarStatus").Value);
            Assert.True(Find<Button>(view, "btnStartAutoStroke").Enabled);
        }

        [Fact]
        public void OnlyARunWithProgressIsWrittenAndAnIndexAbove200FailsAndStops()
        {
            Control view = Frame.OpenFunction("EasySetUp");
            int since = Items.Device.SequencesRun.Count;
            Click(view, "btnStartAutoStroke");
            SetDevice("Ablauf_Index", 1);
            SetDevice("Ablauf_Index", 200);
            // Going from 1 straight to 200 records nothing after the start, unlike the run above,
            // which passed 50 first.
            Assert.Equal(new[] { "StartAutoStroke" }, Run(since));

            Click(view, "btnStartAutoStroke");
            // 210 is above 200, so the run fails: the message is shown, DownloadAutoStroke is run
            // and the mode returns to 0.
            SetDevice("Ablauf_Index", 210);
            Assert.Equal("The auto adjust failed.", Dlg.Shown.Last());
            Assert.Equal("DownloadAutoStroke", Run(since).Last());
            Assert.Equal(0.0, Device("Autokonf_Mode"));
            Assert.False(Find<Button>(view, "btnStopAutoStroke").Enabled);
        }

        [Fact]
        public void OkApplyStopAndSaveSettingsWriteTheChosenSettingsThroughTheirSequences()
        {
            Control view = Frame.OpenFunction("EasySetUp");
            int since = Items.Device.SequencesRun.Count;
            Find<DTGLblCmbUnit>(view, "lcuActuatorType").SelectedIndex = 1;
            // The second actuator type disables the auto stroke start.
            Assert.False(Find<Button>(view, "btnStartAutoStroke").Enabled);
            // Button2 sits inside the button control, so that control is found first and the
            // button is searched within it.
            Find<Button>(view.Controls.Find("dtgButtonControl1", true)[0], "Button2").PerformClick();
            Assert.Equal(1.0, Device("Actuator_Type"));

            Find<DTGLblCmbUnit>(view, "lcuAutoAdjustMode").SelectedIndex = 1;
            Click(view, "btnSaveSettings");
            Assert.Equal(1.0, Device("Autokonf_Sperre"));
            Click(view, "btnStartAutoStroke");
            Click(view, "btnStopAutoStroke");
            Assert.Equal(new[] { "StartAutoStroke", "ConfigAutoStroke_SaveSettings", "StartAutoStroke", "DownloadAutoStroke" }, Run(since));

            Find<DTGLblCmbUnit>(view, "lcuActuatorType").SelectedIndex = 0;
            Find<Button>(view.Controls.Find("dtgButtonControl1", true)[0], "Button1").PerformClick();
            Assert.Equal(0.0, Device("Actuator_Type"));
        }

        [Fact]
        public void TheFdtLockDisablesTheActionsAndUnlockingEnablesThemAll()
        {
            Control view = Frame.OpenFunction("EasySetUp");
            // Distinct collapses the three states into one: a single false means every action is
            // disabled.
            Func<bool[]> enabled = () => new[] { "btnSaveSettings", "btnStartAutoStroke", "btnStopAutoStroke" }.Select(b => Find<Button>(view, b).Enabled).Distinct().ToArray();
            Frame.Fdt.Locked = true;
            Assert.Equal(new[] { false }, enabled());
            Frame.Fdt.Locked = false;
            Assert.Equal(new[] { true }, enabled());
        }
    }

    public class ResetsTests : ConnectedViewTest
    {
        private static readonly string[] ResetButtons = { "btnRstTrvlCntr", "btnRstMvmtCntr", "btnRstDevice", "btnLoadFactSett" };

        [Fact]
        public void EachResetRunsItsSequenceAndTheDeviceResetDisconnects()
        {
            Control view = Frame.OpenFunction("Resets");
            Assert.Equal("Reset travel counter", Find<Label>(view, "lblRstTrvlCntr").Text);
            int since = Items.Device.SequencesRun.Count;
            foreach (string button in new[] { "btnRstTrvlCntr", "btnRstMvmtCntr", "btnLoadFactSett", "btnConfigChanged", "btnRstDevice" })
                Click(view, button);
            // Five clicks give six sequences, because btnConfigChanged runs WriteProtect_on_W and
            // then RESET_CONFIG_CHNGD_38.
            Assert.Equal(new[] { "DownloadResetValveCounter", "DownloadResetHubCounter", "Factory_Reset_W", "WriteProtect_on_W", "RESET_CONFIG_CHNGD_38", "Master_Reset_W" }, Run(since));
            Assert.Equal(0.0, Items.Find("&&private&&CommunicationActive").Value);

            // The disconnect after the device reset arrives later through the message loop. The
            // loop pumps messages and waits up to 100 times 50 ms, about five seconds.
            for (int i = 0; i < 100 && Frame.Fdt.IsConnected; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.False(Frame.Fdt.IsConnected);
            Assert.False(view.Enabled);
        }

        [Fact]
        public void ACancelledConfirmationRunsNoReset()
        {
            Control view = Frame.OpenFunction("Resets");
            int since = Items.Device.SequencesRun.Count;
            // Cancel is returned even for Yes/No questions, so each confirmation is refused.
            Answer = DialogResult.Cancel;
            foreach (string button in new[] { "btnLoadFactSett", "btnConfigChanged", "btnRstDevice" })
                Click(view, button);
            Assert.Empty(Run(since));
            // Each of the three buttons asked exactly one question.
            Assert.Equal(3, Dlg.Shown.Count);
            Assert.Equal(0.0, Items.Find("&&private&&CommunicationActive").Value);
        }

        [Fact]
        public void ResetsAreForOperatorsWithoutTheFdtLock()
        {
            Control view = Frame.OpenFunction("Resets");
            Func<bool[]> enabled = () => ResetButtons.Select(b => Find<Button>(view, b).Enabled).Distinct().ToArray();
            // SERVICE disables the resets and OPERATOR enables them; the FDT lock disables them
            // again.
            Frame.Fdt.UserLevel = SV4USER.SERVICE;
            Assert.Equal(new[] { false }, enabled());
            Frame.Fdt.UserLevel = SV4USER.OPERATOR;
            Assert.Equal(new[] { true }, enabled());
            Frame.Fdt.Locked = true;
            Assert.Equal(new[] { false }, enabled());
        }

        [Fact]
        public void PrintWritesAPdfAndAboutAsksForTheAboutView()
        {
            Control view = Frame.OpenFunction("Resets");
            DTGHeaderBar header = Find<DTGHeaderBar>(view, "dtgHeaderBar1");
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // The files are counted first, so a PDF already in the folder cannot make the test
            // pass. The loop below waits up to ten seconds.
            int before = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs).Length : 0;
            header.HeaderBarToolStripPrintButton.PerformClick();
            for (int i = 0; i < 100 && (!Directory.Exists(pdfs) || Directory.GetFiles(pdfs).Length == before); i++)
                Thread.Sleep(100);
            Assert.True(Directory.GetFiles(pdfs).Length > before);

            header.AboutToolStripMenuItem.PerformClick();
            // The About entry of the header bar names the about view in the frame's view name
            // item.
            Assert.Equal("DRAVEVIO.DTM500.Library.DTGAbout", Items.Find(FdtManager.ViewNameItem).Value);
        }
    }

    public class SimulationTests : ConnectedViewTest
    {
        private Control view;

        private void Check(string box, bool value)
        {
            Find<DTGCheckBox>(view, box).Checked = value;
        }

        private void Press(string button)
        {
            Find<Button>(Find<DTGButtonControl>(view, "dtgButtonControl1"), button).PerformClick();
        }

        [Fact]
        public void SimulationOnWritesThePositionAndAlarmAndReadsTheCurrentUntilOkEndsIt()
        {
            view = Frame.OpenFunction("Simulation");
            int since = Items.Device.SequencesRun.Count;
            Check("chkSimulation", true);
            Check("chkSimulatedPosition", true);
            Find<DTGLabelTextUnit>(view, "txtSimulatedPosition").Text = "40";
            Check("chkAlarmViaAnlogFeedBack", true);
            Find<DTGLblCmbUnit>(view, "txtAlarmViaAnalogFeedBack").SelectedIndex = 1;
            Press("Button3");
            // An entry of 40 reaches SIM_POSITION as 4000.0, one hundred times the entered value.
            Assert.Equal(new object[] { 1.0, 4000.0, 1.0 }, new[] { "SIM_SELECT", "SIM_POSITION", "SIM_SWITCH_BIT0" }.Select(Device));
            SetDevice("RB_CURR", 8.5);
            // The read-back current appears in the view as entered on the device.
            Assert.Equal("8.5", Find<DTGLabelTextUnit>(view, "txtAnalogFeedBack").Text);

            Press("Button1");
            Assert.Equal(new object[] { 0.0, 0.0, 0.0 }, new[] { "SIM_SELECT", "SIM_POSITION", "SIM_SWITCH_BIT0" }.Select(Device));
            // One write comes from Button3 and one from Button1, which also closes the view.
            Assert.Equal(new[] { "WriteSimulationSwitch_W", "WriteSimulationSwitch_W" }, Run(since));
            Assert.True(view.IsDisposed);
        }

        [Fact]
        public void EachSwitchComboDrivesItsBitAndUncheckingClearsIt()
        {
            view = Frame.OpenFunction("Simulation");
            Check("chkSimulation", true);
            string[] boxes = { "chkAlarmViaAnlogFeedBack", "chkAlarmViaOutput", "chkSwitch1", "chkSwitch2" };
            string[] combos = { "txtAlarmViaAnalogFeedBack", "txtAlarmViaAlarmOutPut", "txtSp1", "txtSp2" };
            string[] bits = { "SIM_SWITCH_BIT0", "SIM_SWITCH_BIT1", "SIM_SWITCH_BIT2", "SIM_SWITCH_BIT3" };
            for (int i = 0; i < 4; i++)
            {
                Check(boxes[i], true);
                Find<DTGLblCmbUnit>(view, combos[i]).SelectedIndex = 1;
            }
            Press("Button3");
            Assert.Equal(new object[] { 1.0, 1.0, 1.0, 1.0 }, bits.Select(Device));
            Check("chkSwitch1", false);
            // Unchecking changes the DTM's values, not the device's, so this check reads Value
            // instead of DeviceValue.
            Assert.Equal(new object[] { 1.0, 1.0, 0.0, 1.0 }, bits.Select(b => Items.Find(b).Value));
        }

        [Fact]
        public void AnEntryThatIsNoNumberBringsTheInvalidDataQuestionAndYesDropsIt()
        {
            view = Frame.OpenFunction("Simulation");
            DTGLabelTextUnit position = Find<DTGLabelTextUnit>(view, "txtSimulatedPosition");
            position.Text = "abc";
            Press("Button3");
            Assert.Equal("The entered data is invalid. Discard the changes?", Dlg.Shown.Single());
            // The Yes answer drops the entry: the box shows 0.0 and nothing reaches SIM_POSITION.
            Assert.Equal("0.0", position.Text);
            Assert.Equal(0.0, Items.Find("SIM_POSITION").Value);
        }

        [Fact]
        public void SimulationOffAndTheDtmReleaseSwitchTheSimulationOff()
        {
            view = Frame.OpenFunction("Simulation");
            int since = Items.Device.SequencesRun.Count;
            Check("chkSimulation", true);
            Press("Button3");
            Check("chkSimulation", false);
            Assert.Equal(0.0, Device("SIM_SELECT"));
            Assert.False(Find<GroupBox>(view, "gbxDataSimulation").Enabled);

            Check("chkSimulation", true);
            Press("Button3");
            Frame.Fdt.PrepareToRelease();
            Assert.Equal("The simulation is switched off when the window closes.", Dlg.Shown.Last());
            Assert.Equal(0.0, Device("SIM_SELECT"));
            // Four writes: two on Button3, one on unchecking, and one on the release.
            Assert.Equal(4, Run(since).Count(s => s == "WriteSimulationSwitch_W"));
            Assert.True(view.IsDisposed);
        }

        [Fact]
        public void GuestsAndTheFdtLockGetOnlyCloseAndNoSimulation()
        {
            view = Frame.OpenFunction("Simulation");
            // Four digits give the visibility of Button1 to Button4, and + or - tells whether the
            // simulation box is enabled. "1110+" means all buttons but Button4 and an enabled box.
            Func<string> access = () => string.Concat(new[] { "Button1", "Button2", "Button3", "Button4" }
                .Select(b => Find<Button>(view, b).Visible ? "1" : "0")) + (Find<DTGCheckBox>(view, "chkSimulation").Enabled ? "+" : "-");
            Assert.Equal("1110+", access());
            Frame.Fdt.UserLevel = SV4USER.SV4USR_GUEST;
            Assert.Equal("0001-", access());
            Frame.Fdt.UserLevel = SV4USER.SV4USR_MAINTENANCE;
            Assert.Equal("1110+", access());
            Frame.Fdt.Locked = true;
            Assert.Equal("0001-", access());
        }

        [Fact]
        public void AClosedResetsOrSimulationViewLetsALanguageChangeReachAViewOpenedLater()
        {
            // Each view is closed through its window, which releases and destroys it as the frame
            // does.
            foreach (string function in new[] { "Resets", "Simulation" })
                Frame.OpenFunction(function).FindForm().Close();
            CheckBox recording = Find<CheckBox>(Frame.OpenFunction("Diagnosis"), "chkDiagnosisRecording");
            // Blanking the text shows whether the language change below sets it again.
            recording.Text = "";

            Frame.Fdt.CountryCode = 1031;

            Assert.Equal("Diagnosis recording", recording.Text);
        }
    }

    public class ViewHelpTests : ConnectedViewTest
    {
        [Fact]
        public void EachViewShowsItsHelpTopic()
        {
            Control setup = Frame.OpenFunction("EasySetUp");
            // Raises help on the view through reflection, the way the frame's F1 handling does.
            typeof(Control).GetMethod("OnHelpRequested", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(setup, new object[] { new HelpEventArgs(Point.Empty) });
            Assert.Equal("Help topic 1045 in JALTAVAN.chm", DlgHelp.LastShown);
            foreach (string function in new[] { "Resets", "Simulation" })
                Find<DTGHeaderBar>(Frame.OpenFunction(function), "dtgHeaderBar1").HeaderBarToolStripHelpButton.PerformClick();
            // Dlg.Shown holds all three topics in order: the setup view's own help first, then the
            // help buttons of the two header bars.
            Assert.Equal(new[] { "Help topic 1045 in JALTAVAN.chm", "Help topic 1040 in JALTAVAN.chm", "Help topic 1059 in JALTAVAN.chm" }, Dlg.Shown);
        }
    }
}
