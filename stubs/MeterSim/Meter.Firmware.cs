using System;
using System.Linq;
using System.Text;
using Jalsanor.Components;

namespace MeterSim
{
    // Meter model written through the window (object 32), and the bootloader (command 0x15): the
    // current image, the stored images (1 factory, 2 and 3 other kinds), the image being uploaded
    // block by block, the last switch record and the bootloader password.
    public partial class Meter
    {
        /// <summary>A firmware image as the bootloader keeps it.</summary>
        public class FwImage
        {
            public byte Type;
            public string Version;
            public uint ProjectVersion;
            public byte[] Data;
            public uint Crc;

            public FwImage Copy(byte type)
            {
                return new FwImage { Type = type, Version = Version, ProjectVersion = ProjectVersion, Data = Data, Crc = Crc };
            }
        }

        // Reply lengths of the bootloader methods 0..11.
        private static readonly byte[] FwReplyLength = { 0, 17, 7, 1, 1, 17, 22, 1, 10, 1, 4, 1 };
        private static readonly byte[] FwBlockSizes = { 32, 64, 128, 160, 192 };

        // Interface status codes of the bootloader.
        private const byte FwOk = 0, FwBadCrc = 1, FwNotLoaded = 4, FwLocked = 5, FwBadPassword = 6, FwBadBlockSize = 7,
            FwBadProject = 8, FwBadType = 9, FwBadPacket = 10;

        public FwImage FwCurrent;
        /// <summary>Stored images by type 1..3; null - the slot is empty.</summary>
        public readonly FwImage[] FwSlots = new FwImage[4];
        /// <summary>The image being uploaded (method 7), its blocks (method 8).</summary>
        public FwImage FwUpload;
        public byte FwBlockSize;
        public ushort FwBlockCount, FwBlocksLoaded;
        public string FwPassword = "12345678";
        public uint BootloaderVersion = 2001003;
        private bool fwAccess;
        private byte[] fwLastSwitch = { 0xFF, 0xFF, 0, 0, 0, 0, 0 };

        private void InitFirmware()
        {
            // The image the meter runs: its version is the meter's version (object 33).
            byte[] data = new byte[5000];
            for (int i = 0; i < data.Length; i++)
                data[i] = (byte)(i * 7);
            FwCurrent = new FwImage { Type = 1, Version = Version, ProjectVersion = 1000002, Data = data, Crc = Crc32(data) };
            FwSlots[1] = FwCurrent.Copy(1);
            Commands[0x15] = Bootloader;
            RawHandlers.Add(FwBlockFrame);
            Writers[32] = data32 =>
            {
                if (data32.Length != 16 && data32.Length != 20)
                    return ErrData;
                Model = Encoding.ASCII.GetString(data32).TrimEnd('\0');
                return 0;
            };
            Settings["fw-password"] = v => FwPassword = v;
        }

        /// <summary>
        /// A block frame (0x15, 8) is taken whole by the length its header gives (the last block
        /// may be shorter): a long frame of data may hold a shorter prefix whose last two bytes
        /// happen to be its CRC.
        /// </summary>
        private byte[] FwBlockFrame(byte[] received)
        {
            int addressLength = AddressType == 0 ? 1 : 4, header = addressLength + 12;
            if (received.Length < header + 3 || received[addressLength] != 0x15 || received[addressLength + 1] != 8)
                return null;
            int full = header + received[addressLength + 11] + 2;
            bool last = BitConverter.ToUInt16(received, addressLength + 7) == BitConverter.ToUInt16(received, addressLength + 9);
            for (int length = Math.Min(received.Length, full); length >= (last ? header + 3 : full); length--)
            {
                if (Hasher.Crc16(received, length - 2) != BitConverter.ToUInt16(received, length - 2))
                    continue;
                byte[] address = received.Take(addressLength).ToArray();
                bool mine = addressLength == 1 ? address[0] == Address || address[0] == 0xFF : BitConverter.ToUInt32(address, 0) == SerialAddress;
                byte[] reply = mine ? Handle(received.Skip(addressLength).Take(length - addressLength - 2).ToArray()) : null;
                return reply == null ? new byte[0] : WithCrc(address.Concat(reply).ToArray());
            }
            return null;
        }

        /// <summary>CRC-32 (IEEE), as the program computes it over a file.</summary>
        public static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        private static byte[] FwParameters(FwImage image, int length)
        {
            byte[] p = new byte[length];
            if (image == null)
            {
                p[0] = 0xFF;
                return p;
            }
            p[0] = image.Type;
            BitConverter.GetBytes((uint)image.Data.Length).CopyTo(p, 1);
            BitConverter.GetBytes(image.Crc).CopyTo(p, 5);
            Ascii(image.Version, 4).CopyTo(p, 9);
            BitConverter.GetBytes(image.ProjectVersion).CopyTo(p, 13);
            return p;
        }

