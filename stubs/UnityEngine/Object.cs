// Stand-in for the Unity engine: UnityEngine.Object, the base of engine objects.
namespace UnityEngine{
    public class Object{
        public string name { get; set; }

        /// <summary>Removes a GameObject from the scene, so Find no longer returns it.</summary>
        public static void Destroy(Object obj){
            if (obj is GameObject go){
                GameObject.Remove(go);
            }
        }

        public static void DontDestroyOnLoad(Object target){
        }
    }
}
