/*
 * Tests the diagnosis trend view. After Start, each cyclic read turns a batch of packed device
 * samples into setpoint and position points 100 ms apart, the last one at the device time, which
 * is also stored as text in timeStampDiagTrend. The helpers act as a user would: a check box
 * click, toolbar presses by position, and leaving a range box while a timer closes any modal
 * message box. Further tests cover curve visibility and axis ranges, scrolling and pausing the
 * time axis, and the auto-saved log that history and compare read back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using Syncfusion.Windows.Forms.Chart;
using Xunit;

namespace Tests
{
    /// <summary>The diagnosis trend and its trend control, with the samples of Device.txt.</summary>
    public class TrendTests
    {
        /// <summary>
        /// Day, month, two-digit year, then the time with the milliseconds written straight after
        /// the seconds. The same format is expected in timeStampDiagTrend and in the log lines.
        /// </summary>
        private const string Stamp = "dd/MM/yy HH:mm:ssfff";
        /// <summary>
        /// In a custom format '/' stands for the culture's date separator, so a fixed culture keeps
        /// it a slash on any machine.
        /// </summary>
        private static readonly CultureInfo English = new CultureInfo("en-US");

        private static T Find<T>(Control view, string name) where T : Control
        {
            return (T)view.Controls.Find(name, true).Single();
        }

        /// <summary>Connects as a service user, opens the trend, shows its second curve (the position) and presses Start.</summary>
        private static Control Start(FrameForm frame)
        {
            frame.Fdt.UserLevel = SV4USER.SERVICE;
            frame.RunMenu("Connect");
            Control view = frame.OpenFunction("DiagTrend");
            // Setting Checked would not raise Click, so the box is clicked as a user would.
            Click(Find<CheckBox>(view, "chkVisibleCurve2"));
            Find<Button>(view, "btnStart").PerformClick();
            return view;
        }

        private static ChartControl Chart(Control view)
        {
            return Find<ChartControl>(view, "chartControl1");
        }

        /// <summary>
        /// Toolbar items are pressed by their position, so the indices in the tests depend on the
        /// toolbar's order.
        /// </summary>
        private static void Click(ChartControl chart, int item)
        {
            ((ChartToolBarItem)chart.ToolBar.Items[item]).PerformClick();
        }

        /// <summary>A user's click on a check box: it toggles and raises Click.</summary>
        private static void Click(CheckBox box)
        {
            // OnClick is protected, so it is reached by reflection.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>A user's entry in a range box and the move to the next; a message box is a real modal one, closed as a user would.</summary>
        private static void Enter(Control box, string text)
        {
            box.Text = text;
            // OnLeave may open a modal message box that blocks until it is closed. The timer ticks
            // inside that box's message loop and closes every modal form, so the call returns;
            // disposing the timer stops it afterwards.
            using (Timer close = new Timer { Interval = 100 })
            {
                close.Tick += delegate
                {
                    // ToList copies the forms first, because closing a form removes it from
                    // Application.OpenForms during the loop.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        dialog.Close();
                };
                close.Start();
                typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
            }
        }

        private static void SetDevice(AppletItemManager items, string name, object value)
        {
            items.SetDeviceValue(items.Find(name), value);
        }

        [Fact]
        public void StartPlotsTheBufferedSamplesAsSetpointAndPositionStopReleasesThemAndTheFdtLockLocksBoth()
        {
            FrameForm frame = new FrameForm();
            AppletItemManager items = frame.Fdt.Items;
            Control view = Start(frame);
            ChartControl chart = Chart(view);
            // Taken before the read, so the 900 to 1300 ms window below covers the batch's 1 s
            // offset plus the time the read takes.
            DateTime now = DateTime.Now;

            items.ReadCyclicItems();

            // Setpoint 50 %, position from 48 % to 50 %; the batch began 1 s before the device's time.
            Assert.All(chart.Series[0].Points, p => Assert.Equal(50, p.Y));
            Assert.Equal(new[] { 48, 48.5, 49, 49.5, 49.75, 50 }, chart.Series[1].Points.Select(p => p.Y));
            DateTime[] times = chart.Series[1].Points.Select(p => p.X).ToArray();
            Assert.InRange((now - times[0]).TotalMilliseconds, 900, 1300);
            // Neighbours are compared pairwise: after Skip(1), index i is the point that follows
            // times[i].
            Assert.All(times.Skip(1).Select((t, i) => (t - times[i]).TotalMilliseconds), d => Assert.Equal(100, d));
            Assert.Equal(times[5].ToString(Stamp, English), items.Find("timeStampDiagTrend").Value);
            Assert.Equal(50.0, items.Find("PVTrend").Value);

            // After Stop, a new device sample is read but not plotted, so the count stays at six.
            Find<Button>(view, "btnStop").PerformClick();
            SetDevice(items, "PVSV6", 1966560);
            items.ReadCyclicItems();
            Assert.Equal(6, chart.Series[1].Points.Count);

            Button[] buttons = { Find<Button>(view, "btnStart"), Find<Button>(view, "btnStop") };
            // Locking the frame disables both Start and Stop, and unlocking enables both again.
            frame.Fdt.Locked = true;
            Assert.All(buttons, b => Assert.False(b.Enabled));
            frame.Fdt.Locked = false;
            Assert.All(buttons, b => Assert.True(b.Enabled));
        }
        [Fact]
        public void TheTrendControlShowsItsConfiguredCurvesAndARejectedRangeKeepsTheLastAcceptedOne()
        {
            FrameForm frame = new FrameForm();
            Control view = Start(frame);
            ChartControl chart = Chart(view);
            Assert.Equal(new[] { "Setpoint", "Position" }, chart.Series.Select(s => s.Name));
            Click(Find<CheckBox>(view, "chkVisibleCurve2"));
            Assert.False(chart.Series[1].Visible);
            Click(Find<CheckBox>(view, "chkVisibleCurve2"));
            Assert.True(chart.Series[1].Visible);

            Control min1 = Find<Control>(view, "dtgtxtMinRange1"), max2 = Find<Control>(view, "dtgtxtMaxRange2");
            // -70 for the first curve's minimum and 40 for the second curve's maximum are
            // accepted. 200 is above the first curve's maximum of 100, and an empty maximum is
            // refused; each shows the same message, and both boxes go back to their last accepted
            // text.
            Enter(min1, "-70");
            Enter(max2, "40");
            // The messages shown so far are counted so that only the two new ones are compared.
            int shown = Dlg.Shown.Count;
            Enter(min1, "200");
            Enter(max2, "");
            Assert.Equal(new[] { "The minimum must be less than the maximum.", "The minimum must be less than the maximum." }, Dlg.Shown.Skip(shown));
            Assert.Equal(new[] { "-70", "40" }, new[] { min1.Text, max2.Text });
            Assert.Equal(new[] { -70.0, 100, 0, 40 }, new[] { chart.Series[0].YAxis.Range.Min, chart.Series[0].YAxis.Range.Max,
                chart.Series[1].YAxis.Range.Min, chart.Series[1].YAxis.Range.Max });
        }

        [Fact]
        public void SamplesAreUnpackedWithTheirSignAndALaterBatchHoldsTheLastSampleUpToIt()
        {
            FrameForm frame = new FrameForm();
            AppletItemManager items = frame.Fdt.Items;
            ChartControl chart = Chart(Start(frame));
            // 359950 and 359980 are 30 units apart, the 3 s of the comment below, so one unit is
            // 100 ms.
            SetDevice(items, "timeStampValueTrend", 359950);
            items.ReadCyclicItems();
            DateTime last = chart.Series[1].Points[5].X;

            // 3 s later by the device's clock: 0x123456 is position 69.375 and setpoint 18.1875;
            // 0xF00000 has the setpoint's sign bit set: -16.
            for (int i = 1; i <= 5; i++)
                SetDevice(items, "PVSV" + i, 0x123456);
            SetDevice(items, "timeStampValueTrend", 359980);
            SetDevice(items, "PVSV6", 0xF00000);
            items.ReadCyclicItems();

            // Skip(6) drops the first batch. The new points begin with a copy of the last old
            // value, 50, placed 100 ms before the new batch, which keeps the line flat across the
            // gap.
            ChartPoint[] setpoint = chart.Series[0].Points.Skip(6).ToArray();
            ChartPoint[] position = chart.Series[1].Points.Skip(6).ToArray();
            Assert.Equal(new[] { 50, 18.1875, 18.1875, 18.1875, 18.1875, 18.1875, -16 }, setpoint.Select(p => p.Y));
            Assert.Equal(new[] { 50, 69.375, 69.375, 69.375, 69.375, 69.375, 0 }, position.Select(p => p.Y));
            // The new batch ends 3 s after the last old point. Its six samples, 100 ms apart,
            // start 500 ms before that end, so the first one is 2.5 s after the last old point.
            Assert.InRange((position[1].X - last).TotalMilliseconds, 2450, 2550);
            Assert.Equal(100, (position[1].X - position[0].X).TotalMilliseconds);
        }

        [Fact]
        public void TheTrendTakesPointsOnlyAtPastTimeStampsInTheDeviceFormat()
        {
            FrameForm frame = new FrameForm();
            AppletItemManager items = frame.Fdt.Items;
            ChartControl chart = Chart(Start(frame));
            DateTime past = new DateTime(2026, 3, 5, 14, 7, 9, 123);

            // SetValue skips the device. Only the first stamp yields a point: the second is in
            // another format and the third lies a minute ahead, so both are ignored.
            items.SetValue("SVTrend", 12.5);
            items.SetValue("timeStampDiagTrend", past.ToString(Stamp, English));
            items.SetValue("timeStampDiagTrend", "2026-03-05 14:07:10");
            items.SetValue("timeStampDiagTrend", DateTime.Now.AddMinutes(1).ToString(Stamp, English));

            Assert.Equal(new ChartPoint(past, 12.5), chart.Series[0].Points.Single());
        }

        [Fact]
        public void ScrollShiftsTheShownTimeSpanAndPauseHoldsIt()
        {
            FrameForm frame = new FrameForm();
            AppletItemManager items = frame.Fdt.Items;
            ChartControl chart = Chart(Start(frame));
            items.ReadCyclicItems();
            // The samples are 1 s old: the 15 s scale, scrolled by a tenth of it.
            ChartDateTimeRange shown = chart.PrimaryXAxis.DateTimeRange;
            Assert.Equal(15, (shown.End - shown.Start).TotalSeconds);

            // Item 0 moves the window back by a tenth of the 15 s span, which is 1.5 s. Item 1
            // moves it forward by the same amount, so two presses end the window 1.5 s after the
            // first one.
            Click(chart, 0);
            Assert.Equal(shown.Start.AddSeconds(-1.5), chart.PrimaryXAxis.DateTimeRange.Start);
            Click(chart, 1);
            Click(chart, 1);
            Assert.Equal(shown.End.AddSeconds(1.5), chart.PrimaryXAxis.DateTimeRange.End);

            // Item 6 pauses. The next batch still adds six points, twelve in all, but the axis
            // keeps the very same range object.
            Click(chart, 6);
            shown = chart.PrimaryXAxis.DateTimeRange;
            SetDevice(items, "PVSV6", 1966560);
            items.ReadCyclicItems();
            Assert.Equal(12, chart.Series[1].Points.Count);
            Assert.Same(shown, chart.PrimaryXAxis.DateTimeRange);
        }

        [Fact]
        public void AutoSaveLogsTheSamplesAndHistoryLoadsTheLogAndComparesOnlyALogOfTheSameCurves()
        {
            string folder = Path.Combine(Path.GetTempPath(), "trend-" + Guid.NewGuid().ToString("N"));
            string other = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            // The foreign log has the same column line but a different title line.
            File.WriteAllLines(other, new[] { "Other trend", "Time;Setpoint;Position" });
            FrameForm frame = new FrameForm();
            AppletItemManager items = frame.Fdt.Items;
            Control view = Start(frame);
            ChartControl chart = Chart(view);
            try
            {
                // The folder dialog is answered with the new folder, and the auto-save log is
                // written there.
                ComDlg.Answer = d => { d.FolderName = folder; return DialogResult.OK; };
                Find<Button>(view, "btnPath").PerformClick();
                Find<CheckBox>(view, "chkAutoSave").Checked = true;
                items.ReadCyclicItems();
                Find<CheckBox>(view, "chkAutoSave").Checked = false;

                string log = Directory.GetFiles(folder, "DiagTrend-*.csv").Single();
                string[] lines = File.ReadAllLines(log);
                Assert.Equal(new[] { "Trend values", "Time;Setpoint;Position" }, lines.Take(2));
                Assert.Equal(items.Find("timeStampDiagTrend").Value + ";50.00 %;50.00 %", lines.Last());
                // Two header lines plus one line per sample makes 2 + 6 = 8. Each line holds the
                // time stamp, then setpoint and position with two decimals and a percent sign,
                // separated by semicolons.
                Assert.Equal(8, lines.Length);

                // Item 5, then item 6 with the open dialog answered by the log, load the log back.
                // Its points and last time stamp match the live batch.
                Click(chart, 5);
                ComDlg.Answer = d => { d.FileName = log; return DialogResult.OK; };
                Click(chart, 6);
                Assert.Equal(new[] { 48, 48.5, 49, 49.5, 49.75, 50 }, chart.Series[1].Points.Select(p => p.Y));
                Assert.Equal(items.Find("timeStampDiagTrend").Value, chart.Series[1].Points[5].X.ToString(Stamp, English));

                Dlg.Answer = (text, buttons) => DialogResult.OK;
                ComDlg.Answer = d => { d.FileName = other; return DialogResult.OK; };
                // Comparing with the foreign file shows a message. Comparing with the log adds its
                // two curves, four series in all, and the logged position equals the live one.
                Click(chart, 7);
                Assert.Equal("The trend log does not belong to this trend.", Dlg.Shown.Last());
                ComDlg.Answer = d => { d.FileName = log; return DialogResult.OK; };
                Click(chart, 7);
                Assert.Equal(4, chart.Series.Count);
                Assert.Equal(chart.Series[1].Points.Select(p => p.Y), chart.Series[3].Points.Select(p => p.Y));
            }
            finally
            {
                // The hooks are static, so they are cleared even when an assertion fails; the temp
                // folder and file are removed after that.
                ComDlg.Answer = null;
                Dlg.Answer = null;
                Directory.Delete(folder, true);
                File.Delete(other);
            }
        }
    }
}
