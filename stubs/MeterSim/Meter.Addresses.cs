using System;
using System.Linq;

namespace MeterSim
{
    // Address discovery: the broadcast ID request and the DLMS address request, answered from the
    // meter's identity (serial number, 1-byte address, address type).
    public partial class Meter
    {
        /// <summary>Broadcast ID request: address FF FF FF FF, command 0x0F, CRC.</summary>
        public static readonly byte[] IdRequest = { 0xFF, 0xFF, 0xFF, 0xFF, 0x0F, 0x31, 0xC4 };

        /// <summary>DLMS address request.</summary>
        public static readonly byte[] DlmsAddressRequest = { 0xFA, 0xA5, 0x5F, 0xDC, 0x30, 0x81 };

        private void InitAddresses()
        {
            RawHandlers.Add(received => received.SequenceEqual(IdRequest) ? IdReply() : null);
            RawHandlers.Add(received => received.SequenceEqual(DlmsAddressRequest) ? DlmsAddressReply() : null);
        }

        /// <summary>
        /// 13 bytes: FF FF FF FF 0F, the serial number as the 4-byte address, the 1-byte address,
        /// the address type, CRC.
        /// </summary>
        private byte[] IdReply()
        {
            return WithCrc(IdRequest.Take(5).Concat(BitConverter.GetBytes(SerialAddress)).Concat(new byte[] { Address, (byte)AddressType }).ToArray());
        }

        /// <summary>
        /// 8 bytes: FA A5 5F DC, the count of bytes that follow (3), the address, CRC.
        /// </summary>
        private byte[] DlmsAddressReply()
        {
            return WithCrc(DlmsAddressRequest.Take(4).Concat(new byte[] { 3, Address }).ToArray());
        }
    }
}
