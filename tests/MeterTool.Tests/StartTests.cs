/*
 * Builds the main form with no command-line arguments and checks its starting state through the
 * Get and Call helpers. It checks which tab pages exist before and after the session tabs are
 * shown, and the bytes built for a read request.
 */
using System.Windows.Forms;
using Xunit;

namespace MeterTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void FormStartsWithItsTabsAndShowsThemForASession()
        {
            using (FrmMain form = new FrmMain(new string[0]))
            {
                TabControl tabs = form.Get<TabControl>("tabConfiguration");
                Assert.Equal(2, tabs.TabPages.Count);
                // Passing false shows the session tabs, so the count grows from 2 to 20, and
                // tabLog must still be the first page.
                form.Call("setTabControlsInvisible", false);
                Assert.Equal(20, tabs.TabPages.Count);    // all but firmware update (/update) and factory (/c)
                Assert.Same(form.Get<TabPage>("tabLog"), tabs.TabPages[0]);
            }
        }

        [Fact]
        public void MakeFrameAddsAddressAndModbusCrc()
        {
            using (FrmMain form = new FrmMain(new string[0]))
            {
                // Read of object 32 at address 0xFF: FF 01 20, CRC-16/MODBUS 41 B8, low byte first.
                byte[] frame = (byte[])form.Call("MakeFrame", new object[] { new object[] { (byte)1, (byte)32 } });
                Assert.Equal(new byte[] { 0xFF, 0x01, 0x20, 0x41, 0xB8 }, frame);
            }
        }
    }
}
