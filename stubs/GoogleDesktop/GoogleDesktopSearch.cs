// Stand-in for Google Desktop, the search index that does not run here. It serves the calls
// that the Update program's GoogleDesktop wrapper makes: registering and unregistering a
// component, and sending an event of a schema with named properties for a registered
// component. Its state lives in the folder "index" under Google Desktop's install folder from
// the registry (HKLM SOFTWARE\Google\Google Desktop, install_dir): a file per registered
// component, and a file per indexed event with its properties as text (a thumbnail beside it
// as its bytes). Where that folder is missing it fails as a stopped Google Desktop does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;

namespace GoogleDesktopSearch
{
    public static class SearchService
    {
        public const int E_SERVICE_NOT_RUNNING = unchecked((int)0x80040001);
        public const int E_COMPONENT_NOT_REGISTERED = unchecked((int)0x80040002);
        public const int E_COMPONENT_ALREADY_REGISTERED = unchecked((int)0x80040003);

        public static void RegisterComponent(string componentGuid, string title, string description)
        {
            string file = ComponentFile(componentGuid);
            if (File.Exists(file))
            {
                throw new COMException("The component is already registered.", E_COMPONENT_ALREADY_REGISTERED);
            }
            File.WriteAllText(file, "title: " + title + "\ndescription: " + description + "\n");
        }

        public static void UnregisterComponent(string componentGuid)
        {
            string file = ComponentFile(componentGuid);
            if (!File.Exists(file))
            {
                throw new COMException("The component is not registered.", E_COMPONENT_NOT_REGISTERED);
            }
            File.Delete(file);
        }

        /// <summary>
        /// Stores the event as the next numbered file in the index folder's "events" folder. A
        /// byte array property is stored beside it, in a file named after the event and the
        /// property.
        /// </summary>
        public static void SendEvent(string componentGuid, string schema, IDictionary<string, object> properties)
        {
            if (!File.Exists(ComponentFile(componentGuid)))
            {
                throw new COMException("The component is not registered.", E_COMPONENT_NOT_REGISTERED);
            }
            string events = Path.Combine(IndexFolder(), "events");
            Directory.CreateDirectory(events);
            string name = Path.Combine(events, (Directory.GetFiles(events, "*.txt").Length + 1).ToString("000000"));
            StringBuilder text = new StringBuilder("component: " + componentGuid + "\nschema: " + schema + "\n");
            foreach (KeyValuePair<string, object> property in properties)
            {
                byte[] bytes = property.Value as byte[];
                if (bytes != null)
                {
                    File.WriteAllBytes(name + "." + property.Key, bytes);
                    text.Append(property.Key + ": " + Path.GetFileName(name + "." + property.Key) + "\n");
                }
                else
                {
                    text.Append(property.Key + ": " + property.Value + "\n");
                }
            }
            File.WriteAllText(name + ".txt", text.ToString());
        }

        private static string ComponentFile(string componentGuid)
        {
            string components = Path.Combine(IndexFolder(), "components");
            Directory.CreateDirectory(components);
            return Path.Combine(components, componentGuid + ".txt");
        }

        private static string IndexFolder()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Google\Google Desktop"))
            {
                object installFolder = key == null ? null : key.GetValue("install_dir");
                if (installFolder == null || !Directory.Exists(installFolder.ToString()))
                {
                    throw new COMException("The Google Desktop service is stopped.", E_SERVICE_NOT_RUNNING);
                }
                return Path.Combine(installFolder.ToString(), "index");
            }
        }
    }
}
