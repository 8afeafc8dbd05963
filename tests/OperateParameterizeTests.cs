/*
 * Exercises the Operate and Parameterize views against the device object behind the frame's item
 * manager. Values are planted on the device side and brought in by a cyclic read or a load. Button
 * clicks run named device sequences, and the device records their names in SequencesRun. Item
 * changes raise ItemChanged, which one test logs to check the order of the writes. Operate is
 * opened at the service level through a shared helper.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

namespace Tests
{
    public class OperateParameterizeTests
    {
        /// <summary>
        /// The search covers every nested level; Single fails the test when the name is missing or
        /// duplicated.
        /// </summary>
        private static T Find<T>(Control view, string name) where T : Control
        {
            return (T)view.Controls.Find(name, true).Single();
        }

        private static Control OpenOperate(FrameForm frame)
        {
            frame.Fdt.UserLevel = SV4USER.SERVICE;
            frame.RunMenu("Connect");
            return frame.OpenFunction("Operate");
        }

        [Fact]
        public void OperateShowsTheLiveValuesChangesTheModeAndSendsAndStopsTheManualSetpoint()
        {
            FrameForm frame = new FrameForm();
            AppletItemManager items = frame.Fdt.Items;
            Control view = OpenOperate(frame);

            items.SetDeviceValue(items.Find("PV"), 25.0);
            items.SetDeviceValue(items.Find("SV"), 16.0);
            items.ReadCyclicItems();
            // Widths are compared with a fraction of the travel bar's width, with one pixel of
            // slack for rounding. PV 25 puts X at a quarter; SV 16 puts W at three quarters and
            // shows 75.0 as the setpoint.
            int travel = Find<Panel>(view, "pnlTravelRange").Width;
            Assert.InRange(Find<Panel>(view, "pnlShapeX").Width - travel * 0.25, -1, 1);
            Assert.InRange(Find<Panel>(view, "pnlShapeW").Width - travel * 0.75, -1, 1);
            Assert.Equal("25.0", Find<DTGLabelTextUnit>(view, "dtgLabelTextUnit2").Text);
            Assert.Equal("75.0", Find<DTGLabelTextUnit>(view, "txtSetPoint").Text);

            // Choosing the second mode and pressing the button downloads through
            // DownloadPositionerForm, which writes the index 1 to gMode_TargetMode.
            Find<DTGLblCmbUnit>(view, "dtgLblCmbUnit1").SelectedIndex = 1;
            Find<Button>(view, "btnChangeOperMode").PerformClick();
            Assert.Equal("DownloadPositionerForm", items.Device.SequencesRun.Last());
            Assert.Equal(1.0, items.Find("gMode_TargetMode").DeviceValue);

            // The sequence log is cleared so the next assertion sees only the three sequences of
            // the manual setpoint, in order.
            items.Device.SequencesRun.Clear();
            Find<DTGLabelTextUnit>(view, "dtgLabelTextUnit6").Text = "37.5";
            Find<Button>(view, "btnStartSetPoint").PerformClick();
            Assert.Equal(new[] { "WriteProtect_off_W", "SetpointMode_W", "DigitalSetpointValue_W" }, items.Device.SequencesRun);
            Assert.Equal(1.0, items.Find("Setpoint_Source").DeviceValue);
            // The typed 37.5 is sent as 3750, the value times 100.
            Assert.Equal(3750.0, items.Find("Digital_Setpoint").DeviceValue);

            Find<Button>(view, "btnStpMnl").PerformClick();
            Assert.Equal(0.0, items.Find("Setpoint_Source").DeviceValue);
        }

        [Fact]
        public void ManualSetpointChainWritesTheSourceBetweenItsSequencesAndResendsOnlyTheValueUntilStopped()
        {
            FrameForm frame = new FrameForm();
            AppletItemManager items = frame.Fdt.Items;
            Control view = OpenOperate(frame);
            List<string> log = new List<string>();
            // Logs each Setpoint_Source change as its value and device value, and each
            // sequence-state item turning 1 as the sequence's name. A Source entry equal to the
            // one just before it is dropped, so only changes show; sequence entries are always
            // logged.
            items.ItemChanged += item =>
            {
                string entry = item.Name == "Setpoint_Source" ? "Source " + item.Value + " " + item.DeviceValue
                    : item.Name.StartsWith(DTGSequence.StatePrefix) && (double)item.Value == 1 ? item.Name.Substring(DTGSequence.StatePrefix.Length) : null;
                if (entry != null && (log.Count == 0 || log.Last() != entry || !entry.StartsWith("Source")))
                    log.Add(entry);
            };
            Button send = Find<Button>(view, "btnStartSetPoint");

            // The clicks are send, send again, stop, send. The second send finds the source
            // already at 1 and runs only DigitalSetpointValue_W.
            send.PerformClick();
            send.PerformClick();
            Find<Button>(view, "btnStpMnl").PerformClick();
            send.PerformClick();

            // In each chain the source's value changes before SetpointMode_W and its device value
            // after it: Source 1 0, then Source 1 1.
            string[] start = { "WriteProtect_off_W", "Source 1 0", "SetpointMode_W", "Source 1 1", "DigitalSetpointValue_W" };
            string[] stop = { "WriteProtect_off_W", "Source 0 1", "SetpointMode_W", "Source 0 0" };
            Assert.Equal(start.Concat(new[] { "DigitalSetpointValue_W" }).Concat(stop).Concat(start), log);
        }

        [Fact]
        public void RangeBarsArePlacedFromTheValveAndTravelRangesUploadedBeforeTheViewOpens()
        {
            FrameForm frame = new FrameForm();
            AppletItemManager items = frame.Fdt.Items;
            // The valve range 1000 to 9000 and the travel range 2500 to 7500 go to the device
            // before connecting. LoadFromDevice brings them in before the view exists, so the bars
            // must come from values already loaded when it opens.
            items.SetDeviceValue(items.Find("Ventilbereich_min"), 1000);
            items.SetDeviceValue(items.Find("Ventilbereich_max"), 9000);
            items.SetDeviceValue(items.Find("Travelrange_min"), 2500);
            items.SetDeviceValue(items.Find("Travelrange_max"), 7500);
            frame.RunMenu("Connect");
            frame.RunMenu("LoadFromDevice");

            Control view = OpenOperate(frame);
            items.ReadCyclicItems();

            int basis = Find<Panel>(view, "pnlBasis").Width;
            Panel valve = Find<Panel>(view, "pnlValueRange"), travel = Find<Panel>(view, "pnlTravelRange");
            // Allowing one pixel of slack, the valve bar spans a tenth to nine tenths of the base
            // bar, and the travel bar spans a quarter to three quarters of the valve bar's width.
            Assert.InRange(valve.Left - basis * 0.1, -1, 1);
            Assert.InRange(valve.Right - basis * 0.9, -1, 1);
            Assert.InRange(travel.Left - valve.Width * 0.25, -1, 1);
            Assert.InRange(travel.Right - valve.Width * 0.75, -1, 1);
        }

        [Fact]
        public void ParameterizeShowsTheCounterLimitsAndItsAppliedEditsReachTheDeviceByADownload()
        {
            FrameForm frame = new FrameForm();
            AppletItemManager items = frame.Fdt.Items;
            frame.RunMenu("Connect");
            Control view = frame.OpenFunction("Parameterize");
            DTGLabelTextUnit travel = Find<DTGLabelTextUnit>(view, "dtgTotalTravelConter");
            DTGLabelTextUnit movement = Find<DTGLabelTextUnit>(view, "dtgMovementCounter");
            DTGLabelTextUnit minimum = Find<DTGLabelTextUnit>(view, "dtgMinMovementValue");
            Assert.Equal("Maintenance counter", Find<GroupBox>(view, "grpMaintenanceCounter").Text);
            Assert.Equal(new[] { "100000", "50000", "1" }, new[] { travel.Text, movement.Text, minimum.Text });

            travel.Text = "120000";
            movement.Text = "60000";
            minimum.Text = "2";
            // Button2 applies the edits to the items, and the following SaveToDevice run writes
            // them to the device items named below.
            Find<Button>(view, "Button2").PerformClick();
            frame.RunMenu("SaveToDevice");

            Assert.Equal(new object[] { 120000.0, 60000.0, 2.0 },
                new[] { "Weg_Integral_Limit", "Hub_Count_Limit", "Hub_Hysterese" }.Select(n => items.Find(n).DeviceValue));
        }
    }
}
