/*
 * Checks that Connect runs only the version upload sequence, fills the version, hardware and print
 * file items, and swaps which of Connect and LoadFromDevice is enabled. It also checks that
 * Disconnect swaps them back.
 */
using System.Linq;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class StartTests
    {
        private static bool Enabled(FrameForm frame, string menu)
        {
            return frame.Fdt.Items.MenuManager.GetMenu(menu).Enabled;
        }

        [Fact]
        public void ConnectRunsTheVersionUploadAndDisconnectSwitchesTheMenusBack()
        {
            FrameForm frame = new FrameForm();
            AppletItemManager items = frame.Fdt.Items;
            Assert.True(Enabled(frame, "Connect"));
            Assert.False(Enabled(frame, "LoadFromDevice"));
            items.SetDeviceValue(items.Find("SOFTW_REV"), 32);

            frame.RunMenu("Connect");

            Assert.Equal("UploadSoftwareVersion", items.Device.SequencesRun.Single());
            // Software revision 32 is shown as 3.2.0.
            Assert.Equal("3.2.0", items.Find("SOFTW_REV_Show").Value);
            Assert.Equal("1.2", items.Find("HARDW_REV_DISPLAY").Value);
            Assert.Equal("DRAVEVIO DTM TZIDC-HART V3 Config Print.xml", items.Find("&&private&&PRINT_FILE").Value);
            Assert.False(Enabled(frame, "Connect"));
            Assert.True(Enabled(frame, "LoadFromDevice"));

            frame.RunMenu("Disconnect");
            Assert.True(Enabled(frame, "Connect"));
            Assert.False(Enabled(frame, "LoadFromDevice"));
        }
    }
}
