/*
 * Connects the main form to a simulated meter over its TCP server and over a dialled GSM modem,
 * then checks sessions, reads, disconnects and the reported failures. TCP tests first write an
 * account file in the working directory and start the meter's server through PrepareTcp;
 * ConnectTcp then waits for the form's client state to reach connect. GSM tests switch the meter's
 * modem on and fill the dial fields through Dial. Dispose stops any server a test started and
 * removes the account file, whether or not the test passed.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MeterTool.Tests
{
    public class TcpGsmTests : IDisposable
    {
        /// <summary>
        /// The file holds a user line and a password line. The wrong-password test shows that
        /// connecting depends on it.
        /// </summary>
        private static readonly string AccountFile = Path.Combine(Directory.GetCurrentDirectory(), "meter.usr");
        /// <summary>
        /// Set only by PrepareTcp, so Dispose stops just the server that a TCP test started.
        /// </summary>
        private MeterSim.Meter serverMeter;

        public void Dispose()
        {
            if (serverMeter != null)
                serverMeter.StopTcpServer();
            // File.Delete does not throw when the file is absent, so GSM-only tests also clean up
            // safely.
            File.Delete(AccountFile);
        }

        /// <summary>Writes the account file, starts the meter's server and types its address into tabGSM.</summary>
        private void PrepareTcp(Rig rig, string password)
        {
            File.WriteAllLines(AccountFile, new[] { "user", password });
            serverMeter = rig.Meter;
            // A port of 0 means no server is running yet. Starting on port 0 lets the system pick
            // a free port. A second PrepareTcp call in the same test reuses the running server.
            if (rig.Meter.ServerPort == 0)
                rig.Meter.StartTcpServer(0);
            rig.Get<ComboBox>("cboServerIP").Text = "127.0.0.1";
            rig.Get<ComboBox>("cboServerPort").Text = rig.Meter.ServerPort.ToString();
        }

        private void ConnectTcp(Rig rig)
        {
            PrepareTcp(rig, "password");
            rig.Do("btnTCPConnect_Click");
            // Waits up to WaitFor's default 15 seconds for the form's client state to report
            // connect.
            Assert.True(rig.WaitFor(() => TcpConnected(rig)));
        }

        private static bool TcpConnected(Rig rig)
        {
            return rig.Get<client_items_t>("client_items").tcp_connection_status == tcp_connection_state.connect;
        }

        private static void Dial(Rig rig, string number, string init)
        {
            // The meter answers AT commands only with its modem switched on.
            rig.Meter.Modem = true;
            rig.Get<MaskedTextBox>("txtGSMPhoneNumber").Text = number;
            rig.Get<MaskedTextBox>("txtGSMModemInit").Text = init;
            rig.Get<TextBox>("txtGSMAnswerTimeout").Text = "3";
            rig.Do("btnGSMConnect_Click");
            rig.WaitIdle();
        }

        /// <summary>The link shows "disconnected", may be connected again, and nothing was reported.</summary>
        private static void LinkDownQuietly(Rig rig, string link)
        {
            Assert.Equal("Отключено", rig.Get<Label>("lbl" + link + "State").Text);
            Assert.True(rig.Get<Button>("btn" + link + "Connect").Enabled);
            Assert.Empty(rig.Messages);
        }

        [Fact]
        public void TcpConnectSessionClockReadingsPingDisconnect()
        {
            using (Rig rig = new Rig())
            {
                ConnectTcp(rig);
                Assert.Contains("Welcome to", rig.Log);

                rig.OpenSession(0, "111111");
                Assert.Equal(0, rig.Meter.SessionLevel);
                // The session travelled over TCP, so the serial port stays closed.
                Assert.False(rig.Get<System.IO.Ports.SerialPort>("port").IsOpen);

                rig.Do("btnTimeRead_Click");
                rig.WaitIdle();
                // The display timer is run by hand to copy the time that was read into txtTime.
                rig.Do("timer_Tick");
                DateTime clock = DateTime.ParseExact(rig.Get<TextBox>("txtTime").Text, "dd.MM.yyyy HH:mm:ss", null);
                Assert.True(Math.Abs((clock - rig.Meter.Clock).TotalSeconds) < 5);

                rig.Do("btnReadingsRefresh_Click");
                rig.WaitIdle();
                MtrObject voltage = rig.Get<MtrObject[]>("MtrObjects")[1];
                // Three bytes are assembled low byte first, then divided by 1000. For example,
                // 0x70, 0x82, 0x03 gives 230000, which is 230.0, and the result must be within 5
                // of the meter's voltage.
                Assert.InRange((voltage.AsBytes[0] | voltage.AsBytes[1] << 8 | voltage.AsBytes[2] << 16) / 1000.0, rig.Meter.Voltage - 5, rig.Meter.Voltage + 5);

                // The ping timer is fired once by hand; the log must then show both the send and
                // the server's OK.
                rig.Do("timer_ping_send_Tick");
                Assert.True(rig.WaitFor(() => rig.Log.Contains("Ответ TCP Сервера на Ping команду: OK")));
                Assert.Contains("Ping команда отправлена TCP Серверу", rig.Log);

                rig.Do("btnTCPDisconnect_Click");
                Assert.True(rig.WaitFor(() => rig.Meter.ServerClients == 0));
                // A monitoring tick after a deliberate disconnect must neither reconnect nor
                // report anything.
                rig.Do("tmr_tcp_monitoring_Tick");
                LinkDownQuietly(rig, "TCP");
            }
        }

        [Fact]
        public void SerialPortWorksAfterTcpDisconnect()
        {
            using (Rig rig = new Rig())
            {
                ConnectTcp(rig);
                rig.OpenSession(0, "111111");
                rig.Do("btnTCPDisconnect_Click");
                Assert.True(rig.WaitFor(() => rig.Meter.ServerClients == 0));

                // With TCP closed, the level 1 session must open the serial port and reach the
                // meter through it.
                rig.OpenSession(1, "222222");
                Assert.True(rig.Get<System.IO.Ports.SerialPort>("port").IsOpen);
                Assert.Equal(1, rig.Meter.SessionLevel);
                Assert.Empty(rig.Messages);
            }
        }

        [Fact]
        public void WrongAccountFullServerAndRefusedConnectionAreReported()
        {
            using (Rig rig = new Rig())
            {
                PrepareTcp(rig, "wrong");
                rig.Do("btnTCPConnect_Click");
                Assert.True(rig.WaitFor(() => rig.Messages.Count == 1));
                Assert.Contains("Incorrect login or password", rig.Messages[0]);

                // The one permitted client is someone else: the server refuses.
                PrepareTcp(rig, "password");
                // This client takes the server's only permitted slot, and the wait confirms the
                // meter counts it before the form tries to connect.
                using (TcpClient other = new TcpClient("127.0.0.1", rig.Meter.ServerPort))
                {
                    Assert.True(rig.WaitFor(() => rig.Meter.ServerClients == 1));
                    rig.Do("btnTCPConnect_Click");
                    Assert.True(rig.WaitFor(() => rig.Messages.Count == 2));
                    Assert.Contains("The permitted number of client connections has been exceeded", rig.Messages[1]);
                }

                // With the server stopped, the connection is refused outright, giving the third
                // message.
                rig.Meter.StopTcpServer();
                rig.Do("btnTCPConnect_Click");
                Assert.True(rig.WaitFor(() => rig.Messages.Count == 3));
                Assert.Contains("Не удалось подключиться к TCP серверу", rig.Messages[2]);
                // No reconnecting after a failure.
                rig.Do("tmr_tcp_monitoring_Tick");
                Assert.Equal(3, rig.Messages.Count);
                Assert.False(TcpConnected(rig));
                Assert.True(rig.Get<Button>("btnTCPConnect").Enabled);
            }
        }

        [Fact]
        public void ClientReconnectsWhenTheStatusSaysDisconnect()
        {
            using (Rig rig = new Rig())
            {
                ConnectTcp(rig);

                // As the firmware update does: status first, then the socket is closed.
                client_items_t client = rig.Get<client_items_t>("client_items");
                // The form's client_items is read out as a copy. The changed status must be stored
                // back into the field before the socket is closed.
                client.tcp_connection_status = tcp_connection_state.disconnect;
                typeof(FrmMain).GetField("client_items", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(rig.Form, client);
                client.server.Close();
                // Reconnecting must produce a new socket object, not just a connect state left
                // from before.
                Assert.True(rig.WaitFor(() => TcpConnected(rig) && rig.Get<client_items_t>("client_items").server != client.server));
                Assert.Contains("Переподключение к TCP серверу", rig.Log);

                rig.OpenSession(0, "111111");
                Assert.Equal(0, rig.Meter.SessionLevel);
                // Only the reconnected client remains; the closed socket is no longer counted.
                Assert.Equal(1, rig.Meter.ServerClients);
            }
        }

        /// <summary>The modem answers ATD with CONNECT at once, or first with DIALING and CONNECT later.</summary>
        [Theory]
        [InlineData(0)]
        [InlineData(1000)]
        public void GsmDialSessionReadHangUp(int dialing)
        {
            using (Rig rig = new Rig())
            {
                // Zero makes the modem answer CONNECT at once. 1000 makes it answer DIALING first,
                // so the form must keep waiting.
                rig.Meter.ModemDialingDelay = dialing;
                Dial(rig, "5551234", "7,0,1");
                Assert.True(rig.WaitFor(() => rig.Get<bool>("gsm_connection_active")));
                Assert.True(rig.Meter.ModemOnline);
                Assert.Equal("5551234", rig.Meter.ModemDialled);
                // The bearer the meter records must equal the init text typed into the form.
                Assert.Equal("7,0,1", rig.Meter.ModemBearer);
                Assert.Equal(2, rig.Meter.ModemDialMode);
                Assert.Equal("Подключено", rig.Get<Label>("lblGSMState").Text);

                rig.OpenSession(0, "111111");
                Assert.Equal(0, rig.Meter.SessionLevel);
                rig.Do("btnTimeRead_Click");
                rig.WaitIdle();
                rig.Do("timer_Tick");
                Assert.NotEqual("", rig.Get<TextBox>("txtTime").Text);

                rig.Do("btnGSMDisconnect_Click");
                rig.WaitIdle();
                Assert.False(rig.Meter.ModemCall);
                Assert.False(rig.Get<bool>("gsm_connection_active"));
                LinkDownQuietly(rig, "GSM");
            }
        }

        [Fact]
        public void BusyNumberIsReportedAndEmptyInitSkipsCbst()
        {
            using (Rig rig = new Rig())
            {
                rig.Meter.ModemBusyNumber = "5550000";
                // An init made only of blanks and commas must send no CBST command, which leaves
                // the meter's bearer empty.
                Dial(rig, "5550000", " , ,");
                Assert.True(rig.WaitFor(() => rig.Messages.Count == 1));
                Assert.Contains("Не удалось подключиться к прибору учета по GSM-соединению", rig.Messages[0]);
                // The modem's BUSY reply must be carried into the failure message.
                Assert.Contains("BUSY", rig.Messages[0]);
                Assert.Equal("", rig.Meter.ModemBearer);
                Assert.False(rig.Meter.ModemCall);
                Assert.False(rig.Get<bool>("gsm_connection_active"));
                // After the failed dial, both GSM flags must be cleared and both connect and
                // session buttons enabled again.
                Assert.False(rig.Get<bool>("gsm_connection_running"));
                Assert.True(rig.Get<Button>("btnGSMConnect").Enabled);
                Assert.True(rig.Get<Button>("btnSessionOpen").Enabled);
            }
        }
    }
}
