// Resource pack format read by ResourceManager.Load. Every int is 4 bytes, big-endian (as Java's
// DataOutputStream writes it):
//
//   int imageCount
//     per image:  int width, int height, int pngLength, pngLength bytes
//                 (pngLength 0: a blank image of width x height; otherwise a PNG, whose own
//                 size is used)
//   int sebCount
//     per sprite set: int frameCount
//       per frame:    int spriteCount
//         per sprite: int n, then n ints (n >= 8): [0] image index, [1] source x, [2] source y,
//                     [3] not read, [4] width, [5] height, [6] x and [7] y offset from the
//                     draw point
//   int soundCount
//     per sound:  int length, length bytes (kept; nothing is played)
//
// A pack may end after any section: the sections after it are empty. No data is an empty pack.
using System;
using System.IO;
using System.Reflection;
using bririlin.unity.io;

namespace bririlin.unity.ui{
    /// <summary>Images, sprite sets and sounds of one resource pack (format at the top of this file).</summary>
    public class ResourceManager{
        public Image[] img = new Image[0];
        public Seb[] seb = new Seb[0];
        public Sound[] sound = new Sound[0];

        /// <summary>Callers pass null for all seven parameters; none is used.</summary>
        public ResourceManager(object a, object b, object c, object d, object e, object f, object g){
        }

        /// <summary>
        /// Reads a pack. media is the Storage medium the pack came from; the pack is in memory
        /// already, so it is not used here.
        /// </summary>
        public void Load(byte[] data, int media){
            Dispose();
            if (data == null){
                return;
            }
            int pos = 0;
            int count = ReadCount(data, ref pos);
            Image[] images = new Image[count];
            for (int i = 0; i < count; i++){
                int width = ReadInt(data, ref pos);
                int height = ReadInt(data, ref pos);
                byte[] png = ReadBytes(data, ref pos);
                images[i] = png.Length > 0 ? Image.Load(png) : Image.CreateImage(width, height, Image.Format.PIXEL_FORMAT_RGBA_8888, Image.Filter.FILTER_NEAREST);
            }

            count = ReadCount(data, ref pos);
            Seb[] sebs = new Seb[count];
            for (int i = 0; i < count; i++){
                int[][][] frames = new int[ReadInt(data, ref pos)][][];
                for (int f = 0; f < frames.Length; f++){
                    frames[f] = new int[ReadInt(data, ref pos)][];
                    for (int s = 0; s < frames[f].Length; s++){
                        int[] sprite = new int[ReadInt(data, ref pos)];
                        for (int k = 0; k < sprite.Length; k++){
                            sprite[k] = ReadInt(data, ref pos);
                        }
                        frames[f][s] = sprite;
                    }
                }
                sebs[i] = new Seb(frames);
            }

            count = ReadCount(data, ref pos);
            Sound[] sounds = new Sound[count];
            for (int i = 0; i < count; i++){
                sounds[i] = new Sound(ReadBytes(data, ref pos));
            }

            img = images;
            seb = sebs;
            sound = sounds;
        }

        /// <summary>Reads the pack file name (".dat" added when missing) from the Storage medium.</summary>
        public void Load(string name, int media){
            Load(Storage.Read(media, false, name.EndsWith(".dat") ? name : name + ".dat"), media);
        }

        /// <summary>
        /// Reads the pack embedded in the assembly as a manifest resource called name (or ending
        /// in "." + name); without one the set stays empty.
        /// </summary>
        public void Load(Assembly assembly, string name){
            Dispose();
            foreach (string resource in assembly.GetManifestResourceNames()){
                if (resource == name || resource.EndsWith("." + name)){
                    using (Stream stream = assembly.GetManifestResourceStream(resource)){
                        MemoryStream bytes = new MemoryStream();
                        stream.CopyTo(bytes);
                        Load(bytes.ToArray(), Storage.MEDIA_RESOURCE);
                    }
                    return;
                }
            }
        }

        /// <summary>Draws the current animation frame of sprite set 0.</summary>
        public void DrawSeb(Graphics g, float x, float y){
            DrawSeb(g, x, y, 0);
        }

        /// <summary>Draws the current animation frame of a sprite set.</summary>
        public void DrawSeb(Graphics g, float x, float y, int index){
            seb[index].DrawFrame(g, x, y, img, seb[index].GetCurrentFrame(), -1);
        }

        public void Dispose(){
            foreach (Image image in img){
                if (image != null){
                    image.Dispose();
                }
            }
            img = new Image[0];
            seb = new Seb[0];
            sound = new Sound[0];
        }

        private static int ReadCount(byte[] data, ref int pos){
            return pos + 4 <= data.Length ? ReadInt(data, ref pos) : 0;
        }

        private static int ReadInt(byte[] data, ref int pos){
            if (pos + 4 > data.Length){
                throw new EndOfStreamException("resource pack ends early");
            }
            int value = (data[pos] << 24) | (data[pos + 1] << 16) | (data[pos + 2] << 8) | data[pos + 3];
            pos += 4;
            return value;
        }

        private static byte[] ReadBytes(byte[] data, ref int pos){
            int length = ReadInt(data, ref pos);
            if (length < 0 || pos + length > data.Length){
                throw new EndOfStreamException("resource pack ends early");
            }
            byte[] bytes = new byte[length];
            Array.Copy(data, pos, bytes, 0, length);
            pos += length;
            return bytes;
        }
    }
}
