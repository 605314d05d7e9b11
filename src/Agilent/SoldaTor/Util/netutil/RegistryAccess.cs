/*
 * Reads and writes named values under keys of HKEY_CURRENT_USER. A missing key makes OpenSubKey
 * return null, so these calls throw.
 */
using System;
using Microsoft.Win32;



namespace Agilent.SoldaTor.Util.netutil
{
    public class RegistryAccess
    {
        public static double GetRegistryVal(String path, String key)
        {
            using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(path))
                return Convert.ToDouble(rkey.GetValue(key).ToString());
        }

        public static String GetRegistryString(String path, String key)
        {
            using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(path))
                return rkey.GetValue(key).ToString();
        }

        public static void SetRegistryString(String path, String Key, String Value)
        {
            using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(path, true))
                rkey.SetValue(Key, Value);
        }

        public static void SetRegistryVal(String path, String Key, double dVal)
        {
            // SetValue stores a double as a string value, which GetRegistryVal parses back.
            using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(path, true))
                rkey.SetValue(Key, dVal);
        }
    }
}
