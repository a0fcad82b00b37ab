// Stand-in for the publisher SDK's community-state holder: keeps the state the last community reply set.
namespace main{
    public class MicroDataManager{
        private static MicroDataManager instance_;

        public bool MicroState { get; private set; }

        public static MicroDataManager GetInstance(){
            if(instance_ == null){
                instance_ = new MicroDataManager();
            }
            return instance_;
        }

        /// <summary>Takes the community reply as text: "true" (any case) turns the state on, anything else off.</summary>
        public void SetMicroState(string state){
            bool on;
            MicroState = bool.TryParse(state, out on) && on;
        }
    }
}
