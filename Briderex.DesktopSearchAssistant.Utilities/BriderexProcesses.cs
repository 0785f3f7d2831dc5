using System.Diagnostics;
using System.IO;
using Briderex.DesktopSearchAssistant.Utilities.Properties;

namespace Briderex.DesktopSearchAssistant.Utilities
{
    /// <summary>
    /// Starts the product's programs from the install folder, the folder of this assembly, and
    /// the system's InstallUtil.
    /// </summary>
    public static class BriderexProcesses
    {
        public static void RegisterPlugin()
        {
            RunPluginProcess(Settings.Default.PluginRegisterArgs);
        }

        public static void UnregisterPlugin()
        {
            RunPluginProcess(Settings.Default.PluginUnregisterArgs);
        }

        /// <summary>
        /// Starts the Update program with its output redirected; the caller reads it and waits.
        /// </summary>
        public static void DoUpdate(Process process, string arguments)
        {
            StartRedirected(process, InstallFolderFile(Settings.Default.UpdateProcessExecutable), arguments);
        }

        /// <summary>
        /// Starts InstallUtil on the service with its output redirected; the caller reads it and
        /// waits.
        /// </summary>
        public static void LoadWindowsService(Process process)
        {
            StartRedirected(process, Settings.Default.InstallProcessExecutable, "\"" + InstallFolderFile(Settings.Default.InstallProcessServicePath) + "\"");
        }

        private static void RunPluginProcess(string arguments)
        {
            using (Process process = new Process())
            {
                StartRedirected(process, InstallFolderFile(Settings.Default.PluginProcessExecutable), arguments);
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }

        private static void StartRedirected(Process process, string fileName, string arguments)
        {
            process.StartInfo = new ProcessStartInfo(fileName, arguments);
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.CreateNoWindow = true;
            process.Start();
        }

        private static string InstallFolderFile(string fileName)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(BriderexProcesses).Assembly.Location), fileName);
        }
    }
}
