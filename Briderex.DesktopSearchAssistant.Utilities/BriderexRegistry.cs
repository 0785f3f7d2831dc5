using System;
using Microsoft.Win32;
using Briderex.DesktopSearchAssistant.Utilities.Properties;

namespace Briderex.DesktopSearchAssistant.Utilities
{
    /// <summary>
    /// The assistant's values, kept in HKLM beside the Librarian's own InstallDir under
    /// Settings.BriderexRegistryKey.
    /// </summary>
    public static class BriderexRegistry
    {
        public enum RegistryKeys
        {
            HostApplicationDataDirectory,
            RegLastUpdateDate,
            RegUpdateExtent,
            RegFilesIndexed,
            RegUpdateMessage
        }

        /// <summary>
        /// Returns null when the key or the value is missing.
        /// </summary>
        public static string ReadKeyValue(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Settings.Default.BriderexRegistryKey))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? null : value.ToString();
            }
        }

        public static int ReadIntegerKeyValue(string name)
        {
            return Convert.ToInt32(ReadKeyValue(name));
        }

        public static void WriteKeyValue(string name, string value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Settings.Default.BriderexRegistryKey))
            {
                key.SetValue(name, value, RegistryValueKind.String);
            }
        }

        public static void WriteKeyValue(string name, int value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Settings.Default.BriderexRegistryKey))
            {
                key.SetValue(name, value, RegistryValueKind.DWord);
            }
        }

        /// <summary>
        /// True when every one of the assistant's values is there.
        /// </summary>
        public static bool IsRegistryInstalled()
        {
            foreach (RegistryKeys name in Enum.GetValues(typeof(RegistryKeys)))
            {
                if (ReadKeyValue(name.ToString()) == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Deletes the assistant's values and leaves the Librarian's own ones.
        /// </summary>
        public static void DeleteRegistrySettings()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Settings.Default.BriderexRegistryKey, true))
            {
                if (key == null)
                {
                    return;
                }
                foreach (RegistryKeys name in Enum.GetValues(typeof(RegistryKeys)))
                {
                    key.DeleteValue(name.ToString(), false);
                }
            }
        }
    }
}
