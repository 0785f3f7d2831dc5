// Windows service manager stand-in: the installer host's part of InstallUtil.exe, which does
// not run here (Mono's Installer base raises no events and runs no child installers, and its
// ServiceInstaller throws). `InstallUtil.exe [/u] ASSEMBLY` creates each [RunInstaller(true)]
// class of the assembly and calls Install then Commit, or Uninstall. Each ServiceInstaller among
// their installers is recorded for the sc stand-in, in $SERVICE_MANAGER_DIR/<name>.service (with
// the assembly's path and the service's settings), or removed on /u.
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;

namespace InstallUtilStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            bool uninstall = args.Any(a => a.Equals("/u", StringComparison.OrdinalIgnoreCase) || a.Equals("-u", StringComparison.OrdinalIgnoreCase));
            string path = Path.GetFullPath(args.Last(a => !a.StartsWith("/") || File.Exists(a)));
            try
            {
                foreach (Type type in Assembly.LoadFrom(path).GetTypes().Where(IsRunInstaller))
                {
                    Installer installer = (Installer)Activator.CreateInstance(type);
                    installer.Context = new InstallContext(null, new[] { "/assemblypath=" + path });
                    if (uninstall)
                    {
                        // This stub passes Uninstall an empty state. InstallUtil instead passes
                        // the state saved in the assembly's .InstallState file at install time.
                        installer.Uninstall(new Hashtable());
                    }
                    else
                    {
                        Hashtable state = new Hashtable();
                        installer.Install(state);
                        installer.Commit(state);
                    }
                    RecordServices(installer, path, uninstall);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("An exception occurred while running the installers of " + path + ": " + e);
                return 1;
            }
            Console.WriteLine(uninstall ? "The uninstall has completed." : "The transacted install has completed.");
            return 0;
        }

        private static bool IsRunInstaller(Type type)
        {
            RunInstallerAttribute attribute = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
            return typeof(Installer).IsAssignableFrom(type) && attribute != null && attribute.RunInstaller;
        }

        private static void RecordServices(Installer installer, string path, bool uninstall)
        {
            ServiceProcessInstaller process = installer.Installers.OfType<ServiceProcessInstaller>().FirstOrDefault();
            foreach (ServiceInstaller service in installer.Installers.OfType<ServiceInstaller>())
            {
                string record = Path.Combine(StateFolder(), service.ServiceName + ".service");
                if (uninstall)
                {
                    File.Delete(record);
                    continue;
                }
                File.WriteAllText(record, "path=" + path + "\ndisplay_name=" + service.DisplayName + "\ndescription=" + service.Description +
                    "\nstart_type=" + service.StartType + "\naccount=" + (process == null ? "" : process.Account.ToString()) + "\n");
                Console.WriteLine("Installing service " + service.ServiceName + "... Service " + service.ServiceName + " has been successfully installed.");
            }
            foreach (Installer child in installer.Installers)
            {
                RecordServices(child, path, uninstall);
            }
        }

        private static string StateFolder()
        {
            string folder = Environment.GetEnvironmentVariable("SERVICE_MANAGER_DIR") ??
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "service-manager");
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
