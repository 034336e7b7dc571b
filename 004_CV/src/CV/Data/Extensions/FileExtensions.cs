/*
 * Extension on DirectoryInfo that lists the directory's top-level files whose extension matches
 * any of the given ones, compared without the dot and ignoring case.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CV.Data.Extensions
{
    public static class FileExtensions
    {
        public static IEnumerable<FileInfo> GetFilesByExtensions(this DirectoryInfo dir, params string[] extensions)
        {
            if (extensions == null)
                throw new ArgumentNullException("extensions");
            FileInfo[] files = dir.GetFiles();
            List<FileInfo> files1 = new List<FileInfo>();

            foreach (FileInfo file in files)
            {
                foreach (string ext in extensions)
                {
                    // Every dot is stripped from the extension, so "txt" matches ".TXT"; the break
                    // keeps a file from being added twice when several entries match it.
                    if (string.Equals(file.Extension.Replace(".", ""), ext, StringComparison.OrdinalIgnoreCase))
                    {
                        files1.Add(file);
                        break;
                    }
                }
            }
            return files1;
        }
    }
}
