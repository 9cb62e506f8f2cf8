/*
 * Tracks registration and an evaluation period for each Windows user in the registry key Software
 * plus the app name. IsRegister compares a stored key with one derived from the app name and this
 * machine's processor id. ActivateNow stamps today's date, and ValidateEvaluation counts the days
 * left from that stamp. Every method opens the key with CreateSubKey, so a missing key is created
 * and its values read as null.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace HelperTools
{
    /// <summary>
    /// Trial and registration check, kept per user in the registry under Software\sAppName.
    /// </summary>
    public static class License
    {
        private const int iTrialDays = 15;
        private const string sStartValue = "TrialStart";
        private const string sKeyValue = "RegistrationKey";

        private static RegistryKey openAppKey(string sAppName)
        {
            return Registry.CurrentUser.CreateSubKey(@"Software\" + sAppName);
        }

        private static string getMachineKey(string sAppName)
        {
            using (SHA1 oHash = SHA1.Create())
            {
                byte[] arrHash = oHash.ComputeHash(Encoding.UTF8.GetBytes(sAppName + "#" + CompTools.GetCPUId()));
                // Hex of the first 10 of SHA-1's 20 bytes gives 20 uppercase hex digits, which
                // IsRegister compares case-sensitively.
                return BitConverter.ToString(arrHash, 0, 10).Replace("-", "");
            }
        }

        public static bool IsRegister(string sAppName, ref string sMessage)
        {
            using (RegistryKey oKey = openAppKey(sAppName))
            {
                string sStoredKey = oKey.GetValue(sKeyValue) as string;
                if (string.IsNullOrEmpty(sStoredKey))
                {
                    sMessage = sAppName + " is not registered on this machine.";
                    return false;
                }
                if (sStoredKey != getMachineKey(sAppName))
                {
                    sMessage = "The registration key of " + sAppName + " is not valid for this machine.";
                    return false;
                }
                return true;
            }
        }

        public static void ActivateNow(string sAppName)
        {
            using (RegistryKey oKey = openAppKey(sAppName))
            {
                // ValidateEvaluation parses this invariant yyyy-MM-dd text back, and a later call
                // overwrites the stamp.
                oKey.SetValue(sStartValue, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
        }

        public static bool ValidateEvaluation(string sAppName, ref int trialDays, ref bool unRegistered)
        {
            using (RegistryKey oKey = openAppKey(sAppName))
            {
                string sStart = oKey.GetValue(sStartValue) as string;
                if (sStart == null)
                {
                    // With no start stamp yet, this reports a full period and writes no stamp; the
                    // other branch leaves unRegistered as the caller passed it.
                    unRegistered = true;
                    trialDays = iTrialDays;
                    return true;
                }
                DateTime dtStart = DateTime.ParseExact(sStart, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                // Both dates are at midnight, so TotalDays is whole: a start 10 days ago gives 15
                // - 10 = 5 and true, and 16 days gives -1 and false. A stamp not in yyyy-MM-dd
                // form throws FormatException above.
                trialDays = iTrialDays - (int)(DateTime.Today - dtStart).TotalDays;
                return trialDays >= 0;
            }
        }
    }
}
