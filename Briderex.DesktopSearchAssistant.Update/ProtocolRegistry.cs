namespace Briderex.DesktopSearchAssistant.Update
{
	using System;
	using Microsoft.Win32;

	/// <summary>
	/// Registers a "Briderex:" URL scheme under HKCR, which needs write access to that hive.
	/// </summary>
	internal static class ProtocolRegistry
    {
        public static void AddKeys()
        {
            // HKCR + Briderex
            RegistryKey rootKey = Registry.ClassesRoot.CreateSubKey("Briderex");
            rootKey.SetValue("", "URL:Briderex Protocol");
            // An empty "URL Protocol" value is what marks the key as a URL protocol handler.
            rootKey.SetValue("URL Protocol", "");
            // HKCR + Briderex + shell\open + command
            RegistryKey subKey = rootKey.CreateSubKey(@"shell\open\command");
            // Add the path to the protocol helper program:
            subKey.SetValue("", "\"" + AppDomain.CurrentDomain.BaseDirectory + "Briderex.DesktopSearchAssistant.ProtocolHelper.exe\" \"%1\"");
            subKey.Close();
            rootKey.Close();
        }

        public static void RemoveKeys()
        {
            try
            {
                // Delete the protocol keys and subkeys:
                Registry.ClassesRoot.DeleteSubKeyTree("Briderex");
            }
            catch (Exception)
            {
              // Just ignore it, probably key not present
            }
        }
	}
}
