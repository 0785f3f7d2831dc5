/*
 * Collects an item's fields and sends them to Google Desktop's index as one event, under the
 * plugin's component GUID and the subclass's schema name. Send first checks the three required
 * fields. It turns the enums into MIME strings and the date into a sortable string, and adds title
 * and thumbnail only when they are set.
 */
using System;
using System.Collections.Generic;
using GoogleDesktopSearch;

namespace Briderex.DesktopSearchAssistant.Update.GoogleDesktop.Schemas
{
    /// <summary>
    /// An item of a Google Desktop schema, sent to the index for its plugin's component.
    /// </summary>
    public abstract class Indexable
    {
        public enum ContentTypes
        {
            TextHTML,
            TextPlain
        }

        public enum EventFlags
        {
            None = 0,
            Historical = 1
        }

        public enum ThumbnailFormats
        {
            ImageJpeg,
            ImagePng
        }

        private readonly Plugin plugin;
        private readonly string schema;

        protected Indexable(Plugin plugin, string schema)
        {
            this.plugin = plugin;
            this.schema = schema;
        }

        public string URI { get; set; }
        public string Content { get; set; }
        /// <summary>
        /// Nullable so that an unset type can be told apart and refused by Send; a plain enum would
        /// silently default to TextHTML.
        /// </summary>
        public ContentTypes? ContentType { get; set; }
        public long NativeSize { get; set; }
        public DateTime LastModified { get; set; }
        public string Title { get; set; }
        public byte[] Thumbnail { get; set; }
        public ThumbnailFormats ThumbnailFormat { get; set; }

        /// <summary>
        /// URI, Content and ContentType are required; PropertyNotSetException names the one left
        /// unset. COMException comes from Google Desktop.
        /// </summary>
        public void Send(EventFlags flags)
        {
            Dictionary<string, object> properties = new Dictionary<string, object>();
            properties["uri"] = Required("URI", URI);
            properties["content"] = Required("Content", Content);
            // Anything but TextHTML, that is TextPlain, maps to text/plain.
            properties["format"] = Required("ContentType", ContentType) == ContentTypes.TextHTML ? "text/html" : "text/plain";
            properties["native_size"] = NativeSize;
            // The "u" pattern writes yyyy-MM-dd HH:mm:ssZ without converting to UTC, so a local
            // time still carries the Z suffix.
            properties["last_modified_time"] = LastModified.ToString("u");
            properties["flags"] = flags;
            if (Title != null)
            {
                properties["title"] = Title;
            }
            if (Thumbnail != null)
            {
                properties["thumbnail_format"] = ThumbnailFormat == ThumbnailFormats.ImageJpeg ? "image/jpeg" : "image/png";
                properties["thumbnail"] = Thumbnail;
            }
            SearchService.SendEvent(plugin.ComponentGuid, schema, properties);
        }

        private static T Required<T>(string name, T value)
        {
            // An unset nullable ContentType compares equal to null here and throws, so Send never
            // reaches its TextHTML comparison without a value.
            if (value == null)
            {
                throw new PropertyNotSetException(name);
            }
            return value;
        }
    }
}
