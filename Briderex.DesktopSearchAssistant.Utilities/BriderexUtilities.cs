using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using Briderex.DesktopSearchAssistant.Utilities.Properties;

namespace Briderex.DesktopSearchAssistant.Utilities
{
    /// <summary>
    /// Prerequisite checks, the first registry values, and the Windows service through the sc
    /// command.
    /// </summary>
    public static class BriderexUtilities
    {
        public static bool BriderexLibrarianInstalled()
        {
            return ProgramInstalled(Settings.Default.BriderexRegistryKey, Settings.Default.BriderexInstallPathKey, Settings.Default.BriderexExeName);
        }

        public static bool GoogleDesktopInstalled()
        {
            return ProgramInstalled(Settings.Default.GoogleDesktopRegistryKey, Settings.Default.GoogleDesktopInstallPathKey, Settings.Default.GoogleDesktopExeName);
        }

        /// <summary>
        /// The install folder held in the registry must hold the program's exe.
        /// </summary>
        private static bool ProgramInstalled(string registryKey, string installPathValue, string exeName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryKey))
            {
                object folder = key == null ? null : key.GetValue(installPathValue);
                return folder != null && File.Exists(Path.Combine(folder.ToString(), exeName));
            }
        }

        /// <summary>
        /// Writes the values that the Update program and the service read. The last update date
        /// lies in the past, so the first incremental update takes everything.
        /// </summary>
        public static void InstallRegistry()
        {
            string installFolder = Path.GetDirectoryName(typeof(BriderexUtilities).Assembly.Location) + Path.DirectorySeparatorChar;
            BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.HostApplicationDataDirectory.ToString(), installFolder);
            BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegLastUpdateDate.ToString(), new DateTime(2000, 1, 1).ToString("u"));
            BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegUpdateExtent.ToString(), string.Empty);
            BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegFilesIndexed.ToString(), 0);
            BriderexRegistry.WriteKeyValue(BriderexRegistry.RegistryKeys.RegUpdateMessage.ToString(), string.Empty);
        }

        public static bool WindowsServiceExists()
        {
            // sc reports an unknown service with error 1060.
            return !RunServiceCommand("query").Contains("1060");
        }

        public static bool WindowsServiceRunning()
        {
            return RunServiceCommand("query").Contains("RUNNING");
        }

        public static void StartWindowsService()
        {
            RunServiceCommand("start");
        }

        /// <summary>
        /// Returns once the service has stopped.
        /// </summary>
        public static void StopWindowsService()
        {
            RunServiceCommand("stop");
            while (WindowsServiceRunning())
            {
                Thread.Sleep(250);
            }
        }

        public static void DeleteWindowsService()
        {
            RunCommand(Settings.Default.DeleteServiceArguments);
        }

        private static string RunServiceCommand(string verb)
        {
            return RunCommand(verb + " " + Settings.Default.DesktopSearchService);
        }

        /// <summary>
        /// Runs sc and returns what it printed; its exit code is not read.
        /// </summary>
        private static string RunCommand(string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(Settings.Default.DeleteServiceCommand, arguments);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.CreateNoWindow = true;
            using (Process process = Process.Start(startInfo))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
