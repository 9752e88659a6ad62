using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // Последовательный порт под Mono
    public partial class FrmMain
    {
        private byte[] GetBytesFromString(string s)
        {
            // issue 4
            return null;
        }
    }
}
