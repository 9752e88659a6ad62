using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MeterTool.Tests
{
    public class LimitsTests
    {
        const string SModel = "107S.22-GR-1L-DT", SVersion = "8.05";

        static DataTable Limits(Rig rig)
        {
            return rig.Get<DataTable>("limits");
        }

        static DataRow Row(Rig rig, int id)
        {
            return Limits(rig).Rows.Cast<DataRow>().Single(r => (int)r["Index"] == id);
        }

        // The developer level is offered by the program's start key; the test offers it the same way.
        static void OpenDeveloperSession(Rig rig)
        {
            ComboBox access = rig.Get<ComboBox>("cboSessionAccess");
            if (access.Items.Count < 3)
                access.Items.Add("Разработчик");
            rig.OpenSession(2, "333333");
        }

        [Fact]
        public void LimitersAreReadEditedWrittenAndRestoredToStandard()
        {
            using (Rig rig = new Rig(SModel, SVersion))
            {
                rig.OpenSession(1, "222222");
                rig.Do("btnLimitsRead_Click");
                rig.WaitIdle();
                Assert.Same(Limits(rig), rig.Get<DataGridView>("gridLimits").DataSource);
                Assert.Equal("26500", Row(rig, 36)["Value"]);
                Assert.Equal("60", Row(rig, 36)["Time"]);
                Assert.Equal("500", Row(rig, 220)["Value"]);

                Row(rig, 38)["Value"] = "250";
                Row(rig, 38)["Time"] = "5";
                Row(rig, 38)["State"] = true;
                rig.Do("btnLimitsWrite_Click");
                rig.WaitIdle();
                byte[] voltage = rig.Meter.Objects[38];
                Assert.Equal(250, BitConverter.ToInt32(voltage, 0));
                Assert.Equal(5u, BitConverter.ToUInt32(voltage, 4));
                Assert.Equal(1, voltage[8]);

                rig.Do("btnLimitsStandard_Click");
                Assert.Equal("265", Row(rig, 38)["Value"]);
                Assert.Equal(false, Row(rig, 38)["State"]);
                rig.Do("btnLimitsWrite_Click");
                rig.WaitIdle();
                Assert.Equal(265, BitConverter.ToInt32(rig.Meter.Objects[38], 0));
                Assert.Equal(0, rig.Meter.Objects[38][8]);
            }
        }
    }
}
