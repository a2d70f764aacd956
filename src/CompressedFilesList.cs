using System.IO;
using System.IO.Compression;
using System.Reflection;

namespace PDFShared
{
    /// <summary>
    /// Assemblies bundled into the library as compressed resources ("name.dll.compressed").
    /// </summary>
    internal static class CompressedFilesList
    {
        /// <summary>
        /// Null when no such assembly is bundled.
        /// </summary>
        internal static Assembly TryExtractToMemoryOfCurrentDomain(string shortName)
        {
            var library = typeof(CompressedFilesList).Assembly;
            using (Stream stream = library.GetManifestResourceStream(shortName + ".dll.compressed"))
            {
                if (stream == null)
                    return null;

                using (var inflated = new DeflateStream(stream, CompressionMode.Decompress))
                using (var memory = new MemoryStream())
                {
                    inflated.CopyTo(memory);
                    return Assembly.Load(memory.ToArray());
                }
            }
        }
    }
}
