/*
 * Maps an image format to its MIME type string, for JPEG, PNG, BMP and GIF only; any other format
 * throws DravivelException. Both overloads return the same strings, with JPEG given as image/jpg.
 */
using System;
using System.Drawing.Imaging;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared.Exceptions;

namespace TorsaNia.Common.BLL.Util.Image
{
    public static class ImageHelper
    {
        public static string GetMediaType(ImageFormat imgRawFormat)
        {
            // ImageFormat.Equals compares format Guids, so a format read from a decoded image
            // matches the static instances.
            if (imgRawFormat.Equals(ImageFormat.Jpeg))
                return "image/jpg";
            if (imgRawFormat.Equals(ImageFormat.Png))
                return "image/png";
            if (imgRawFormat.Equals(ImageFormat.Bmp))
                return "image/bmp";
            if (imgRawFormat.Equals(ImageFormat.Gif))
                return "image/gif";

            // The message carries the format's Guid, since an unknown format has no name here.
            throw new DravivelException($"Unexpected Image Format {imgRawFormat.Guid}.");
        }

        public static string GetMediaType(SupportedImageFormat supportedImageFormat)
        {
            if (supportedImageFormat == SupportedImageFormat.ImageFormat_JPEG)
                return "image/jpg";
            if (supportedImageFormat == SupportedImageFormat.ImageFormat_PNG)
                return "image/png";
            if (supportedImageFormat == SupportedImageFormat.ImageFormat_BMP)
                return "image/bmp";
            if (supportedImageFormat == SupportedImageFormat.ImageFormat_GIF)
                return "image/gif";

            // Any other enum value, including undefined ones, ends here.
            throw new DravivelException($"Unexpected Image Format {supportedImageFormat}.");
        }
    }
}
