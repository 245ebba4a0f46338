/*
 * Maps between file extensions, MIME types and SupportedImageFormat values, tests MIME strings for
 * image or PDF content, and builds base64 data URLs. GetMimeType, ToImageFormat and
 * IsTypeSupported share the same six types, so any extension GetMimeType recognises also converts
 * with ToImageFormat and passes IsTypeSupported. An unknown extension yields
 * application/octet-stream, which gives null and false in the other two.
 */
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Util
{
    public class ImageHelper
    {
        /// <summary>
        /// For a given extension, return the mime type.
        /// </summary>
        /// <remarks>
        /// See http://en.wikipedia.org/wiki/Internet_media_type.</remarks>	
        public static string GetMimeType(string extension)
        {
            if (extension == null)
                throw new ArgumentNullException("extension");

            // Adding the dot makes "png" and ".png" reach the same case.
            if (!extension.StartsWith("."))
                extension = "." + extension;

            // Matching ignores case, so ".JPG" gives image/jpeg.
            switch (extension.ToLower())
            {
                case ".bmp": return "image/bmp";
                case ".gif": return "image/gif";
                case ".jpe": return "image/jpeg";
                case ".jpeg": return "image/jpeg";
                case ".jpg": return "image/jpeg";
                case ".pdf": return "application/pdf";
                case ".png": return "image/png";
                case ".tif": return "image/tiff";
                case ".tiff": return "image/tiff";
                default: return "application/octet-stream";
            }
        } /* GetMimeType */

        public static SupportedImageFormat? ToImageFormat(string mimeType)
        {
            // Exact match after lowercasing; a null mimeType throws, and any unlisted type gives
            // null.
            switch (mimeType.ToLower())
            {
                case "image/bmp": return SupportedImageFormat.Bmp;
                case "image/gif": return SupportedImageFormat.Gif;
                case "image/jpeg": return SupportedImageFormat.Jpeg;
                case "application/pdf": return SupportedImageFormat.Pdf;
                case "image/png": return SupportedImageFormat.Png;
                case "image/tiff": return SupportedImageFormat.Tiff;
                default: return null;
            }
        }
        
        public static bool IsTypeSupported(string mimeType)
        {
            string mimeTypeLower = mimeType.ToLower();
            return mimeTypeLower == "image/bmp" ||
                   mimeTypeLower == "image/gif" ||
                   mimeTypeLower == "image/jpeg" ||
                   mimeTypeLower == "application/pdf" ||
                   mimeTypeLower == "image/png" ||
                   mimeTypeLower == "image/tiff";
        }

        public static bool IsImageType(string type)
        {
            if (string.IsNullOrWhiteSpace(type))
            {
                return false;
            }
            // This is a substring test, unlike IsTypeSupported, so "image/jpeg; name=x" matches,
            // while TIFF and PDF do not count as images here.
            return  type.Contains("jpeg", StringComparison.OrdinalIgnoreCase) ||
                    type.Contains("png", StringComparison.OrdinalIgnoreCase) ||
                    type.Contains("gif", StringComparison.OrdinalIgnoreCase) ||
                    type.Contains("bmp", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsPdf(string type)
        {
            if (string.IsNullOrWhiteSpace(type))
            {
                return false;
            }
            return type.Contains("pdf", StringComparison.OrdinalIgnoreCase);
        }

        public static string GetSrc(string base64, string type)
        {
            // A null payload or a blank type gives an empty string; an empty payload still
            // produces a URL.
            if (base64 == null || string.IsNullOrWhiteSpace(type))
            {
                return "";
            }

            // Example: type image/png and payload abc give data:image/png;base64,abc.
            return "data:" + type + ";base64," + base64;
        }
        
    } /* ImageHelper */
}
