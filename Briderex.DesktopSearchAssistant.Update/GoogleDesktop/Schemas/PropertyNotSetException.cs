using System;

namespace Briderex.DesktopSearchAssistant.Update.GoogleDesktop.Schemas
{
    /// <summary>
    /// Exception thrown when a property which is requied to be set is not available
    /// </summary>
    public class PropertyNotSetException : Exception
    {
        /// <summary>
        /// Instantiates a new instance of the exception
        /// </summary>
        public PropertyNotSetException() : base() { }

        /// <summary>
        /// Instantiates a new instance of the exception with the name of the property 
        /// to be included in the error details
        /// </summary>
        /// <param name="property"></param>
        public PropertyNotSetException(string property) : base(property) { }
    }
}
