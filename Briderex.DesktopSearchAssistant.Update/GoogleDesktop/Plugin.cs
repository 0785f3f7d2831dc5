using System.Runtime.InteropServices;
using GoogleDesktopSearch;

namespace Briderex.DesktopSearchAssistant.Update.GoogleDesktop
{
    /// <summary>
    /// The component under which Google Desktop holds the pages that this program indexes.
    /// </summary>
    public class Plugin
    {
        private readonly string name;
        private readonly string description;
        private readonly string componentGuid;

        public Plugin(string name, string description, string componentGuid)
        {
            this.name = name;
            this.description = description;
            this.componentGuid = componentGuid;
        }

        public string ComponentGuid
        {
            get { return componentGuid; }
        }

        /// <summary>
        /// True when the component is registered, also when it already was. A stopped Google
        /// Desktop throws GoogleDesktopException.
        /// </summary>
        public bool Register()
        {
            return Call(() => SearchService.RegisterComponent(componentGuid, name, description), GoogleDesktopException.GoogleErrorCodes.E_COMPONENT_ALREADY_REGISTERED);
        }

        /// <summary>
        /// True when the component is no longer registered, also when it never was.
        /// </summary>
        public bool Unregister()
        {
            return Call(() => SearchService.UnregisterComponent(componentGuid), GoogleDesktopException.GoogleErrorCodes.E_COMPONENT_NOT_REGISTERED);
        }

        private static bool Call(System.Action call, GoogleDesktopException.GoogleErrorCodes alreadyDone)
        {
            try
            {
                call();
                return true;
            }
            catch (COMException comException)
            {
                GoogleDesktopException googleException = new GoogleDesktopException(comException);
                if (googleException.GoogleErrorCode == GoogleDesktopException.GoogleErrorCodes.E_SERVICE_NOT_RUNNING)
                {
                    throw googleException;
                }
                return googleException.GoogleErrorCode == alreadyDone;
            }
        }
    }
}
