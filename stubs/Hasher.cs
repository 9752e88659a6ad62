// Stand-in for the outside component library Jalsanor.Components, of which the program
// uses only Hasher.Crc16: the CRC-16/MODBUS checksum (polynomial 0xA001 reflected,
// initial value 0xFFFF) of the first `length` bytes, stored low byte first in a frame.
namespace Jalsanor.Components
{
    public static class Hasher
    {
        public static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
