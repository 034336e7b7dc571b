/*
 * Wraps a string in a UTF-8 MemoryStream positioned at its start.
 */
using System.IO;
using System.Text;

namespace CV.Services.Reports
{
    public static class Utilities
    {
        public static Stream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream, Encoding.UTF8);
            writer.Write(s);
            writer.Flush();
            // The writer is left open, since disposing it would also close the stream.
            stream.Position = 0;
            return stream;
        }
    }
}
