using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace HelperTools
{
    public static class CompTools
    {
        private static readonly string[] cpuInfoKeys = { "vendor_id", "cpu family", "model", "model name", "stepping", "cpu cores" };

        /// <summary>
        /// Id of this machine's processor, computed from what the system tells of it
        /// (PROCESSOR_IDENTIFIER on Windows, /proc/cpuinfo elsewhere); WMI is not used.
        /// </summary>
        public static string GetCPUId()
        {
            string sInfo = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
            if (string.IsNullOrEmpty(sInfo) && File.Exists("/proc/cpuinfo"))
            {
                sInfo = string.Join("\n", File.ReadAllLines("/proc/cpuinfo")
                    .TakeWhile(sLine => sLine.Trim().Length > 0)
                    .Where(sLine => cpuInfoKeys.Contains(sLine.Split(':')[0].Trim())));
            }
            sInfo += "|" + Environment.ProcessorCount;

            using (MD5 oHash = MD5.Create())
            {
                byte[] arrHash = oHash.ComputeHash(Encoding.UTF8.GetBytes(sInfo));
                return BitConverter.ToString(arrHash, 0, 8).Replace("-", "");
            }
        }
    }
}
