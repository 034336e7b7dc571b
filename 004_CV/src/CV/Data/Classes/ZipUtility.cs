/*
 * Builds zip archives from files and folders and reads existing archives with SharpZipLib. The
 * single-item creation overloads all lead to the array overload. That overload opens a new archive
 * and lets the recursive GetFilesToZip add entries inside one BeginUpdate/CommitUpdate pair. Each
 * reading method opens its own stream or ZipFile on the archive path and walks its entries, to
 * extract them, find an entry by file name, return the first entry name or test integrity.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace CV.Data.Classes
{
    public class ZipUtility
    {
        /// <summary>
        /// The cast selects the FileSystemInfo overload rather than recursing into this one.
        /// </summary>
        public bool CreateZipFile(string zipFileStoragePath, string zipFileName, FileInfo fileToZip, string patternToIgnore)
        {
            return CreateZipFile(zipFileStoragePath, zipFileName, (FileSystemInfo)fileToZip, patternToIgnore);
        }

        public bool CreateZipFile(string zipFileStoragePath, string zipFileName, DirectoryInfo directoryToZip, string patternToIgnore)
        {
            return CreateZipFile(zipFileStoragePath, zipFileName, (FileSystemInfo)directoryToZip, patternToIgnore);
        }

        /// <summary>
        /// Wraps the single item in a one-element array for the array overload.
        /// </summary>
        public bool CreateZipFile(string zipFileStoragePath, string zipFileName, FileSystemInfo fileSystemInfoToZip, string patternToIgnore)
        {
            return CreateZipFile(zipFileStoragePath, zipFileName, new FileSystemInfo[] { fileSystemInfoToZip }, patternToIgnore);
        }

        /// <summary>
        /// zipFileStoragePath and zipFileName are joined as plain strings, so the storage path
        /// needs its trailing separator: "C:\out\" and "a.zip" give "C:\out\a.zip". Returns true
        /// once the archive is committed; any failure is rethrown rather than returned as false.
        /// </summary>
        public bool CreateZipFile(string zipFileStoragePath, string zipFileName, FileSystemInfo[] fileSystemInfosToZip, string patternToIgnore)
        {
            var r = false;

            try
            {
                if (!Directory.Exists(zipFileStoragePath))
                {
                    Directory.CreateDirectory(zipFileStoragePath);
                }
                using (var z = ZipFile.Create(zipFileStoragePath + zipFileName))
                {
                    // All entries are collected within one update and written only at
                    // CommitUpdate.
                    z.BeginUpdate();
                    GetFilesToZip(fileSystemInfosToZip, z, patternToIgnore);
                    z.CommitUpdate();
                    z.Close();
                }
                r = true;
            }
            catch (Exception ex)
            {
                r = false;

                throw ex;
            }

            return r;
        }

        public bool UnZipFiles(string zipPathAndFile, string outputFolder, string password, bool deleteZipFile)
        {
            bool r = false;
            string o = outputFolder;
            // Normalizes the output folder to end with exactly one backslash, so "C:\out" becomes
            // "C:\out\" and the prefix check below compares against a whole folder name.
            string baseFullPath = Path.GetFullPath(o + "\\").TrimEnd('\\') + "\\";

            // Create an instance of the ZipInputStream object.
            var s = new ZipInputStream(File.OpenRead(zipPathAndFile));
            if (!string.IsNullOrEmpty(password))
            {
                s.Password = password;
            }

            ZipEntry e;

            // While there is an entry available in the archive,
            // use the ZipEntry object to get information about each
            // file.
            while ((e = s.GetNextEntry()) != null)
            {
                string name = Path.GetFileName(e.Name);
                if (o != "")
                {
                    Directory.CreateDirectory(o);
                }

                // Skips directory entries, whose file name part is empty, and any entry whose path
                // contains ".ini".
                if ((name != string.Empty) && (e.Name.IndexOf(".ini") < 0))
                {
                    // Entries resolving outside the output folder are skipped: with output
                    // "C:\out", "..\x.txt" resolves to "C:\x.txt", which lacks the "C:\out\"
                    // prefix.
                    string fullPath = Path.GetFullPath((o + "\\" + e.Name).Replace("\\ ", "\\"));
                    if (!fullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    string fullDirPath = Path.GetDirectoryName(fullPath);
                    if (!Directory.Exists(fullDirPath)) Directory.CreateDirectory(fullDirPath);
                    var stream = File.Create(fullPath);
                    int size = 2048;
                    var data = new byte[2048];
                    while (true)
                    {
                        // Copies the current entry's bytes in 2048-byte chunks until Read returns
                        // 0. r becomes true only when some entry wrote at least one byte, so an
                        // archive of empty files returns false.
                        size = s.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            stream.Write(data, 0, size);
                            r = true;
                        }
                        else
                        {
                            break;
                        }
                    }
                    stream.Close();
                }
            }

            s.Close();

            // The archive is deleted after the stream closes, whatever r is.
            if (deleteZipFile)
            {
                File.Delete(zipPathAndFile);
            }

            return r;
        }

        public bool CheckIfIdentifierExists(string zipPathAndFile, string fileNameToCheck)
        {
            bool r = false;
            bool check = true;

            // Create an instance of the ZipInputStream object.
            var s = new ZipInputStream(File.OpenRead(zipPathAndFile));
            ZipEntry e;
            // Once a match clears check, the loop ends at its next condition test. Names are
            // compared by file name part only, case-sensitively.
            while ((e = s.GetNextEntry()) != null & check)
            {
                string name = Path.GetFileName(e.Name);
                if (!string.IsNullOrEmpty(name) && name.Equals(fileNameToCheck))
                {
                    r = true;
                    check = false;
                }
            }

            s.Close();

            return r;
        }

        public bool IsValidArchive(string zipPathAndFile)
        {
            using (var zf = new ZipFile(zipPathAndFile))
            {
                // Passing true makes TestArchive check entry data as well as headers.
                return zf.TestArchive(true);
            }
        }

        /// <summary>
        /// Recurses depth first through folders. patternToIgnore is searched for a folder's name or
        /// a file's extension as a case-insensitive substring, so ".log;bin" skips "bin" folders
        /// and ".log" files. A file with no extension has an empty Extension, which IndexOf finds
        /// at 0, so it is always skipped. A null patternToIgnore throws.
        /// </summary>
        private static void GetFilesToZip(FileSystemInfo[] fileSystemInfosToZip, ZipFile z, string patternToIgnore)
        {
            if (fileSystemInfosToZip != null && z != null)
            {
                foreach (FileSystemInfo fs in fileSystemInfosToZip)
                {
                    if ((File.GetAttributes(fs.FullName.ToString()) & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        var d = new DirectoryInfo(fs.FullName.ToString());
                        if (patternToIgnore.IndexOf(d.Name, StringComparison.InvariantCultureIgnoreCase) == -1)
                        {
                            z.AddDirectory(d.FullName);
                            GetFilesToZip(d.GetFileSystemInfos(), z, patternToIgnore);
                        }
                    }
                    else
                    {
                        if (patternToIgnore.IndexOf(fs.Extension, StringComparison.InvariantCultureIgnoreCase) == -1)
                        {
                            z.Add(fs.FullName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the zipped path string.
        /// </summary>
        public static string GetZippedPath(string zipPathAndFile, string outputFolder, string password)
        {
            // Returns the first non-empty entry name in archive order, or an empty string when no
            // entry has one.
            string zippedPath = string.Empty;
            // Create an instance of the ZipInputStream object.
            var s = new ZipInputStream(File.OpenRead(zipPathAndFile));
            if (!string.IsNullOrEmpty(password))
            {
                s.Password = password;
            }

            ZipEntry e;
            // While there is an entry available in the archive,
            // use the ZipEntry object to get information about each
            // file.
            while ((e = s.GetNextEntry()) != null)
            {
                zippedPath = e.Name;

                if (!string.IsNullOrEmpty(zippedPath))
                {
                    break;
                }
            }

            s.Close();

            return zippedPath;
        }
    }
}
