using System.IO;

namespace SuperDad
{
    public static class StreamExtensions
    {
        /// <summary>
        /// Reads the stream to its end.
        /// </summary>
        public static byte[] ReadAllBytes(this Stream stream)
        {
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}
