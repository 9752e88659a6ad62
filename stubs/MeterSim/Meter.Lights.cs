using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace MeterSim
{
    // Street-light schedules of the pulse outputs A (object 54) and R (object 55): a year of
    // 12 months x 31 days x 8 switchings of 2 bytes, read (cmd 0x12) and written (cmd 0x13) in
    // 48 parts of 124 bytes. Three-phase meters other than S keep them.
    public partial class Meter
    {
        public const int LightPartSize = 124, LightParts = 48;

        /// <summary>Schedules of output A [0] and R [1]; 0xFF is an empty switching.</summary>
        public readonly byte[][] LightSchedules = { new byte[LightParts * LightPartSize], new byte[LightParts * LightPartSize] };

        private void InitLights()
        {
            foreach (byte[] schedule in LightSchedules)
                for (int i = 0; i < schedule.Length; i++)
                    schedule[i] = 0xFF;
            ChainLights(0x12, LightsRead);
            ChainLights(0x13, LightsWrite);
        }

        /// <summary>Puts a command before the one another part gave the same code; null passes the request on.</summary>
        private void ChainLights(byte code, Func<byte[], byte[]> handler)
        {
            Func<byte[], byte[]> other;
            Commands.TryGetValue(code, out other);
            Commands[code] = r => handler(r) ?? (other != null ? other(r) : Error(code, ErrObject));
        }

        /// <summary>The schedule of a request's object, or null when the object is not a schedule of this meter.</summary>
        private byte[] LightsSchedule(byte[] request)
        {
            if (request.Length < 2 || (request[1] != 54 && request[1] != 55) || !ThreePhase || LightsS())
                return null;
            return LightSchedules[request[1] - 54];
        }

        private byte[] LightsRead(byte[] request)
        {
            byte[] schedule = LightsSchedule(request);
            if (schedule == null)
                return null;
            if (request.Length != 3 || request[2] >= LightParts)
                return Error(0x12, ErrData);
            return new byte[] { 0x12, request[1], LightPartSize + 1, request[2] }
                .Concat(schedule.Skip(request[2] * LightPartSize).Take(LightPartSize)).ToArray();
        }

        private byte[] LightsWrite(byte[] request)
        {
            byte[] schedule = LightsSchedule(request);
            if (schedule == null)
                return null;
            if (SessionLevel < 1)
                return Error(0x13, ErrAccess);
            if (request.Length != 3 + LightPartSize || request[2] >= LightParts)
                return Error(0x13, ErrData);
            Array.Copy(request, 3, schedule, request[2] * LightPartSize, LightPartSize);
            return new byte[] { 0x13, request[1] };
        }

        /// <summary>An S meter: single-phase from version 8.00, three-phase from 1000 (100000 as the program counts it).</summary>
        private bool LightsS()
        {
            string[] parts = Regex.Split(Version, @"[^\d]+").Where(p => p.Length > 0).ToArray();
            int version = parts.Length == 0 ? 0 : parts.Length == 2 ? int.Parse(parts[0]) * 100 + int.Parse(parts[1]) : int.Parse(parts[0]) * 100;
            return version >= (ThreePhase ? 100000 : 800);
        }
    }
}
