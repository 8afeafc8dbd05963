/*
 * Checks the diagnosis event history view: loading events from the device, sorting, saving as CSV,
 * printing, locking, a language change after closing, and how event codes and device times become
 * rows. Load fills the device's event buffers, connects, opens the view and presses its load
 * button, so callers pass an unconnected frame. Find, ClickColumn, Column and AssertPrints come
 * from the static import of DiagnosisTests.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;
using static Tests.DiagnosisTests;

namespace Tests
{
    public class DiagnosisEventHistoryTests
    {
        /// <summary>Opens the view with the device holding the given (code, time) events, and loads them.</summary>
        private static ListView Load(FrameForm frame, out Control view, params int[] codesAndTimes)
        {
            AppletItemManager items = frame.Fdt.Items;
            // With no pairs the loop does not run and the buffers keep their contents; otherwise
            // all eight slots are written, unused ones with code and time 0.
            for (int i = 0; i < 8 && codesAndTimes.Length > 0; i++)
            {
                items.SetDeviceValue(items.Find("eventCodeBuffer_" + i), 2 * i < codesAndTimes.Length ? codesAndTimes[2 * i] : 0);
                items.SetDeviceValue(items.Find("eventTimeBuffer_" + i), 2 * i < codesAndTimes.Length ? codesAndTimes[2 * i + 1] : 0);
            }
            frame.RunMenu("Connect");
            view = frame.OpenFunction("DiagnosisEventHistory");
            Find<Button>(view, "btnLoadData").PerformClick();
            return Find<ListView>(view, "prntlstviewDiagEventHistory");
        }

        [Fact]
        public void LoadListsTheDeviceEventsWhichSortSaveAndPrintUnlessTheFdtIsLocked()
        {
            FrameForm frame = new FrameForm();
            frame.Fdt.UserLevel = SV4USER.DTM_USER_LEVEL_AMS;
            Control view;
            ListView list = Load(frame, out view);
            Assert.Contains("UploadEventHistory", frame.Fdt.Items.Device.SequencesRun);

            // The eight events come from the device's own buffers; clicking column 2 orders them
            // by event text.
            ClickColumn(list, 2);
            Assert.Equal(new[] { "Leakage during operation", "Leakage during operation", "Operating mode adaptive", "Operating mode manual",
                "Positioner started operation", "Setpoint out of range", "Valve blocked", "Valve blocked" }, Column(list, 2));

            string csv = Path.GetTempFileName();
            // The file dialog is answered with a temp file so Save runs without input, and the
            // answer is cleared afterwards.
            ComDlg.Answer = d => { d.FileName = csv; return DialogResult.OK; };
            Find<Button>(view, "btnSave").PerformClick();
            ComDlg.Answer = null;
            // The file holds the header and then each row's cells joined by commas, in the list's
            // sorted order.
            Assert.Equal(new[] { "Time stamp,Event,Condition,Possible cause,Suggested action," }
                .Concat(list.Items.Cast<ListViewItem>().Select(i => string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))),
                File.ReadAllLines(csv));

            AssertPrints(view, "btnPrint");

            Button[] buttons = { Find<Button>(view, "btnSave"), Find<Button>(view, "btnPrint") };
            // Locking disables Save and Print, a reload while locked keeps them disabled, and
            // unlocking enables both.
            frame.Fdt.Locked = true;
            Assert.All(buttons, b => Assert.False(b.Enabled));
            Find<Button>(view, "btnLoadData").PerformClick();
            Assert.All(buttons, b => Assert.False(b.Enabled));
            frame.Fdt.Locked = false;
            Assert.All(buttons, b => Assert.True(b.Enabled));
        }

        [Fact]
        public void AClosedHistoryLetsALanguageChangeReachAViewOpenedLater()
        {
            FrameForm frame = new FrameForm();
            frame.RunMenu("Connect");
            frame.OpenFunction("DiagnosisEventHistory").FindForm().Close();
            CheckBox recording = Find<CheckBox>(frame.OpenFunction("Diagnosis"), "chkDiagnosisRecording");
            // Blanking the text lets the assertion show the language change set it again although
            // the history view was closed first.
            recording.Text = "";

            frame.Fdt.CountryCode = 1031;

            Assert.Equal("Diagnosis recording", recording.Text);
        }

        [Fact]
        public void EventCodesGetTheirEventConditionCauseActionAndIcon()
        {
            Control view;
            // Four code and time pairs; each row joins columns 1 to 4 with its image index, and a
            // code without texts gives empty cells and index -1.
            ListView list = Load(new FrameForm(), out view, 17, 10, 2, 20, 77, 30, 99, 40);

            Assert.Equal(new[]
            {
                "||||-1",
                "|Positioner started operation|Time counted from now on||-1",
                "Disappeared|Leakage during operation|Leakage in the actuator pipes or the positioner|Check the actuator pipes and their connections|1",
                "Appeared|Position measurement failure|Faulty position sensor|Replace the position sensor|0"
            }, list.Items.Cast<ListViewItem>().Select(i => string.Join("|", Enumerable.Range(1, 4).Select(c => i.SubItems[c].Text)) + "|" + i.ImageIndex));
        }

        [Fact]
        public void EventTimesAreShownRelativeToTheDeviceClockWhenLoaded()
        {
            DateTime before = DateTime.Now;
            Control view;
            // Times 359200 and 360100 are 900 device units apart and show as 90 seconds apart; the
            // second row's stamp lies 75 to 80 seconds before the test began.
            ListView list = Load(new FrameForm(), out view, 1, 359200, 2, 360100);

            CultureInfo culture = new CultureInfo("en-US");
            // Stamps are parsed with the en-US short date pattern followed by hours, minutes,
            // seconds and milliseconds.
            DateTime[] times = Column(list, 0).Select(t => DateTime.ParseExact(t, culture.DateTimeFormat.ShortDatePattern + " HH:mm:ss fff", culture)).ToArray();
            Assert.Equal(TimeSpan.FromSeconds(90), times[0] - times[1]);
            Assert.InRange((before - times[1]).TotalSeconds, 75, 80);
        }
    }
}
