// Replacement for EncodecToolkit.dll, the print server's DLL that computes the machine application ID,
// which can't be had here. Only the members that RemoteColorAppChkTool uses. Its Encode is this
// replacement's own: a SHA-256 digest of every field of the input, so inputs that differ in any
// field give different IDs.
using System;
using System.Security.Cryptography;
using System.Text;

namespace EncodecToolkit
{
    public class EncodecInputInfo
    {
        public int fontNum;
        public int serverType;
        public int countryCode;
        public int serverConfig;
        public string inside_info;
        public string dongle_serial;
        public int model_code;
        public string machine_num;
    }

    public static class EncodecTool
    {
        /// <summary>The ID: 20 upper-case hexadecimal digits.</summary>
        public static string Encode(EncodecInputInfo info)
        {
            StringBuilder fields = new StringBuilder();
            foreach (object field in new object[] { info.fontNum, info.serverType, info.countryCode, info.serverConfig,
                info.inside_info, info.dongle_serial, info.model_code, info.machine_num })
            {
                // Each field is prefixed with its length, so no two inputs give the same text.
                string text = Convert.ToString(field);
                fields.Append(text.Length).Append(':').Append(text);
            }
            byte[] digest;
            using (SHA256 sha = SHA256.Create())
            {
                digest = sha.ComputeHash(Encoding.UTF8.GetBytes(fields.ToString()));
            }
            return BitConverter.ToString(digest, 0, 10).Replace("-", "");
        }
    }
}
