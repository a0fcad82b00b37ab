namespace bririlin.unity.graphics{
    /// <summary>The depth that a Graphics' following draws are put at.</summary>
    public class MeshManager{
        private int depth_;
        private bool fixed_;

        /// <summary>Sets the depth; the flag says whether it stays for the following draws.</summary>
        public void SetDepth(int depth, bool fixedDepth){
            depth_ = depth;
            fixed_ = fixedDepth;
        }
    }
}
