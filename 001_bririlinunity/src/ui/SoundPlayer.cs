namespace bririlin.unity.ui{
    /// <summary>
    /// Keeps what plays on each channel and at what volume; plays nothing (silent). BGM sounds
    /// (type 0) play on CHANNEL_BGM, others on CHANNEL_SE. Volume and mute settings apply to
    /// sounds started later, and to the playing ones at ReflectVolumeAndMute.
    /// </summary>
    public class SoundPlayer{
        public const int CHANNEL_BGM = 0;
        public const int CHANNEL_SE = 1;

        private static SoundPlayer instance_;

        private readonly int[] volume_ = { 255, 255 };
        private readonly bool[] mute_ = new bool[2];
        private readonly Sound[] playing_ = new Sound[2];
        private readonly int[] playVolume_ = new int[2];
        private Sound jingle_;
        private bool bgmHeld_;
        private bool suspended_;

        public static SoundPlayer GetInstance(){
            if (instance_ == null){
                instance_ = new SoundPlayer();
            }
            return instance_;
        }

        /// <summary>Volume 0..255 of a channel.</summary>
        public void SetVolume(int channel, int volume){
            volume_[channel] = volume;
        }

        public void SetMute(int channel, bool mute){
            mute_[channel] = mute;
        }

        public void ReflectVolumeAndMute(){
            for (int ch = 0; ch < playing_.Length; ch++){
                playVolume_[ch] = mute_[ch] ? 0 : volume_[ch];
            }
        }

        /// <summary>Plays a sound on the channel of its type, in place of the one playing there.</summary>
        public void Play(Sound sound){
            int ch = sound.GetSoundType() == 0 ? CHANNEL_BGM : CHANNEL_SE;
            playing_[ch] = sound;
            playVolume_[ch] = mute_[ch] ? 0 : volume_[ch];
            if (ch == CHANNEL_BGM){
                bgmHeld_ = jingle_ != null;
            }
            suspended_ = false;
        }

        /// <summary>Plays a jingle; the BGM is held until the jingle ends (see UpdateJingle).</summary>
        public void PlayJingle(Sound sound){
            jingle_ = sound;
            bgmHeld_ = playing_[CHANNEL_BGM] != null;
            suspended_ = false;
        }

        /// <summary>
        /// Called every frame: a finished jingle lets the held BGM go on. A silent jingle has no
        /// length, so it ends at the first call.
        /// </summary>
        public void UpdateJingle(){
            if (jingle_ != null){
                jingle_ = null;
                bgmHeld_ = false;
            }
        }

        public void StopAll(){
            for (int ch = 0; ch < playing_.Length; ch++){
                playing_[ch] = null;
            }
            jingle_ = null;
            bgmHeld_ = false;
        }

        /// <summary>Pauses everything while the app is in the background; the next play goes on.</summary>
        public void Suspend(){
            suspended_ = true;
        }
    }
}
