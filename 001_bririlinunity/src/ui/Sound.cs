namespace bririlin.unity.ui{
    /// <summary>A sound of a resource pack: its data, loop count and type. SoundPlayer plays it silently.</summary>
    public class Sound{
        private readonly byte[] data_;
        private int loop_;
        private int type_;

        internal Sound(byte[] data){
            data_ = data;
        }

        /// <summary>Times to repeat; -1 repeats forever.</summary>
        public void SetLoop(int loop){
            loop_ = loop;
        }

        /// <summary>0 = BGM, 1 = sound effect.</summary>
        public void SetSoundType(int type){
            type_ = type;
        }

        internal int GetSoundType(){
            return type_;
        }
    }
}
