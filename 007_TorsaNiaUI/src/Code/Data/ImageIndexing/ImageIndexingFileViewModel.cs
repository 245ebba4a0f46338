/*
 * Plain property bag for one file: its path, name, type, raw image bytes and last-modified time.
 */
using System;

namespace TorsaNia.UI.Code.Data.ImageIndexing
{
    public class ImageIndexingFileViewModel
    {
        public string Path { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public byte[] ImageData { get; set; }

        public DateTime LastModified { get; set; }
    }
}
