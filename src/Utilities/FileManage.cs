using System.Diagnostics;
using System.IO;
using System.Text;
using SharpCompress.Archives;
using SharpCompress.Common;

namespace FENVEVIOUtility
{
    public class FileManage
    {
        public static void DirectoryDeleted(string path)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Unpacks a zip or rar archive into the folder, keeping the entries' folders.
        /// </summary>
        public static void UnRar(string archivePath, string folder)
        {
            using (IArchive archive = ArchiveFactory.Open(archivePath))
            {
                archive.WriteToDirectory(folder, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
            }
        }

        /// <summary>
        /// Opens the folder in the file explorer.
        /// </summary>
        public static void openFolder(string path)
        {
            Process.Start("explorer.exe", "\"" + path + "\"");
        }

        /// <summary>
        /// The text of the file, read as UTF-8 when isUtf8 is set, else in the system's encoding.
        /// </summary>
        public static string ReadFile(string path, bool isUtf8)
        {
            return File.ReadAllText(path, isUtf8 ? Encoding.UTF8 : Encoding.Default);
        }
    }
}
