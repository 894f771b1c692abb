/*
 * Stores and reads string values under a fixed key below HKEY_LOCAL_MACHINE\software. SaveKey
 * opens that key for writing, or creates it. ReadKey looks in the native view first and falls back
 * to the Wow6432Node view when the result is empty. The InstallPath and RegCode overloads only
 * build the value name and then call ReadKey.
 */
using System;
using Microsoft.Win32;

namespace InstallSubject
{
    internal class RegisterIO
    {
        public static void SaveKey(string key, string value)
        {
            // Writing under HKEY_LOCAL_MACHINE needs administrator rights.
            RegistryKey rk = Registry.LocalMachine.OpenSubKey("software\\beldenia", true);
            if (rk == null)
            {
                rk = Registry.LocalMachine.CreateSubKey("software\\beldenia");
            }
            // An existing value with the same name is overwritten.
            rk.SetValue(key, value);
            rk.Close();
        }

        public static string ReadKey(string key)
        {
            string tempkey = "";
            Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("software\\beldenia", false);
            if (rk != null)
            {
                tempkey = (string)rk.GetValue(key, "");
                rk.Close();
            }
            // An empty result, whether from a missing key, a missing value or a stored empty
            // string, triggers a second lookup in the 32-bit registry view.
            if (tempkey.Equals(""))
            {
                rk = Registry.LocalMachine.OpenSubKey("software\\Wow6432Node\\beldenia", false);
                if (rk != null)
                {
                    tempkey = (string)rk.GetValue(key, "");
                    rk.Close();
                }
            }
            // Removes every trailing backslash, so "D:\App\\" becomes "D:\App".
            while (tempkey.EndsWith("\\"))
            {
                tempkey = tempkey.Substring(0, tempkey.Length - 1);
            }

            return tempkey;
        }
        public static string ReadInstallPath()
        {
            return ReadInstallPath("");
        }
        /// <summary>
        /// A code such as "X1" reads "InstallPath_X1", while a null or empty code reads plain
        /// "InstallPath".
        /// </summary>
        public static string ReadInstallPath(string ProductCode)
        {
            if (ProductCode != null && ProductCode.Length > 0)
            {
                return ReadKey("InstallPath_" + ProductCode);
            }
            return ReadKey("InstallPath");
        }
        public static string ReadRegCode()
        {
            return ReadRegCode("");
        }
        /// <summary>
        /// Follows the same naming rule: "RegCode_" plus the code, or "RegCode" when the code is
        /// null or empty.
        /// </summary>
        public static string ReadRegCode(string ProductCode)
        {
            if (ProductCode != null && ProductCode.Length > 0)
            {
                return ReadKey("RegCode_" + ProductCode);
            }
            return ReadKey("RegCode");
        }
    }
}
