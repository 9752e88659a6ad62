using System;
using System.Net;
using System.Threading;

namespace MeterSim
{
    static class Program
    {
        /// <summary>
        /// MeterSim [--host 127.0.0.1] [--port 7001] [--model 107.22-R-1L-D] [--version 6.18]
        /// [--serial 000000012345678] [--address 1] [--address-type 0|1]
        /// [--password0 111111] [--password1 222222] [--password2 333333]
        /// </summary>
        static void Main(string[] args)
        {
            string host = "127.0.0.1", model = "107.22-R-1L-D", version = "6.18", serial = "000000012345678";
            int port = 7001;
            Meter meter = null;
            var settings = new System.Collections.Generic.Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
                settings[args[i].TrimStart('-')] = args[i + 1];
            if (settings.ContainsKey("host")) host = settings["host"];
            if (settings.ContainsKey("port")) port = int.Parse(settings["port"]);
            if (settings.ContainsKey("model")) model = settings["model"];
            if (settings.ContainsKey("version")) version = settings["version"];
            if (settings.ContainsKey("serial")) serial = settings["serial"];
            meter = new Meter(model, version, serial);
            meter.Configure(settings);
            using (Server server = new Server(meter, IPAddress.Parse(host), port))
            {
                Console.WriteLine("MeterSim: " + meter.Model + " " + meter.Version + " №" + meter.Serial + " on " + host + ":" + server.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
