/*
 * XXTeaHelper packs bytes into 32-bit little-endian words, runs the block cipher over all of them,
 * and unpacks the words back to bytes. Encrypt adds the length word before the cipher; Decrypt
 * reads it afterwards to cut the zero padding off the last word. Null or empty input is returned
 * as given. A decrypted length that cannot fit throws FormatException.
 */
using System;
using System.Text;

namespace DrareTra.Helpers
{
    /// <summary>
    /// XXTEA as the cloud protocol uses it: the UTF-8 text with its byte length as a last word,
    /// encrypted with the first 16 UTF-8 bytes of the key, sent as Base64.
    /// </summary>
    public static class XXTeaHelper
    {
        /// <summary>
        /// Encrypt adds this to sum once per round; Decrypt starts from rounds × Delta and
        /// subtracts it back to zero.
        /// </summary>
        private const uint Delta = 0x9E3779B9;

        public static string Encrypt(string data, string key)
        {
            if (string.IsNullOrEmpty(data))
            {
                return data;
            }
            uint[] v = ToUInts(Encoding.UTF8.GetBytes(data), true);
            return Convert.ToBase64String(ToBytes(Encrypt(v, KeyOf(key)), false));
        }

        public static string Decrypt(string data, string key)
        {
            if (string.IsNullOrEmpty(data))
            {
                return data;
            }
            uint[] v = ToUInts(Convert.FromBase64String(data), false);
            return Encoding.UTF8.GetString(ToBytes(Decrypt(v, KeyOf(key)), true));
        }

        /// <summary>
        /// A key shorter than 16 UTF-8 bytes is padded with zero bytes, and a longer one is cut.
        /// For example, a 10-byte key gets 6 zero bytes.
        /// </summary>
        private static uint[] KeyOf(string key)
        {
            byte[] k = new byte[16];
            byte[] bytes = Encoding.UTF8.GetBytes(key ?? "");
            Array.Copy(bytes, k, Math.Min(16, bytes.Length));
            return ToUInts(k, false);
        }

        private static uint Mx(uint sum, uint y, uint z, int p, uint e, uint[] k)
        {
            // uint arithmetic wraps mod 2^32. Since & binds tighter than ^, the index is (p & 3) ^
            // e, which picks one of the four key words.
            return ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[p & 3 ^ e] ^ z));
        }

        private static uint[] Encrypt(uint[] v, uint[] k)
        {
            int n = v.Length - 1;
            uint z = v[n], y, sum = 0;
            // The round count is 6 + 52 / word count. Two words give 6 + 26 = 32 rounds; fourteen
            // words give 6 + 3 = 9. Encrypt always has at least two words, because empty input
            // returns early.
            for (int q = 6 + 52 / (n + 1); q > 0; q--)
            {
                sum += Delta;
                uint e = sum >> 2 & 3;
                int p;
                for (p = 0; p < n; p++)
                {
                    y = v[p + 1];
                    z = v[p] += Mx(sum, y, z, p, e, k);
                }
                y = v[0];
                // After the loop p equals n, so the last word is mixed with v[0] and wraps around.
                z = v[n] += Mx(sum, y, z, p, e, k);
            }
            return v;
        }

        private static uint[] Decrypt(uint[] v, uint[] k)
        {
            int n = v.Length - 1;
            uint z, y = v[0];
            // sum starts at the same rounds × Delta total that Encrypt reached, with unchecked
            // wrap, and the loop undoes the rounds in reverse order.
            for (uint sum = unchecked((uint)(6 + 52 / (n + 1)) * Delta); sum != 0; sum -= Delta)
            {
                uint e = sum >> 2 & 3;
                int p;
                for (p = n; p > 0; p--)
                {
                    z = v[p - 1];
                    y = v[p] -= Mx(sum, y, z, p, e, k);
                }
                z = v[n];
                y = v[0] -= Mx(sum, y, z, p, e, k);
            }
            return v;
        }

        private static uint[] ToUInts(byte[] data, bool withLength)
        {
            int n = (data.Length + 3) / 4;
            uint[] result = new uint[withLength ? n + 1 : n];
            for (int i = 0; i < data.Length; i++)
            {
                // Byte i goes to word i / 4 at bit 8 × (i % 4). For example, 5 bytes fill two
                // words, and withLength adds a third.
                result[i >> 2] |= (uint)data[i] << ((i & 3) << 3);
            }
            if (withLength)
            {
                result[n] = (uint)data.Length;
            }
            return result;
        }

        private static byte[] ToBytes(uint[] data, bool withLength)
        {
            // The stored length must fit in the words before it. Three words allow at most 8
            // bytes. A length above int.MaxValue turns negative in the cast and is caught by n <
            // 0.
            int n = withLength ? (int)data[data.Length - 1] : data.Length << 2;
            if (n < 0 || n > (data.Length - (withLength ? 1 : 0)) << 2)
            {
                throw new FormatException("XXTEA data does not decrypt with this key");
            }
            byte[] result = new byte[n];
            for (int i = 0; i < n; i++)
            {
                result[i] = (byte)(data[i >> 2] >> ((i & 3) << 3));
            }
            return result;
        }
    }
}
