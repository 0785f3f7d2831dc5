using System;
using System.Runtime.InteropServices;

namespace Briderex.DesktopSearchAssistant.Update.GoogleDesktop
{
    /// <summary>
    /// A failure that Google Desktop returned, with its error code; the COMException that
    /// carried it is the InnerException.
    /// </summary>
    public class GoogleDesktopException : Exception
    {
        public enum GoogleErrorCodes
        {
            S_OK = 0,
            S_INDEXING_PAUSED = 0x00040001,
            E_SERVICE_NOT_RUNNING = unchecked((int)0x80040001),
            E_COMPONENT_NOT_REGISTERED = unchecked((int)0x80040002),
            E_COMPONENT_ALREADY_REGISTERED = unchecked((int)0x80040003)
        }

        public GoogleDesktopException(COMException comException)
            : base(comException.Message, comException)
        {
        }

        public GoogleErrorCodes GoogleErrorCode
        {
            get { return (GoogleErrorCodes)((COMException)InnerException).ErrorCode; }
        }
    }
}
