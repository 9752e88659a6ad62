using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace MeterSim
{
    /// <summary>
    /// Serves the meter's link on a TCP port: a serial line reaches it through socat, which joins a
    /// pseudo-terminal to the port. One connection at a time, as on a serial line; more meters may
    /// share the line, each answering the frames addressed to it.
    /// </summary>
    public class Server : IDisposable
    {
        private readonly TcpListener listener;
        private readonly Meter[] meters;
        private volatile bool stopped;

        public Server(Meter meter, IPAddress host, int port, params Meter[] others)
        {
            meters = new[] { meter }.Concat(others).ToArray();
            listener = new TcpListener(host, port);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        private void AcceptLoop()
        {
            while (!stopped)
            {
                try
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                        Serve(client.GetStream());
                }
                catch (Exception)
                {
                    if (stopped)
                        return;
                }
            }
        }

        private void Serve(NetworkStream stream)
        {
            byte[] chunk = new byte[1024];
            int n;
            foreach (Meter meter in meters)
                meter.LinkSend = bytes => stream.Write(bytes, 0, bytes.Length);
            while (!stopped && (n = stream.Read(chunk, 0, chunk.Length)) > 0)
            {
                byte[] received = new byte[n];
                Array.Copy(chunk, received, n);
                foreach (Meter meter in meters)
                {
                    byte[] reply = meter.Receive(received);
                    if (reply.Length > 0)
                        stream.Write(reply, 0, reply.Length);
                }
            }
        }

        public void Dispose()
        {
            stopped = true;
            listener.Stop();
        }
    }
}
