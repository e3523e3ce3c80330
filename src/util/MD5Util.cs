/*
 * Hashes the UTF-8 bytes of a string with MD5 and returns the 16-byte digest as 32 lowercase hex
 * characters.
 */
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace TXFFC.util {
    class MD5Util {
        public static string GetMd5Hash(string input) {
            byte[] data;
            using (MD5 md5Hash = MD5.Create()) {
                data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            }
            var sBuilder = new StringBuilder();

            for (int i = 0; i < data.Length; i ++) {
                // "x2" pads each byte to two digits, so byte 10 becomes "0a" and the length stays
                // fixed.
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
    }
}