        private byte[] Bootloader(byte[] request)
        {
            byte method = request.Length > 1 ? request[1] : (byte)0;
            if (method == 0 || method >= FwReplyLength.Length)
                return Error(0x15, ErrObject);
            byte[] args = request.Skip(2).ToArray();
            byte[] answer;
            switch (method)
            {
                case 1:
                    answer = FwParameters(FwCurrent, 17);
                    break;
                case 2:
                    answer = fwLastSwitch;
                    break;
                case 3:
                    answer = new[] { args.Length == 1 ? FwSwitch(args[0]) : FwBadType };
                    break;
                case 4:
                    answer = new[] { FwAccess(args) };
                    break;
                case 5:
                    answer = FwParameters(args.Length == 1 && args[0] >= 1 && args[0] <= 3 ? FwSlots[args[0]] : null, 17);
                    break;
                case 6:
                    answer = FwParameters(FwUpload, 22);
                    if (FwUpload != null)
                    {
                        answer[17] = FwBlockSize;
                        BitConverter.GetBytes(FwBlocksLoaded).CopyTo(answer, 18);
                        BitConverter.GetBytes(FwBlockCount).CopyTo(answer, 20);
                    }
                    break;
                case 7:
                    answer = new[] { FwSetUpload(args) };
                    break;
                case 8:
                    answer = FwBlock(args);
                    if (answer == null)
                        return Error(0x15, ErrData);
                    break;
                case 9:
                    answer = new[] { FwSave() };
                    break;
                case 10:
                    answer = BitConverter.GetBytes(BootloaderVersion);
                    break;
                default:
                    answer = new[] { FwSaveAsFactory() };
                    break;
            }
            return new byte[] { 0x15, method, FwReplyLength[method] }.Concat(answer).ToArray();
        }

        private byte FwAccess(byte[] args)
        {
            if (args.Length != 17 || Encoding.ASCII.GetString(args, 0, 16).TrimEnd('\0') != FwPassword)
            {
                fwAccess = false;
                return FwBadPassword;
            }
            fwAccess = true;
            // The flag asks to clear the memory of the uploaded image.
            if (args[16] == 1)
            {
                FwUpload = null;
                FwBlocksLoaded = FwBlockCount = 0;
                FwBlockSize = 0;
            }
            return FwOk;
        }

        private byte FwSwitch(byte type)
        {
            if (!fwAccess)
                return FwLocked;
            FwImage image = type >= 1 && type <= 3 ? FwSlots[type] : null;
            byte status = image == null ? (byte)2 : Crc32(image.Data) != image.Crc ? (byte)1 : (byte)0;
            DateTime t = Clock;
            fwLastSwitch = new[] { type, status, (byte)t.Minute, (byte)t.Hour, (byte)t.Day, (byte)t.Month, (byte)(t.Year - 2000) };
            if (status == 0)
            {
                FwCurrent = image.Copy(type);
                Version = image.Version;
            }
            return status;
        }

        private byte FwSetUpload(byte[] args)
        {
            if (!fwAccess)
                return FwLocked;
            if (args.Length != 17 || args[0] < 1 || args[0] > 3)
                return FwBadType;
            uint project = BitConverter.ToUInt32(args, 13);
            if (project != FwCurrent.ProjectVersion)
                return FwBadProject;
            FwUpload = new FwImage { Type = args[0], Data = new byte[BitConverter.ToUInt32(args, 1)], Crc = BitConverter.ToUInt32(args, 5),
                Version = Encoding.ASCII.GetString(args, 9, 4), ProjectVersion = project };
            FwBlocksLoaded = FwBlockCount = 0;
            FwBlockSize = 0;
            return FwOk;
        }

        /// <summary>A block: type, project version, index (from 1), block count, block size, data. The reply echoes the header with a status.</summary>
        private byte[] FwBlock(byte[] args)
        {
            if (args.Length < 10)
                return null;
            byte[] answer = args.Take(10).ToArray();
            ushort index = BitConverter.ToUInt16(args, 5), count = BitConverter.ToUInt16(args, 7);
            byte size = args[9];
            int length = args.Length - 10;
            byte status = FwOk;
            if (!fwAccess)
                status = FwLocked;
            else if (FwUpload == null || args[0] != FwUpload.Type)
                status = FwBadType;
            else if (BitConverter.ToUInt32(args, 1) != FwUpload.ProjectVersion)
                status = FwBadProject;
            else if (!FwBlockSizes.Contains(size) || (FwBlockSize != 0 && size != FwBlockSize))
                status = FwBadBlockSize;
            else if (index == 0 || index > FwBlocksLoaded + 1 || count != (FwUpload.Data.Length + size - 1) / size
                     || (index - 1) * size + length > FwUpload.Data.Length || (index < count && length != size))
                status = FwBadPacket;
            else
            {
                FwBlockSize = size;
                FwBlockCount = count;
                Array.Copy(args, 10, FwUpload.Data, (index - 1) * size, length);
                FwBlocksLoaded = index;
            }
            answer[9] = status;
            return answer;
        }

        private byte FwSave()
        {
            if (!fwAccess)
                return FwLocked;
            if (FwUpload == null || FwBlockCount == 0 || FwBlocksLoaded != FwBlockCount)
                return FwNotLoaded;
            if (Crc32(FwUpload.Data) != FwUpload.Crc)
                return FwBadCrc;
            FwSlots[FwUpload.Type] = FwUpload.Copy(FwUpload.Type);
            return FwOk;
        }

        private byte FwSaveAsFactory()
        {
            if (!fwAccess)
                return FwLocked;
            FwSlots[1] = FwCurrent.Copy(1);
            FwCurrent.Type = 1;
            return FwOk;
        }
    }
}
