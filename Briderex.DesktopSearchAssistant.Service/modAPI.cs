/*
 * Declares the advapi32 service control manager calls and the access and type values they take. A
 * caller opens the manager with OpenSCManagerA and locks its database. It opens a service on that
 * manager handle with OpenServiceA and changes its setup with ChangeServiceConfigA. It then
 * unlocks with the lock value and closes each handle with CloseServiceHandle.
 */
using System.Runtime.InteropServices;

namespace Briderex.DesktopSearchAssistant.Service
{
    /// <summary>
    /// The Windows service control manager's API (advapi32), in the forms that
    /// ProjectInstaller_AfterInstall calls it. Handles are 32-bit.
    /// </summary>
    public static class modAPI
    {
        public enum ServiceControlManagerType
        {
            SC_MANAGER_CONNECT = 0x0001,
            SC_MANAGER_CREATE_SERVICE = 0x0002,
            SC_MANAGER_ENUMERATE_SERVICE = 0x0004,
            SC_MANAGER_LOCK = 0x0008,
            SC_MANAGER_QUERY_LOCK_STATUS = 0x0010,
            SC_MANAGER_MODIFY_BOOT_CONFIG = 0x0020,
            /// <summary>
            /// Standard rights 0xF0000 plus every flag above: 0x01+0x02+0x04+0x08+0x10+0x20 gives
            /// 0x3F.
            /// </summary>
            SC_MANAGER_ALL_ACCESS = 0xF003F
        }

        public enum ACCESS_TYPE
        {
            SERVICE_QUERY_CONFIG = 0x0001,
            SERVICE_CHANGE_CONFIG = 0x0002,
            SERVICE_ALL_ACCESS = 0xF01FF
        }

        public enum ServiceType
        {
            SERVICE_KERNEL_DRIVER = 0x0001,
            SERVICE_FILE_SYSTEM_DRIVER = 0x0002,
            SERVICE_WIN32_OWN_PROCESS = 0x0010,
            SERVICE_WIN32_SHARE_PROCESS = 0x0020,
            /// <summary>
            /// Combined with an own or shared process type by bitwise OR, e.g. 0x0010 | 0x0100
            /// gives 0x0110.
            /// </summary>
            SERVICE_INTERACTIVE_PROCESS = 0x0100
        }

        /// <summary>
        /// Without a CharSet, DllImport marshals strings as ANSI, which is what the A entry points
        /// expect.
        /// </summary>
        [DllImport("advapi32.dll")]
        public static extern int OpenSCManagerA(string lpMachineName, string lpDatabaseName, ServiceControlManagerType dwDesiredAccess);

        [DllImport("advapi32.dll")]
        public static extern int LockServiceDatabase(int hSCManager);

        [DllImport("advapi32.dll")]
        public static extern int OpenServiceA(int hSCManager, string lpServiceName, ACCESS_TYPE dwDesiredAccess);

        [DllImport("advapi32.dll")]
        public static extern bool ChangeServiceConfigA(int hService, ServiceType dwServiceType, int dwStartType, int dwErrorControl,
            string lpBinaryPathName, string lpLoadOrderGroup, int lpdwTagId, string lpDependencies, string lpServiceStartName,
            string lpPassword, string lpDisplayName);

        [DllImport("advapi32.dll")]
        public static extern bool UnlockServiceDatabase(int hSCLock);

        [DllImport("advapi32.dll")]
        public static extern bool CloseServiceHandle(int hSCObject);
    }
}
