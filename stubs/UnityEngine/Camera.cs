// Stand-in for the Unity engine: UnityEngine.Camera; Camera.main always exists.
namespace UnityEngine{
    public class Camera : Behaviour{
        private static Camera main_;

        public static Camera main{
            get {
                if (main_ == null){
                    main_ = new GameObject("Main Camera").AddComponent<Camera>();
                }
                return main_;
            }
        }

        public float orthographicSize { get; set; }
    }
}
