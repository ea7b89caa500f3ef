using System;
using Microsoft.Win32;

namespace PublicUntility
{
    /// <summary>
    /// Reads values under one registry hive ("CURRENT_USER" or "LOCAL_MACHINE").
    /// </summary>
    public class RegistryKeys
    {
        private readonly RegistryKey _hive;

        public RegistryKeys(string hive)
        {
            _hive = hive == "LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
        }

        /// <summary>
        /// The value as a string, or defaultValue when the key or value is missing.
        /// </summary>
        public string GetRegVal(string keyPath, string valueName, string defaultValue)
        {
            using (RegistryKey key = _hive.OpenSubKey(keyPath))
            {
                object value = key == null ? null : key.GetValue(valueName);
                return value == null ? defaultValue : value.ToString();
            }
        }
    }
}
