/*
 * Connects the form to a TCP server and to a GSM modem. GSM connect and hang-up only queue modem
 * commands and let SendNext send them through the serial command queue. TCP connect reads a login
 * and password from an account file and starts a background thread. That thread connects, logs in,
 * then receives data and posts every event to the UI thread with BeginInvoke. Each UI handler
 * ignores events from a socket that is no longer client_items.server. connection_thread being
 * non-null means a connection is wanted: the monitoring timer then reconnects after a drop, while
 * the ping timer and the ping timeout keep checking the link.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MeterTool
{
    // TCP-сервер и GSM-модем
    public partial class FrmMain
    {
        /// <summary>
        /// Адрес сервера, с которым клиент соединяется и восстанавливает соединение.
        /// </summary>
        private IPEndPoint server_end_point;

        /// <summary>
        /// Логин и пароль из файла учётной записи.
        /// </summary>
        private string server_login, server_password;

        /// <summary>
        /// Время отправки ping, ответ на который ещё не получен (DateTime.MinValue - ответа не ждём).
        /// </summary>
        private DateTime ping_sent_time = DateTime.MinValue;

        /// <summary>
        /// Sends transmit_len bytes of transmit_buffer asynchronously. eventClientWrite is cleared
        /// before the send and set again in the callback, so anyone waiting on it is released once
        /// the send is over, whether it succeeded or not.
        /// </summary>
        private void BeginWriteTcpServer(client_items_t client)
        {
            eventClientWrite.Reset();
            // The socket is passed as the async state so that the callback ends the send on that
            // same socket, even if client_items.server has been replaced in the meantime.
            client.server.BeginSend(client.transmit_buffer, 0, client.transmit_len, SocketFlags.None, result =>
            {
                try
                {
                    ((Socket)result.AsyncState).EndSend(result);
                }
                catch (Exception)
                {
                    // разрыв соединения обнаружит поток приёма
                }
                // This stays outside the try so that a failed EndSend still releases the waiters.
                eventClientWrite.Set();
            }, client.server);
        }

        private void btnGSMConnect_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;

            try
            {
                // When the port cannot be opened, the user is warned and nothing is queued or
                // changed.
                if (!ApplySerialPortConfig(true))
                {
                    MessageBox.Show(english_language ? port.PortName + " is closed" : port.PortName + " не открыт.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Ответ модема на каждую команду, а на ATD - соединение, ждём не меньше таймаута ответа GSM (с).
                int timeout;
                // The field is in seconds, so "30" gives a 30000 ms interval. Empty, non-numeric
                // or zero input keeps the current interval.
                if (int.TryParse(txtGSMAnswerTimeout.Text, out timeout) && timeout > 0)
                    timerSend.Interval = timeout * 1000;

                // These flags and the starting command tell the response handling that a
                // connection sequence is running and that it begins at the first command.
                gsm_connection_running = true;
                gsm_disconnection_running = false;
                gsm_current_command = gsm_command.AT;

                // Commands go out in queue order: echo off, then a check, then the dial mode, then
                // the optional init string, and finally the dial.
                queue.Enqueue(cmd_ATE0);
                queue.Enqueue(cmd_AT);
                queue.Enqueue(cmd_ATDIALMODE);
                // A field equal to " , ," counts as no init string, so CBST is skipped. Otherwise
                // the spaces are removed, so "71, 0,1" becomes "71,0,1", and a carriage return
                // (13) ends the command.
                if (txtGSMModemInit.Text != " , ,")
                    queue.Enqueue(MakeArray(cmd_CBST, Encoding.ASCII.GetBytes(txtGSMModemInit.Text.Replace(" ", "")), (byte)13));
                // The phone number is sent with its spaces removed and ends with a carriage
                // return.
                queue.Enqueue(MakeArray(cmd_ATD, Encoding.ASCII.GetBytes(txtGSMPhoneNumber.Text.Replace(" ", "")), (byte)13));
                SetCaption();

                LogAppendRtf(english_language ? " GSM dialling " + txtGSMPhoneNumber.Text : " Установка GSM-соединения с номером " + txtGSMPhoneNumber.Text);
                frm_handled_gsm(false);
                grpSession_ChangeStatus(false);
                // Starts sending the first queued command; the rest follow as the modem answers.
                SendNext();
            }
            catch (System.Exception)
            {
                // Any failure only gives a beep. Flags and commands already queued are left as
                // they are.
                System.Media.SystemSounds.Beep.Play();
            }
        }

        private void btnGSMDisconnect_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;

            // Таймаут ответа GSM больше не нужен: модем отвечает на +++ и ATH0 сразу.
            timerSend.Interval = cmdInfo.currentInterval;
            gsm_connection_running = false;
            gsm_disconnection_running = true;
            // Первый ответ OK (на +++) переводит на ATH0.
            gsm_current_command = gsm_command.AT;

            // The escape sequence must come before ATH0: the hang-up is only accepted once the
            // modem is back in command mode.
            queue.Enqueue(cmd_PPP);
            queue.Enqueue(cmd_ATH0);
            SetCaption();

            LogAppendRtf(english_language ? " GSM hang-up" : " Разрыв GSM-соединения");
            // The controls keep showing the current GSM state until the hang-up is answered.
            frm_handled_gsm(gsm_connection_active);
            SendNext();
        }

        private void btnTCPConnect_Click(object sender, EventArgs e)
        {
            if (!AssertEmptyQueue())
                return;

            IPAddress ip;
            int server_port;
            // The port must parse and lie between 1 and 65535. Otherwise the user is warned and
            // the previous endpoint stays in place.
            if (!IPAddress.TryParse(cboServerIP.Text.Trim(), out ip) || !int.TryParse(cboServerPort.Text.Trim(), out server_port) || server_port < 1 || server_port > 65535)
            {
                MessageBox.Show(english_language ? "Incorrect IP address or port of the server" : "Неверно задан IP адрес или порт сервера", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Файл учётной записи *.usr в рабочем каталоге: первая строка - логин, вторая - пароль.
            // Под Mono обратная косая черта не разделяет каталоги, поэтому она снимается.
            string[] accounts;
            try
            {
                // If the directory is missing or unreadable, it is treated the same as finding no
                // account files.
                accounts = Directory.GetFiles(account_file_place.TrimEnd('\\'), "*" + account_file_extension);
            }
            catch (Exception)
            {
                accounts = new string[0];
            }
            // Only the first file returned is read. A file with fewer than two lines counts as
            // having no account.
            string[] account = accounts.Length == 0 ? new string[0] : File.ReadAllLines(accounts[0]);
            if (account.Length < 2)
            {
                MessageBox.Show(english_language ? "No account file (" + account_file_extension + ") with login and password in the working directory" : "В рабочем каталоге нет файла учётной записи (" + account_file_extension + ") с логином и паролем", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            server_login = account[0].Trim();
            server_password = account[1].Trim();
            // The endpoint is stored in a field so that later reconnects from the monitoring timer
            // reuse it without the dialog.
            server_end_point = new IPEndPoint(ip, server_port);
            if (txtServerTimeout.Text == "")
                txtServerTimeout.Text = default_tcp_ping_timeout;
            // The address is remembered in the drop-down list, without duplicates.
            if (!cboServerIP.Items.Contains(cboServerIP.Text))
                cboServerIP.Items.Add(cboServerIP.Text);

            LogAppendRtf((english_language ? " Connecting to TCP server " : " Подключение к TCP серверу ") + server_end_point.ToString());
            TcpConnect();
        }

        /// <summary>
        /// Запускает поток соединения с сервером по адресу server_end_point.
        /// </summary>
        private void TcpConnect()
        {
            // The transmit buffer is allocated once and reused across reconnects.
            if (client_items.transmit_buffer == null)
                client_items.transmit_buffer = new byte[1024];
            // The status stays disconnected until TcpConnected runs on the UI thread after a
            // successful login.
            client_items.tcp_connection_status = tcp_connection_state.disconnect;
            // Every attempt gets a new socket. Replacing client_items.server makes callbacks still
            // posted by an older thread fail the identity check in the handlers.
            client_items.server = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            ping_sent_time = DateTime.MinValue;
            // Cleared here so that the thread's catch can tell a failure before login from a drop
            // after it.
            eventClientConnected.Reset();
            connection_thread = new Thread(TcpConnectionThread) { IsBackground = true };
            connection_thread.Start(client_items.server);
            // The button stays disabled afterwards because frm_handled_tcp keeps it off while
            // connection_thread is non-null.
            btnTCPConnect.Enabled = false;
        }

        /// <summary>
        /// Поток соединения: подключение, вход с логином и паролем, затем приём данных сервера.
        /// </summary>
        private void TcpConnectionThread(object state)
        {
            Socket server = (Socket)state;
            byte[] buffer = new byte[1024];
            try
            {
                server.Connect(server_end_point);
                string answer = TcpReceiveText(server, buffer);
                // If the first message contains the login request, the login and password are sent
                // as two CRLF-terminated lines. Otherwise the first message itself must contain
                // the welcome text.
                if (answer.Contains(server_login_request))
                {
                    server.Send(Encoding.ASCII.GetBytes(server_login + "\r\n" + server_password + "\r\n"));
                    answer = TcpReceiveText(server, buffer);
                }
                if (!answer.Contains(server_welcome_message))
                {
                    // неверный логин или превышено число клиентов: сервер закрывает соединение
                    server.Close();
                    // The socket is closed on this thread before TcpFailed is posted. TcpFailed
                    // then clears connection_thread, so no reconnect follows.
                    BeginInvoke(new MethodInvoker(() => TcpFailed(server, answer)));
                    return;
                }
                BeginInvoke(new MethodInvoker(() => TcpConnected(server, answer)));
                // From here on, any exception counts as a dropped connection rather than a failed
                // connect.
                eventClientConnected.Set();

                int n;
                // Receive returns 0 when the server closes normally. A local Close from disconnect
                // or from the ping timeout makes Receive throw instead, and the catch handles
                // that.
                while ((n = server.Receive(buffer)) > 0)
                {
                    // The bytes are copied because the next Receive overwrites buffer before the
                    // posted TcpReceived runs.
                    byte[] chunk = new byte[n];
                    Array.Copy(buffer, chunk, n);
                    eventClientRead.Set();
                    BeginInvoke(new MethodInvoker(() => TcpReceived(server, chunk)));
                }
                BeginInvoke(new MethodInvoker(() => TcpClosed(server)));
            }
            catch (Exception ex)
            {
                try
                {
                    // WaitOne(0) only tests the event without blocking. The login-complete signal
                    // decides between reporting a failure and reporting a closed connection.
                    if (!eventClientConnected.WaitOne(0))
                        BeginInvoke(new MethodInvoker(() => TcpFailed(server, ex.Message)));
                    else
                        BeginInvoke(new MethodInvoker(() => TcpClosed(server)));
                }
                catch (InvalidOperationException)
                {
                    // окно уже закрыто
                }
            }
        }

        /// <summary>
        /// Читает сообщение сервера (до закрывающего тега или до закрытия соединения).
        /// </summary>
        private string TcpReceiveText(Socket server, byte[] buffer)
        {
            // Text is accumulated across reads, so a closing tag split between two reads is still
            // found. Contains is tested first, so no further Receive is made once the tag has
            // arrived. If the server closes early, whatever has arrived so far is returned.
            string text = "";
            int n;
            while (!text.Contains("</INFO>") && (n = server.Receive(buffer)) > 0)
                text += Encoding.ASCII.GetString(buffer, 0, n);
            return text;
        }

        private static string ServerText(string answer)
        {
            // For example, "<INFO>Welcome</INFO>\r\n" becomes "Welcome </INFO>"-free "Welcome
            // \r\n" and then trims to "Welcome".
            return answer.Replace("<INFO>", "").Replace("</INFO>", " ").Trim();
        }

        private void TcpConnected(Socket server, string answer)
        {
            if (client_items.server != server)
                return;
            client_items.tcp_connection_status = tcp_connection_state.connect;
            LogAppendRtf(" " + ServerText(answer));
            frm_handled_tcp(true);
        }

        private void TcpFailed(Socket server, string answer)
        {
            if (client_items.server != server)
                return;
            // Соединение не восстанавливается, пока пользователь не подключится снова.
            connection_thread = null;
            client_items.tcp_connection_status = tcp_connection_state.disconnect;
            frm_handled_tcp(false);
            string txt = (english_language ? "Could not connect to TCP server: " : "Не удалось подключиться к TCP серверу: ") + ServerText(answer);
            // The RTF codes switch on colour 1 and bold around the message and then turn them off
            // again.
            LogAppendRtf("\\cf1\\b1 " + txt + "\\b0\\cf0");
            MessageBox.Show(this, txt, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Соединение закрыто. Если статус ещё "подключено", разрыв не запланирован: статус
        /// сбрасывается, и tmr_tcp_monitoring_Tick восстановит соединение.
        /// </summary>
        private void TcpClosed(Socket server)
        {
            if (client_items.server != server)
                return;
            // A user disconnect or a ping timeout has already set the status to disconnected, so
            // only an unexpected close is logged. connection_thread is left alone here, so the
            // monitoring timer will reconnect.
            if (client_items.tcp_connection_status == tcp_connection_state.connect)
            {
                client_items.tcp_connection_status = tcp_connection_state.disconnect;
                LogAppendRtf(english_language ? " The TCP server closed the connection" : " TCP сервер разорвал соединение");
            }
            frm_handled_tcp(false);
        }

        /// <summary>
        /// Данные сервера: ответ на ping и сообщения сервера пишутся в журнал, остальное идёт тем же
        /// путём, что и данные последовательного порта.
        /// </summary>
        private void TcpReceived(Socket server, byte[] chunk)
        {
            if (client_items.server != server)
                return;
            string text = Encoding.ASCII.GetString(chunk);
            // A chunk is taken as the ping answer only when a ping is outstanding and the whole
            // chunk equals answer_ping. If the answer arrives merged with other bytes, it goes
            // down the data path.
            if (ping_sent_time != DateTime.MinValue && text == answer_ping)
            {
                ping_sent_time = DateTime.MinValue;
                LogAppendRtf(english_language ? " The TCP server answered the PING command: " + text : " Ответ TCP Сервера на Ping команду: " + text);
                return;
            }
            if (text.StartsWith("<INFO>"))
            {
                LogAppendRtf(" " + ServerText(text));
                return;
            }
            // Meter data is appended to the same buffer that serial port data uses.
            data.AddRange(chunk);
            // Под Mono ответ разбирает таймер опроса порта, как ответ последовательного порта: следующий
            // запрос уходит из таймера, и между ответами окно обрабатывает нажатия и таймеры.
            if (Type.GetType("Mono.Runtime") != null)
                monoTcpReceived = true;
            else
                port_DataReceived(server, null);
        }

        private void btnTCPDisconnect_Click(object sender, EventArgs e)
        {
            // Без потока соединения клиент не переподключается.
            connection_thread = null;
            if (client_items.server != null)
            {
                client_items.tcp_connection_status = tcp_connection_state.disconnect;
                client_items.server.Close();
                LogAppendRtf((english_language ? " Disconnected from TCP server " : " Отключено от TCP сервера ") + (server_end_point == null ? "" : server_end_point.ToString()));
            }
            ping_sent_time = DateTime.MinValue;
            frm_handled_tcp(false);
        }

        private void frm_handled_gsm(bool active)
        {
            btnGSMConnect.Enabled = !active;
            btnGSMDisconnect.Enabled = active;
            txtGSMPhoneNumber.Enabled = !active;
            txtGSMModemInit.Enabled = !active;
            txtGSMAnswerTimeout.Enabled = !active;
            lblGSMState.Text = active ? (english_language ? "Connected" : "Подключено") : (english_language ? "Disconnected" : "Отключено");
            lblGSMState.ForeColor = active ? Color.Green : SystemColors.ControlText;
        }

        private void frm_handled_tcp(bool active)
        {
            // Connect is enabled only when there is no connection and none is wanted. Disconnect
            // stays enabled while a connection exists or is wanted, so the user can also stop
            // reconnect attempts.
            btnTCPConnect.Enabled = !active && connection_thread == null;
            btnTCPDisconnect.Enabled = active || connection_thread != null;
            cboServerIP.Enabled = !active;
            cboServerPort.Enabled = !active;
        }

        private void timer_ping_send_Tick(object sender, EventArgs e)
        {
            // Ping посылается только между обменами со счётчиком, пока не ждём ответа на прежний и пока
            // не идёт timerClosePort: отправка остановила бы его и переход к следующему устройству группы.
            if (client_items.server != null && client_items.tcp_connection_status == tcp_connection_state.connect
                && chkEcho.Checked && queue.Count == 0 && ping_sent_time == DateTime.MinValue && !timerClosePort.Enabled)
            {
                // The send time is recorded before sending. This makes at most one ping
                // outstanding and gives the monitoring timer its starting point.
                ping_sent_time = DateTime.Now;
                SendFrame(Encoding.ASCII.GetBytes(ping_command));
            }
        }

        private void tmr_tcp_monitoring_Tick(object sender, EventArgs e)
        {
            bool connected = client_items.server != null && client_items.tcp_connection_status == tcp_connection_state.connect;

            // Нет ответа на ping за таймаут (с): соединение закрывается, клиент начнет реконнект.
            int timeout;
            // For example, with a 10 s timeout and a ping sent 11 s ago, 11 > 10, so the socket is
            // closed. A non-numeric timeout disables this check.
            if (connected && ping_sent_time != DateTime.MinValue
                && int.TryParse(txtServerTimeout.Text == "" ? default_tcp_ping_timeout : txtServerTimeout.Text, out timeout)
                && DateTime.Now - ping_sent_time > TimeSpan.FromSeconds(timeout))
            {
                LogAppendRtf(english_language ? " The TCP server did not answer the PING command" : " TCP Сервер не ответил на Ping команду");
                ping_sent_time = DateTime.MinValue;
                client_items.tcp_connection_status = tcp_connection_state.disconnect;
                // The status is set to disconnected before Close, so the TcpClosed posted by the
                // thread does not log a second message.
                client_items.server.Close();
                connected = false;
            }

            // Статус "отключено" при живом желании соединения: соединение восстанавливается.
            if (!connected && connection_thread != null && !connection_thread.IsAlive && server_end_point != null)
            {
                LogAppendRtf((english_language ? " Reconnecting to TCP server " : " Переподключение к TCP серверу ") + server_end_point.ToString());
                TcpConnect();
            }

            // Shows connected, connecting (a connection is wanted but not up) or disconnected.
            lblTCPState.Text = connected ? (english_language ? "Connected" : "Подключено") :
                connection_thread != null ? (english_language ? "Connecting" : "Подключение") :
                (english_language ? "Disconnected" : "Отключено");
            lblTCPState.ForeColor = connected ? Color.Green : SystemColors.ControlText;
            frm_handled_tcp(connected);
        }
    }
}
