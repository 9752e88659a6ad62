// Stand-in for the outside class DamienG.Security.Cryptography.Crc32: a HashAlgorithm
// whose 4-byte hash is the CRC-32 of the data, big-endian. The work is handed on to the
// Crc32.NET package.
namespace DamienG.Security.Cryptography
{
    public class Crc32 : Force.Crc32.Crc32Algorithm
    {
        public Crc32() : base(true)
        {
        }
    }
}
