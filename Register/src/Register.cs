/*
 * Reads and writes named values under one fixed key in the local machine registry hive, creating
 * the key on first write if it is absent. The setters differ only in storing a string or a 32-bit
 * integer, and the getter opens the key read-only.
 */
using System;
using Microsoft.Win32;

namespace Register
{
    public class Register
    {
        public Register() { }

        public bool SetRegisterValue(string sKey, string sValue)
        {
            string subKey = "SOFTWARE\\ZenleNor\\ChildBrowser";
            RegistryKey scriptkey = Registry.LocalMachine;
            // Opened writable so SetValue can change it; null means the key does not exist yet.
            RegistryKey skey = scriptkey.OpenSubKey(subKey, true);
            if (skey == null)
            {
                skey = scriptkey.CreateSubKey(subKey);
                if (skey != null)
                    skey.SetValue(sKey, sValue, RegistryValueKind.String);
            }
            else
            {
                skey.SetValue(sKey, sValue, RegistryValueKind.String);
            }
            // Closes the key handle, whichever branch produced it.
            if (skey != null) skey.Close();
            return true;
        }

        public bool SetRegisterValue(string sKey, int iValue)
        {
            string subKey = "SOFTWARE\\ZenleNor\\ChildBrowser";
            RegistryKey scriptkey = Registry.LocalMachine;
            RegistryKey skey = scriptkey.OpenSubKey(subKey, true);
            if (skey == null)
            {
                skey = scriptkey.CreateSubKey(subKey);
                if (skey != null)
                    skey.SetValue(sKey, iValue, RegistryValueKind.DWord);
            }
            else
            {
                skey.SetValue(sKey, iValue, RegistryValueKind.DWord);
            }
            if (skey != null) skey.Close();
            return true;
        }

        public Object GetRegisterValue(String sRegisterKey)
        {
            string subKey = "SOFTWARE\\ZenleNor\\ChildBrowser";
            RegistryKey scriptkey = Registry.LocalMachine;
            RegistryKey skey = scriptkey.OpenSubKey(subKey);
            if (skey != null)
            {
                // The using block closes the key after reading; a missing value name yields null.
                using (skey) return skey.GetValue(sRegisterKey);
            }
            else
            {
                // A missing key is reported as an empty string rather than null.
                return "";
            }
        }
    }
}
