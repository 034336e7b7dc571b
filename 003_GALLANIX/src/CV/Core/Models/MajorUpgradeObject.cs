/*
 * Describes one copy job: a directory, a file pattern, whether to recurse, and source and target
 * folders.
 */
namespace CV.Core.Models
{
    public class MajorUpgradeObject
    {
        public string DirectoryName { get; set; }
        public string FileSearchPattern { get; set; }
        public bool IncludeSubdirectory { get; set; }
        public string FromDirectory { get; set; }
        public string ToDirectory { get; set; }
    }
}
