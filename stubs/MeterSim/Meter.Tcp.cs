using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MeterSim
{
    // The relaying TCP server in front of the meter: a second port on 127.0.0.1 where a client is
    // asked for its login and password, checked against the one account it was given, welcomed,
    // answered "OK" to the keep-alive "35", and then relayed to the meter. Clients beyond the
    // permitted number are refused with the server's message.
    public partial class Meter
    {
        public const string ServerLoginRequest = "<INFO>Enter login and password</INFO>";
        public const string ServerIncorrectLogin = "<INFO>Incorrect login or password</INFO>";
        public const string ServerWelcome = "<INFO>Welcome to Vellalix TCP Server</INFO>";
        public const string ServerClientsExceeded = "<INFO>The permitted number of client connections has been exceeded</INFO>";

        public string ServerLogin = "user", ServerPassword = "password";
        public int ServerClientsPermitted = 1;

        /// <summary>Clients connected to the server now.</summary>
        public int ServerClients;

        private TcpListener serverListener;

        /// <summary>Set on the server's client threads: their frames reach the meter past the modem of the serial link.</summary>
        [ThreadStatic]
        private static bool serverRelay;

        private void InitTcpServer()
        {
            Settings["server-port"] = v => StartTcpServer(int.Parse(v));
            Settings["server-login"] = v => ServerLogin = v;
            Settings["server-password"] = v => ServerPassword = v;
        }

        /// <summary>Port the server listens on (0 - the server is not started).</summary>
        public int ServerPort { get { return serverListener == null ? 0 : ((IPEndPoint)serverListener.LocalEndpoint).Port; } }

        /// <summary>Starts the server on 127.0.0.1 at the port; 0 takes a free port.</summary>
        public void StartTcpServer(int port)
        {
            serverListener = new TcpListener(IPAddress.Loopback, port);
            serverListener.Start();
            TcpListener listener = serverListener;
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        new Thread(() => ServeClient(client)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception)
                {
                    // the listener was stopped
                }
            }) { IsBackground = true }.Start();
        }

        public void StopTcpServer()
        {
            if (serverListener != null)
                serverListener.Stop();
        }

        private void ServeClient(TcpClient client)
        {
            serverRelay = true;
            using (client)
            {
                NetworkStream stream = client.GetStream();
                if (Interlocked.Increment(ref ServerClients) > ServerClientsPermitted)
                {
                    Send(stream, ServerClientsExceeded);
                    Interlocked.Decrement(ref ServerClients);
                    return;
                }
                try
                {
                    Send(stream, ServerLoginRequest);
                    // The client answers with two lines: login, then password.
                    string account = "";
                    byte[] chunk = new byte[1024];
                    int n;
                    while (account.Split('\n').Length < 3 && (n = stream.Read(chunk, 0, chunk.Length)) > 0)
                        account += Encoding.ASCII.GetString(chunk, 0, n);
                    string[] lines = account.Split('\n');
                    if (lines.Length < 3 || lines[0].TrimEnd('\r') != ServerLogin || lines[1].TrimEnd('\r') != ServerPassword)
                    {
                        Send(stream, ServerIncorrectLogin);
                        return;
                    }
                    Send(stream, ServerWelcome);
                    while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
                    {
                        byte[] reply;
                        if (n == 2 && chunk[0] == '3' && chunk[1] == '5')
                            reply = Encoding.ASCII.GetBytes("OK");
                        else
                        {
                            byte[] received = new byte[n];
                            Array.Copy(chunk, received, n);
                            reply = Receive(received);
                        }
                        if (reply.Length > 0)
                            stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (Exception)
                {
                    // the client went away
                }
                finally
                {
                    Interlocked.Decrement(ref ServerClients);
                }
            }
        }

        private static void Send(NetworkStream stream, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
