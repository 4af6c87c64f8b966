using Microsoft.Win32;

namespace Utility.ModifyRegistry
{
    /// <summary>
    /// Reads and writes string values under SubKey of BaseRegistryKey.
    /// </summary>
    public class ModifyRegistry
    {
        public RegistryKey BaseRegistryKey;
        public string SubKey;

        /// <summary>
        /// Returns the value as a string, or null when the value or the key is missing.
        /// </summary>
        public string Read(string KeyName)
        {
            RegistryKey rk = BaseRegistryKey.OpenSubKey(SubKey);
            if (rk == null)
            {
                return null;
            }
            using (rk)
            {
                object value = rk.GetValue(KeyName);
                return value == null ? null : value.ToString();
            }
        }

        /// <summary>
        /// Creates the key where needed. Returns whether the value was saved.
        /// </summary>
        public bool Write(string KeyName, object Value)
        {
            try
            {
                using (RegistryKey rk = BaseRegistryKey.CreateSubKey(SubKey))
                {
                    rk.SetValue(KeyName, Value);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
