/*
 * Pins the rules the DTM keeps between raw device items and their shown counterparts, how a failed
 * upload record is handled under each error policy, and what the dataset services return. Each
 * test starts from a freshly connected FrameForm, sets device or typed values through the Frames
 * helpers, runs a menu or service, and reads items back by name. Device values reach the DTM's
 * items only through LoadFromDevice, while typed values go through SetValue at once.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

namespace Tests
{
    /// <summary>The rules the jobs rest on: NotifyChanged's conversions, the error handling, the dataset checks.</summary>
    public class AlwaysViewRuleTests
    {
        /// <summary>
        /// Each row converts both ways: for readBack_min a raw 2500 shows as 8.0 mA and typing 12.0
        /// mA stores 5000; for deadband raw 75 shows as 0.75 percent, and typing 0.125 percent
        /// stores 12 rather than 12.5.
        /// </summary>
        [Theory]
        [InlineData("readBack_min", 2500, "readBack_min_mA", 8.0, 12.0, 5000)]
        [InlineData("Travelrange_max", 2550, "Travelrange_max_percent", 25.5, 80.0, 8000)]
        [InlineData("deadband", 75, "deadband_percent", 0.75, 0.125, 12)]
        [InlineData("shutclose", 250, "shutclose_percent", 2.5, 4.0, 400)]
        [InlineData("KP_UP", 42, "KP_UP_FLOAT", 4.2, 5.5, 55)]
        [InlineData("GO_PULS_UP", 5, "GO_PULS_UP_SHOW", 100, 80, 4)]
        [InlineData("UP_OFFSET", 254, "UP_OFFSET_SHOW", 100, 25, 64)]
        public void ARawValueAndItsShownValueConvertBothWays(string raw, double rawTyped, string shown, double shownExpected, double shownTyped, double rawExpected)
        {
            FrameForm frame = Frames.Connected();

            frame.Type(raw, rawTyped);
            Assert.Equal(shownExpected, frame.Number(shown), 9);

            frame.Type(shown, shownTyped);
            Assert.Equal(rawExpected, frame.Number(raw), 9);
        }

        /// <summary>
        /// Both rows end at 16 mA and 75 percent: with unit code 39 the device value 16 is taken as
        /// milliamps, with 57 the value 75 as percent, and the other unit is derived.
        /// </summary>
        [Theory]
        [InlineData(39, 16.0, 16.0, 75.0)]
        [InlineData(57, 75.0, 16.0, 75.0)]
        public void TheSecondaryValueIsShownInMilliampsAndPercentByItsUnit(int units, double sv, double milliamps, double percent)
        {
            FrameForm frame = Frames.Connected();
            frame.Device("SV_Units", units);
            frame.Device("SV", sv);

            frame.RunMenu("LoadFromDevice");

            Assert.Equal(milliamps, frame.Number("SV_shadow_mA"), 9);
            Assert.Equal(percent, frame.Number("SV_shadow_Percent"), 9);
        }

        /// <summary>
        /// Device value 4000 shows as 40 percent, and typing 25 percent stores 2500, the same
        /// factor of 100 both ways.
        /// </summary>
        [Fact]
        public void TheDigitalSetpointIsShownFromTheDeviceAndTakesThePercentTyped()
        {
            FrameForm frame = Frames.Connected();
            frame.Device("Digital_Setpoint", 4000);
            frame.RunMenu("LoadFromDevice");
            Assert.Equal(40.0, frame.Number("Digital_Setpoint_DisplayinPercent"), 9);

            frame.Type("Digital_Setpoint_DisplayinPercent", 25.0);

            Assert.Equal(2500.0, frame.Value("Digital_Setpoint"));
        }

        /// <summary>
        /// Index 30 is shown unchanged and 70 is shown as 50, so the shown index stops at fifty.
        /// </summary>
        [Theory]
        [InlineData(30, 30)]
        [InlineData(70, 50)]
        public void TheSequenceIndexIsShownUpToFifty(int index, int shown)
        {
            FrameForm frame = Frames.Connected();
            frame.Device("Ablauf_Index", index);

            frame.RunMenu("LoadFromDevice");

            Assert.Equal((double)shown, frame.Value("Ablauf_Index_show"));
        }

        /// <summary>
        /// The rows fix the protocol status: alarm 0 gives 1 with flags 0 or 12 but 3 with flags 1,
        /// alarm 4 gives 3, and alarm 128 gives 2 even with flags 1.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 1)]
        [InlineData(0, 12, 1)]
        [InlineData(4, 12, 3)]
        [InlineData(0, 1, 3)]
        [InlineData(128, 1, 2)]
        public void TheDeviceStatusForTheProtocolFollowsAlarmCodeAndStatusFlags(int alarmCode, int statusFlags, int status)
        {
            FrameForm frame = Frames.Connected();
            frame.Device("ALARM_CODE", alarmCode);
            frame.Device("STATUS_FLAGS", statusFlags);

            frame.RunMenu("LoadFromDevice");

            Assert.Equal((double)status, frame.Value("DeviceStatusString4Protocol"));
        }

        /// <summary>Fails the next upload record with response code 16 and answers the error dialog.</summary>
        private static List<string> UploadFailing(FrameForm frame, DialogResult answer)
        {
            // The failure hits the next record read, with 16 in its first byte, which the expected
            // box text shows as access restricted; the Retry row shows the repeated read then
            // succeeds.
            frame.Fdt.Items.Device.NextFailure = RecordState.ResponseError;
            frame.Fdt.Items.Device.FailureByte1 = 16;
            // Every message box gets the given answer, and the texts shown come back for checking
            // along with the outcome.
            return Frames.Answering((text, buttons) => answer, () => frame.RunMenu("LoadFromDevice"));
        }

        /// <summary>
        /// Abort completes no upload and leaves the record in ResponseError; Retry repeats the
        /// record, which finishes, so the upload completes; Ignore completes the upload but leaves
        /// the record at ResponseError.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.Abort, 0, RecordState.ResponseError)]
        [InlineData(DialogResult.Retry, 1, RecordState.Finished)]
        [InlineData(DialogResult.Ignore, 1, RecordState.ResponseError)]
        public void TolerantErrorHandlingAsksToAbortRetryOrIgnore(DialogResult answer, int uploads, RecordState recordState)
        {
            FrameForm frame = Frames.Connected();
            int completed = 0;
            frame.Always().FullUploadCompleted += delegate { completed++; };

            List<string> shown = UploadFailing(frame, answer);

            Assert.Equal(new[] { "Error: Access restricted\nHART_CMD_151R" }, shown);
            Assert.Equal(uploads, completed);
            Assert.Equal((double)recordState, frame.Value("HART_CMD_151R"));
        }

        /// <summary>
        /// With MY_ERROR_HANDLING at 1 or 2 no box appears although the answer would be Retry, no
        /// upload completes, and the failing record's handle is kept in
        /// LAST_SEVERE_COM_ERROR_RECORD_STATE_HDL.
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void StrictErrorHandlingAbortsTheSequenceWithoutAsking(int policy)
        {
            FrameForm frame = Frames.Connected();
            int completed = 0;
            frame.Always().FullUploadCompleted += delegate { completed++; };
            frame.Type("MY_ERROR_HANDLING", policy);

            List<string> shown = UploadFailing(frame, DialogResult.Retry);

            Assert.Empty(shown);
            Assert.Equal(0, completed);
            Assert.Equal((double)frame.Fdt.Items.Find("HART_CMD_151R").Handle, frame.Value("LAST_SEVERE_COM_ERROR_RECORD_STATE_HDL"));
        }

        /// <summary>
        /// Type asserts OK for the outside values too, so SetValue accepts an out-of-range value
        /// and only VerifyDataset rejects it; each row sits just inside and just past one edge,
        /// e.g. deadband_percent 0.01 passes and 0.005 fails.
        /// </summary>
        [Theory]
        [InlineData("SV_Lower_Range", 20, 20.5)]
        [InlineData("readBack_min_mA", 4, 3.9)]
        [InlineData("Alarm_Max", 100, 101)]
        [InlineData("KP_DN", 1, 0)]
        [InlineData("TV_UP", 800, 801)]
        [InlineData("deadband_percent", 0.01, 0.005)]
        [InlineData("Tolerance_percent", 10.2, 10.3)]
        [InlineData("shutclose_percent", 45, 45.5)]
        [InlineData("shutopen_percent", 55, 54.5)]
        [InlineData("deadAngleOpen_percent", 100, 100.5)]
        [InlineData("Travelrange_min_percent", 0, -1)]
        [InlineData("SIM_POSITION", 10000, 10001)]
        public void VerifyDatasetChecksEachValueAgainstItsRange(string item, double inside, double outside)
        {
            FrameForm frame = Frames.Connected();

            frame.Type(item, inside);
            Assert.Equal("Returned: True", frame.CallService("VerifyDataset")[0]);

            frame.Type(item, outside);
            Assert.Equal("Returned: False", frame.CallService("VerifyDataset")[0]);
        }

        /// <summary>
        /// Right after connecting the datasets match; one changed device value gives a mismatch
        /// line naming the item, its label and its page, and after LoadFromDevice the DTM holds the
        /// device value so they match again.
        /// </summary>
        [Theory]
        [InlineData("SV_Lower_Range", 4.5, "0 SV_Lower_Range: values mismatch for 'Setpoint Range min' in 'Parameterize->Input'")]
        [InlineData("Alarm_Min", 12.5, "0 Alarm_Min: values mismatch for 'Switch Point 1 [%]' in 'Parameterize->Input'")]
        [InlineData("TV_UP", 150, "0 TV_UP: values mismatch for 'TV Value Up [msec]' in 'Parameterize->Control parameter'")]
        [InlineData("ALARM_CODE", 1, "0 ALARM_CODE: values mismatch for 'Device status.' in 'Identify'")]
        public void TheOnlineComparisonMatchesUntilADeviceValueDiffers(string item, double device, string mismatch)
        {
            FrameForm frame = Frames.Connected();
            string[] match = { "Returned: True", "Status: DTM_AND_DEVICE_DATABASE_MATCH" };
            Assert.Equal(match, frame.CallService("CompareOnlineDiagnosisDataset"));

            frame.Device(item, device);
            Assert.Equal(new[] { "Returned: True", "Status: DTM_AND_DEVICE_DATABASE_MISMATCH", mismatch }, frame.CallService("CompareOnlineDiagnosisDataset"));

            frame.RunMenu("LoadFromDevice");
            Assert.Equal(match, frame.CallService("CompareOnlineDiagnosisDataset"));
        }
    }
}
