using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MeterTool
{
    // TCP-сервер и GSM-модем
    public partial class FrmMain
    {
        private void BeginWriteTcpServer(client_items_t client)
        {
            // issue 6
        }

        private void btnGSMConnect_Click(object sender, EventArgs e)
        {
            // issue 6
        }

        private void btnGSMDisconnect_Click(object sender, EventArgs e)
        {
            // issue 6
        }

        private void btnTCPConnect_Click(object sender, EventArgs e)
        {
            // issue 6
        }

        private void btnTCPDisconnect_Click(object sender, EventArgs e)
        {
            // issue 6
        }

        private void frm_handled_gsm(bool active)
        {
            // issue 6
        }

        private void frm_handled_tcp(bool active)
        {
            // issue 6
        }

        private void timer_ping_send_Tick(object sender, EventArgs e)
        {
            // issue 6
        }

        private void tmr_tcp_monitoring_Tick(object sender, EventArgs e)
        {
            // issue 6
        }
    }
}
