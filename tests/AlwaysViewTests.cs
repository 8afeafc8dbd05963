/*
 * Provides the Frames extension helpers the tests drive the frame with, and checks the always-view
 * of the DTM end to end. Connected builds a frame and runs its Connect menu; Device writes a
 * device-side value and Type a DTM value, each asserting the write returned OK; Value and Number
 * read an item back by name. Answering scripts the replies to message boxes for the length of one
 * action. The tests cover upload, download, a communication error, the frame's language and user
 * level, and the dataset services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using JALTAVAN;
using Xunit;

namespace Tests
{
    /// <summary>The frame as a tester uses it: connected, the device values typed, the DTM's events seen.</summary>
    internal static class Frames
    {
        public static FrameForm Connected()
        {
            FrameForm frame = new FrameForm();
            frame.RunMenu("Connect");
            return frame;
        }

        public static IAlwaysView Always(this FrameForm frame)
        {
            // Casting StartAlways to IAlwaysView gives the tests the DTM's upload, download,
            // culture and user-level events.
            return (IAlwaysView)frame.Fdt.StartAlways;
        }

        public static void Device(this FrameForm frame, string name, object value)
        {
            // Asserting OK makes a rejected write fail the test where the value is set rather than
            // at a later assertion.
            Assert.Equal(GeneralCodes.OK, frame.Fdt.Items.SetDeviceValue(frame.Fdt.Items.Find(name), value));
        }

        public static void Type(this FrameForm frame, string name, object value)
        {
            Assert.Equal(GeneralCodes.OK, frame.Fdt.Items.SetValue(frame.Fdt.Items.Find(name), value));
        }

        public static object Value(this FrameForm frame, string name)
        {
            return frame.Fdt.Items.Find(name).Value;
        }

        public static double Number(this FrameForm frame, string name)
        {
            return Convert.ToDouble(frame.Value(name));
        }

        /// <summary>Runs the action with the message boxes answered by answer; gives the texts shown.</summary>
        public static List<string> Answering(Func<string, MessageBoxButtons, DialogResult> answer, Action action)
        {
            // Texts from earlier boxes are cleared so only this action's are returned.
            Dlg.Shown.Clear();
            Dlg.Answer = answer;
            try
            {
                action();
            }
            finally
            {
                // Reset in finally, so an action that throws does not leave later boxes answered
                // by this reply.
                Dlg.Answer = null;
            }
            // ToList copies the texts, so the returned list stays as it is when Dlg.Shown is
            // cleared later.
            return Dlg.Shown.ToList();
        }
    }

    public class AlwaysViewTests
    {
        /// <summary>
        /// Device values reach the frame through the upload: TV 30 shows as 86 and "86.00", PV 12
        /// as 50 percent, HARDW_REV 23 as "2.3", Optionen 3 as two option texts, KP_DN 60 as 6.0,
        /// and the tag reaches both the private tag name and the protocol tag.
        /// </summary>
        [Fact]
        public void LoadFromDeviceTakesTheDeviceValuesAndDerivesTheShownItems()
        {
            FrameForm frame = Frames.Connected();
            int uploads = 0;
            frame.Always().FullUploadCompleted += delegate { uploads++; };
            frame.Device("TV", 30.0);
            frame.Device("PV", 12.0);
            frame.Device("HARDW_REV", 23);
            frame.Device("Optionen", 3);
            frame.Device("TAG", "PUMP-7");
            frame.Device("DESCRIPTOR", "STEAM LINE");
            frame.Device("KP_DN", 60);

            frame.RunMenu("LoadFromDevice");

            Assert.Equal(1, uploads);
            Assert.Equal(60.0, frame.Value("KP_DN"));
            Assert.Equal(86.0, frame.Number("TV_FAR"), 9);
            Assert.Equal("86.00", frame.Value("TV_FAR_Print"));
            Assert.Equal(50.0, frame.Number("PV_PERCENTAGE"), 9);
            Assert.Equal("2.3", frame.Value("HARDW_REV_DISPLAY"));
            Assert.Equal("Limit switches, Analog position feedback", frame.Value("OptionsString"));
            Assert.Equal(6.0, frame.Number("KP_DN_FLOAT"), 9);
            Assert.Equal("PUMP-7", frame.Value("&&private_PM&&TagName"));
            Assert.Equal("PUMP-7", frame.Value("TAG_Protocol"));
            Assert.Equal("STEAM LINE", frame.Value("&&private_PM&&Descriptor"));
        }

        /// <summary>
        /// The sequence is started on the device object rather than through a menu, and KP_UP 55
        /// still gets its shown value 5.5.
        /// </summary>
        [Fact]
        public void AnUploadSequenceOfTheFrameworksPagesAdjustsTheValuesItRead()
        {
            FrameForm frame = Frames.Connected();
            frame.Device("KP_UP", 55);

            Assert.Equal(GeneralCodes.OK, frame.Fdt.Items.Device.StartSequence("Parametrize_Upload_V3"));

            Assert.Equal(55.0, frame.Value("KP_UP"));
            Assert.Equal(5.5, frame.Number("KP_UP_FLOAT"), 9);
        }

        /// <summary>
        /// Typed shown values reach the raw items before the download: 4.2 becomes KP_UP 42 and 25
        /// percent becomes Digital_Setpoint 2500, and the last sequence run is Download.
        /// </summary>
        [Fact]
        public void SaveToDeviceWritesTheTypedValuesAndReportsTheDownload()
        {
            FrameForm frame = Frames.Connected();
            int downloads = 0;
            frame.Always().FullDownloadCompleted += delegate { downloads++; };
            frame.Type("KP_UP_FLOAT", 4.2);
            frame.Type("Digital_Setpoint_DisplayinPercent", 25.0);
            frame.Type("TAG", "VALVE-9");

            frame.RunMenu("SaveToDevice");

            Assert.Equal(1, downloads);
            Assert.Equal("Download", frame.Fdt.Items.Device.SequencesRun.Last());
            Assert.Equal(42.0, frame.Fdt.Items.Find("KP_UP").DeviceValue);
            Assert.Equal(2500.0, frame.Fdt.Items.Find("Digital_Setpoint").DeviceValue);
            Assert.Equal("VALVE-9", frame.Fdt.Items.Find("TAG").DeviceValue);
        }

        [Fact]
        public void ACommunicationErrorShowsTheResponseTextAndAbortStopsTheUpload()
        {
            FrameForm frame = Frames.Connected();
            int uploads = 0;
            frame.Always().FullUploadCompleted += delegate { uploads++; };
            frame.Device("TV", 40.0);
            frame.Fdt.Items.Device.NextFailure = RecordState.ComError;
            frame.Fdt.Items.Device.FailureByte1 = 2;
            frame.Fdt.Items.Device.FailureByte2 = 7;

            // Only AbortRetryIgnore boxes get Abort; any other box gets None.
            List<string> shown = Frames.Answering((text, buttons) => buttons == MessageBoxButtons.AbortRetryIgnore ? DialogResult.Abort : DialogResult.None,
                () => frame.RunMenu("LoadFromDevice"));

            // Failure bytes 2 and 7 give the write-protect text followed by the failing record's
            // name.
            Assert.Equal(new[] { "Error: In write protect mode\nHART_CMD_151R" }, shown);
            Assert.Equal(0, uploads);
            // After the abort TV keeps 25.0 rather than the device's 40, and the upload sequence
            // is back at Idle.
            Assert.Equal(25.0, frame.Value("TV"));
            Assert.Equal((double)RecordState.Idle, frame.Value("&&Sequence_State&&Upload"));
        }

        [Fact]
        public void TheFramesLanguageAndUserLevelReachTheViews()
        {
            // The frame is left unconnected; the culture and user-level events still reach the
            // view.
            FrameForm frame = new FrameForm();
            List<object> events = new List<object>();
            frame.Always().FrameCultureChanged += (sender, e) => events.Add(e.Countrycode);
            frame.Always().UserLevelUpdate += (sender, e) => events.Add(e.UserLevel);

            frame.Fdt.CountryCode = 1031;
            frame.Fdt.UserLevel = SV4USER.MAINTENANCE;
            // Setting the same country code again raises no second culture event, so the list
            // holds one code and one user level.
            frame.Fdt.CountryCode = 1031;

            Assert.Equal(new object[] { 1031, SV4USER.MAINTENANCE }, events);
            // Country code 1031 maps to the de-DE culture.
            Assert.Equal("de-DE", frame.Always().CurrentFrameCulture.Name);
            Assert.Equal(1031, frame.Always().GetCountryCode);
            Assert.Equal(SV4USER.MAINTENANCE, frame.Always().UserLevel);
        }

        [Fact]
        public void TheDiagnosisDatasetServicesShowWhatTheyReturn()
        {
            FrameForm frame = Frames.Connected();
            frame.Device("ALARM_CODE", 5);
            frame.RunMenu("LoadFromDevice");

            // The dataset has 57 lines, the first the return line; ALARM_CODE 5 gives a Warning
            // status with two alarm lines, and VerifyDataset passes for the uploaded values.
            List<string> dataset = frame.CallService("FetchDatasetforDiagnosisComparison");
            Assert.Equal("Returned: True", dataset[0]);
            Assert.Equal(57, dataset.Count);
            Assert.Contains("SV_Upper_Range = 20", dataset);
            Assert.Contains("&&private_PM&&TagName = TZ-01", dataset);
            Assert.Equal(new[] { "Returned: True", "Status: Warning", "0 Setpoint Invalid: Alarm detetced in 'Setpoint Invalid'",
                "1 Positioner inactive: Alarm detetced in 'Positioner inactive'" }, frame.CallService("GetOnlineDeviceStatus"));
            Assert.Equal(new[] { "Returned: True" }, frame.CallService("VerifyDataset"));
            Assert.Equal("Returned: True", frame.CallService("CompareOnlineDiagnosisDataset")[0]);
        }

        [Fact]
        public void SingleDataAccessReadsTheDeviceOrTheDtmValuesAndVerifiesThem()
        {
            FrameForm frame = Frames.Connected();
            frame.Device("KP_UP", 50);

            // SourceRead lists the device's values and TargetWrite the DTM's, so KP_UP reads 50
            // from the device but 35 from the DTM, which has not uploaded it.
            frame.SingleAccessType = SingleDataAccessType.SourceRead;
            List<string> read = frame.CallService("FetchDatasetforSingleDataAccess");
            frame.SingleAccessType = SingleDataAccessType.TargetWrite;
            List<string> write = frame.CallService("FetchDatasetforSingleDataAccess");

            Assert.Equal("Returned: True", read[0]);
            Assert.Equal(106, read.Count);
            Assert.Contains("KP_UP = 50", read);
            Assert.Contains("KP_UP = 35", write);
            Assert.Contains("Linearizationpoint_logout_20 = 97.5", write);
            Assert.Equal(new[] { "Returned: True" }, frame.CallService("VerifyDatasetandUpdateforSingleDataAccess"));
        }
    }
}
