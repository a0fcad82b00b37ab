// Stand-in for the Unity engine: UnityEngine.Transform, position and children of a GameObject.
using System.Collections.Generic;

namespace UnityEngine{
    public class Transform : Component{
        private readonly List<Transform> children_ = new List<Transform>();
        private Transform parent_;

        /// <summary>
        /// Stored as given: moving a parent here leaves its children's position unchanged, unlike
        /// Unity.
        /// </summary>
        public Vector3 position { get; set; }

        public Transform parent{
            get { return parent_; }
            set {
                parent_?.children_.Remove(this);
                parent_ = value;
                parent_?.children_.Add(this);
            }
        }

        public int childCount{
            get { return children_.Count; }
        }

        public Transform GetChild(int index){
            return children_[index];
        }
    }
}
