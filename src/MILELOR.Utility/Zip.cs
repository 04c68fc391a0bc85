/*
 * Extracts every entry of zipFile beneath folder, keeping each entry's relative path; the archive
 * is closed when done, also after a failure.
 */
using System.IO;
using System.IO.Compression;

namespace MILELOR.Utility
{
    public static class Zip
    {
        /// <summary>
        /// 解压全部文件到目录，覆盖已有文件
        /// </summary>
        public static void UnZip(string zipFile, string folder)
        {
            using (ZipArchive zip = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string path = Path.Combine(folder, entry.FullName);
                    // Each entry's folder is created first. Directory entries have an empty Name,
                    // so they only create their folder and are never extracted.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    if (entry.Name.Length > 0)
                    {
                        entry.ExtractToFile(path, true);
                    }
                }
            }
        }
    }
}
