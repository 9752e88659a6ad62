using System;
using System.Data;

namespace MeterTool
{
    /// <summary>
    /// Таблица VPP (объект 217): по фазам действующее напряжение, размах, усиление и смещение.
    /// </summary>
    public class Vpp
    {
        public void setVpp(bool singlePhase, byte[] data)
        {
            // issue 13
        }
    }
}
