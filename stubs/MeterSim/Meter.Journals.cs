using System;
using System.Collections.Generic;
using System.Linq;

namespace MeterSim
{
    // Event journals with the records made by what happens to the meter (power on, session open
    // and close, clock set, writes, a magnetic field, a journal initialised), the correction
    // counters (object 204) and the first date of a magnetic field (object 89).
    public partial class Meter
    {
        public class JournalRecord
        {
            public DateTime Time;
            public ushort Flags;
        }

        /// <summary>Journals by list object, the oldest record first; each keeps its last JournalCapacity records.</summary>
        public readonly Dictionary<byte, List<JournalRecord>> Journals = new Dictionary<byte, List<JournalRecord>>();
        public const int JournalCapacity = 200;

        /// <summary>Correction counters (object 204): writes and clock sets, and resets of the configuration.</summary>
        public uint Reconfigurations, ConfigurationResets;

        private int journalLevel = -1;
        private TimeSpan journalOffset;

        /// <summary>Models with S ("107S.", "307S.") keep every journal and write events by the S texts.</summary>
        public bool SModel { get { return Model.Contains("S."); } }

        private void InitJournals()
        {
            byte[] ids = SModel ? new byte[] { 18, 45, 46, 47, 48, 58, 59, 60, 201, 202, 203, 211, 215 }
                : !ThreePhase ? new byte[] { 18, 45, 59, 60 }
                : Model.StartsWith("307") ? new byte[] { 18, 45, 46, 47, 59, 60 } : new byte[] { 18, 46, 59, 60 };
            foreach (byte id in ids)
                Journals[id] = new List<JournalRecord>();
            Objects[89] = Enumerable.Repeat((byte)0xFF, 7).ToArray();
            Readers[204] = () => Join(BitConverter.GetBytes(Reconfigurations), BitConverter.GetBytes(ConfigurationResets), new byte[12]);
            Chain(6, JournalCount);
            Chain(11, JournalRecordAt);
            Chain(5, JournalInit);
            Func<byte[], byte> procedure;
            Writers.TryGetValue(13, out procedure);
            // Control procedure 10 clears the first date of a magnetic field.
            Writers[13] = data => data.Length == 1 && data[0] == 10 ? ClearMagneticFieldDate()
                : procedure != null ? procedure(data) : ErrData;
            Settings["magnetic-field"] = v => { if (v == "1") RaiseMagneticField(); };
            Handled += JournalHandled;
            Log(60, Pick(12, 2, 2), Clock);
        }

        /// <summary>Answers the command for the journals and leaves other objects to the command's earlier handler.</summary>
        private void Chain(byte cmd, Func<byte[], byte[]> journal)
        {
            Func<byte[], byte[]> other;
            Commands.TryGetValue(cmd, out other);
            Commands[cmd] = request => request.Length > 1 && Journals.ContainsKey(request[1]) ? journal(request)
                : other != null ? other(request) : Error(cmd, ErrObject);
        }

        /// <summary>The text position (1..16) for single-phase meters without S, three-phase meters without S, and meters with S.</summary>
        private int Pick(int onePhase, int threePhase, int s)
        {
            return SModel ? s : ThreePhase ? threePhase : onePhase;
        }

        /// <summary>Adds a record whose flag is the text at a position (1..16) of the journal's text table.</summary>
        public void Log(byte journal, int position, DateTime time)
        {
            List<JournalRecord> records;
            if (!Journals.TryGetValue(journal, out records))
                return;
            if (records.Count == JournalCapacity)
                records.RemoveAt(0);
            records.Add(new JournalRecord { Time = time, Flags = (ushort)(0x8000 >> (position - 1)) });
        }

        /// <summary>A magnetic field acts on the meter: a record, and the first date when none is kept.</summary>
        public void RaiseMagneticField()
        {
            lock (sync)
            {
                Log(SModel ? (byte)48 : (byte)60, Pick(14, 16, 16), Clock);
                if (Objects[89].All(b => b == 0xFF))
                    Objects[89] = ClockBytes(Clock);
            }
        }

        private byte ClearMagneticFieldDate()
        {
            Objects[89] = Enumerable.Repeat((byte)0xFF, 7).ToArray();
            return 0;
        }

        private byte[] JournalCount(byte[] request)
        {
            if (request.Length != 2)
                return Error(6, ErrData);
            return Join(new byte[] { 6, request[1], 2 }, BitConverter.GetBytes((ushort)Journals[request[1]].Count));
        }

        /// <summary>Record by index, 0 the oldest: ss mm hh DD MM YY and the flag word.</summary>
        private byte[] JournalRecordAt(byte[] request)
        {
            List<JournalRecord> records = Journals[request[1]];
            int index = request.Length == 4 ? BitConverter.ToUInt16(request, 2) : -1;
            if (index < 0 || index >= records.Count)
                return Error(11, ErrData);
            DateTime t = records[index].Time;
            return Join(new byte[] { 11, request[1], 8, (byte)t.Second, (byte)t.Minute, (byte)t.Hour, (byte)t.Day, (byte)t.Month, (byte)(t.Year - 2000) },
                BitConverter.GetBytes(records[index].Flags));
        }

        /// <summary>Initialises (empties) a journal; the initialisation is itself recorded in a messages journal.</summary>
        private byte[] JournalInit(byte[] request)
        {
            if (request.Length != 2)
                return Error(5, ErrData);
            if (SessionLevel < 1)
                return Error(5, ErrAccess);
            byte id = request[1];
            Journals[id].Clear();
            if (!SModel)
                Log(59, Pick(13, 6, 0), Clock);
            else if (id == 215 || id == 211)
                Log(59, id == 215 ? 15 : 16, Clock);
            else
                Log(58, 1 + Array.IndexOf(new byte[] { 18, 60, 46, 47, 48, 59, 45, 58, 201, 202, 203 }, id), Clock);
            return new byte[] { 5, id };
        }

        /// <summary>Records what a command that succeeded did: sessions, clock sets and writes.</summary>
        private void JournalHandled(byte[] request, byte[] reply)
        {
            if (reply != null && reply[0] == request[0])
            {
                if (request[0] == 8 && SModel)
                    Log(203, 16 - 4 * SessionLevel, Clock);
                else if (request[0] == 9 && SModel && journalLevel >= 0)
                    Log(203, 15 - 4 * journalLevel, Clock);
                else if (request[0] == 10)
                {
                    Reconfigurations++;
                    if (SModel)
                    {
                        Log(201, 16, Now() + journalOffset);
                        Log(201, 15, Clock);
                    }
                    else
                        Log(59, Pick(14, 16, 0), Clock);
                }
                else if (request[0] == 2 && request[1] != 13)
                {
                    Reconfigurations++;
                    byte id = request[1];
                    if (id >= 20 && id <= 31 || id >= 137 && id <= 148)
                        Log(SModel ? (byte)201 : (byte)59, Pick(2, 2, 13), Clock);
                    else if (id == 15)
                        Log(SModel ? (byte)201 : (byte)59, Pick(3, 3, 12), Clock);
                    else if (id == 41)
                        Log(59, Pick(6, 7, 6), Clock);
                    else if (id >= 42 && id <= 44)
                        Log(59, Pick(7, 8, 7) + id - 42, Clock);
                }
            }
            journalLevel = SessionLevel;
            journalOffset = ClockOffset;
        }
    }
}
