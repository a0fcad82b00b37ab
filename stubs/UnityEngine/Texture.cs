// Stand-in for the Unity engine: UnityEngine.Texture and Texture2D, which keep only their size.
namespace UnityEngine{
    public class Texture : Object{
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture{
        private static Texture2D white_;

        public Texture2D(int width, int height){
            this.width = width;
            this.height = height;
        }

        public static Texture2D whiteTexture{
            get {
                if (white_ == null){
                    white_ = new Texture2D(4, 4);
                }
                return white_;
            }
        }

        /// <summary>
        /// Takes the size of a PNG from its IHDR chunk (big-endian width and height at bytes
        /// 16 and 20). Other data is refused and the size stays as it was.
        /// </summary>
        public bool LoadImage(byte[] data){
            byte[] signature = { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A };
            if (data == null || data.Length < 24){
                return false;
            }
            for (int i = 0; i < signature.Length; i++){
                if (data[i] != signature[i]){
                    return false;
                }
            }
            if (data[12] != 'I' || data[13] != 'H' || data[14] != 'D' || data[15] != 'R'){
                return false;
            }
            width = ReadInt(data, 16);
            height = ReadInt(data, 20);
            return true;
        }

        public void SetPixels(Color[] colors){
        }

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors){
        }

        public void Apply(){
        }

        private static int ReadInt(byte[] data, int pos){
            return (data[pos] << 24) | (data[pos + 1] << 16) | (data[pos + 2] << 8) | data[pos + 3];
        }
    }
}
