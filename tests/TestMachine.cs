/*
 * Provides the helpers the test classes share for preparing the machine and running external
 * programs. Paths are derived from three places: the folder holding the Utilities assembly (the
 * install folder), the repository root found above it, and a temp work folder named after the
 * process. InstallLibrarian and InstallGoogleDesktop run bash scripts from the repository's stubs
 * folder, writing into that work folder. Run starts any program, reads its output and returns
 * stdout followed by stderr. The assembly attribute turns off xUnit's parallel runs, because all
 * tests share one registry, event log, service and set of folders.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Briderex.DesktopSearchAssistant.Tests
{
    /// <summary>
    /// The stand-ins' install scripts and the programs of the install folder, run as their users
    /// run them. .ci/run points the registry, the event log and the user's data at temp folders.
    /// </summary>
    internal static class TestMachine
    {
        public static readonly string InstallFolder = Path.GetDirectoryName(typeof(Utilities.BriderexRegistry).Assembly.Location);
        public static readonly string RepoRoot = FindRepoRoot();
        /// <summary>
        /// The process id in the name keeps separate test processes from sharing one work folder.
        /// </summary>
        public static readonly string Work = Path.Combine(Path.GetTempPath(), "briderex-tests-" + Process.GetCurrentProcess().Id);

        public static string Catalog
        {
            // GetFolderPath is called on every read, so the path follows the environment as it is
            // at call time.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Briderex", "BriderexCE.sdf"); }
        }

        public static string IndexedEvents
        {
            get { return Path.Combine(Work, "GoogleDesktop", "index", "events"); }
        }

        public static void InstallLibrarian()
        {
            Run("bash", Quote(Path.Combine(RepoRoot, "stubs", "Librarian", "install.sh")) + " " + Quote(Path.Combine(Work, "Librarian")));
        }

        public static void InstallGoogleDesktop()
        {
            // Deletes any earlier copy first, so index pages and registered components left by a
            // previous test do not carry over.
            if (Directory.Exists(Path.Combine(Work, "GoogleDesktop")))
            {
                Directory.Delete(Path.Combine(Work, "GoogleDesktop"), true);
            }
            Run("bash", Quote(Path.Combine(RepoRoot, "stubs", "GoogleDesktop", "install.sh")) + " " + Quote(Path.Combine(Work, "GoogleDesktop")));
        }

        public static void RemoveGoogleDesktop()
        {
            // Passing false means a missing key is not an error. Removing this key is what makes
            // GoogleDesktopInstalled report false, and it leaves the work folder's files in place.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Google\Google Desktop", false);
        }

        /// <summary>
        /// Runs a program of the install folder with mono and returns what it printed.
        /// </summary>
        public static string RunProgram(string exeName, string arguments)
        {
            return Run("mono", Quote(Path.Combine(InstallFolder, exeName)) + " " + arguments);
        }

        public static string Run(string fileName, string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(fileName, arguments);
            // Shell execution must be off for the output streams to be redirected.
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            using (Process process = Process.Start(startInfo))
            {
                string error = null;
                // Reads stderr through events while stdout is read synchronously, so a full stderr
                // pipe cannot block the child while the test waits on stdout. Lines are joined
                // with no separator, and the final null Data adds nothing.
                process.ErrorDataReceived += (s, e) => error += e.Data;
                process.BeginErrorReadLine();
                string output = process.StandardOutput.ReadToEnd();
                // The parameterless WaitForExit also waits for the asynchronous stderr handler to
                // finish, so error is complete before it is returned; when nothing came on stderr,
                // error stays null and output is returned alone.
                process.WaitForExit();
                return output + error;
            }
        }

        public static string Quote(string text)
        {
            // Wraps the text in double quotes so a path containing spaces stays a single argument
            // on the command line.
            return "\"" + text + "\"";
        }

        private static string FindRepoRoot()
        {
            string folder = InstallFolder;
            // Walks up one folder at a time from the install folder until it finds the folder that
            // holds the solution file.
            while (!File.Exists(Path.Combine(folder, "BriderexDesktopSearchAssistant.slnx")))
            {
                folder = Path.GetDirectoryName(folder);
            }
            return folder;
        }
    }
}
