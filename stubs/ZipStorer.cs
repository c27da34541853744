// Stand-in for the ZipStorer zip library, which no registry here serves. It has only the members
// that Form1 calls and hands the zip work to the framework's System.IO.Compression.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace SkinSelect
{
    public class ZipStorer
    {
        /// <summary>
        /// One file of the archive's central directory.
        /// </summary>
        public class ZipFileEntry
        {
            /// <summary>
            /// The entry's name as the archive stores it.
            /// </summary>
            public string FilenameInZip;
            internal ZipArchiveEntry Entry;
        }

        ZipArchive archive;

        public static ZipStorer Open(string file, FileAccess access)
        {
            ZipStorer zip = new ZipStorer();
            ZipArchiveMode mode = access == FileAccess.Read ? ZipArchiveMode.Read : ZipArchiveMode.Update;
            zip.archive = ZipFile.Open(LocalPath(file), mode);
            return zip;
        }

        public List<ZipFileEntry> ReadCentralDir()
        {
            List<ZipFileEntry> dir = new List<ZipFileEntry>();
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                ZipFileEntry zfe = new ZipFileEntry();
                zfe.FilenameInZip = entry.FullName;
                zfe.Entry = entry;
                dir.Add(zfe);
            }
            return dir;
        }

        /// <summary>
        /// Writes the entry's content to target, replacing a file already there, and creates the
        /// target's folder first. The target may mix '\' and '/'.
        /// </summary>
        public void ExtractFile(ZipFileEntry zfe, string target)
        {
            target = LocalPath(target);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            zfe.Entry.ExtractToFile(target, true);
        }

        public void Close()
        {
            archive.Dispose();
        }

        static string LocalPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
