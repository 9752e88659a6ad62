using System.Windows.Forms;
using Xunit;

namespace MeterTool.Tests
{
    public class LinkTests
    {
        [Fact]
        public void SessionOpensWithThePasswordAndShowsTheMeter()
        {
            using (Rig rig = new Rig())
            {
                rig.OpenSession(0, "111111");
                Assert.Equal("Милур 107.22-R-1L-D", rig.Get<TextBox>("txtMeterModel").Text.TrimEnd('\0'));
                Assert.Equal("6.18", rig.Get<TextBox>("txtFWVersion").Text);
                Assert.Equal(20, rig.Get<TabControl>("tabConfiguration").TabPages.Count);    // all but firmware update (/update) and factory (/c)
                Assert.Equal(0, rig.Meter.SessionLevel);
            }
        }
    }
}
