using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace bririlin.unity.util{
    /// <summary>Reads the entries of a zip (jar) archive held in memory.</summary>
    public class JarInflater{
        private readonly Dictionary<string, byte[]> entries_ = new Dictionary<string, byte[]>();

        public JarInflater(byte[] archive){
            using (ZipArchive zip = new ZipArchive(new MemoryStream(archive), ZipArchiveMode.Read)) {
                foreach (ZipArchiveEntry entry in zip.Entries) {
                    using (Stream s = entry.Open())
                    using (MemoryStream ms = new MemoryStream()) {
                        s.CopyTo(ms);
                        entries_[entry.FullName] = ms.ToArray();
                    }
                }
            }
        }

        /// <summary>The entry's uncompressed size, or -1 when there is no such entry.</summary>
        public int GetSize(string name){
            return entries_.TryGetValue(name, out byte[] data) ? data.Length : -1;
        }

        /// <summary>The entry's bytes, or null when there is no such entry.</summary>
        public byte[] GetData(string name){
            return entries_.TryGetValue(name, out byte[] data) ? data : null;
        }

        /// <summary>A stream over the entry, or null when there is no such entry.</summary>
        public java.io.InputStream GetInputStream(string name){
            byte[] data = GetData(name);
            return data == null ? null : new java.io.ByteArrayInputStream(data);
        }
    }
}
