// Stand-in for the Unity engine: UnityEngine.GameObject, a named holder of components.
using System;
using System.Collections.Generic;

namespace UnityEngine{
    public sealed class GameObject : Object{
        private static readonly List<GameObject> scene_ = new List<GameObject>();
        private readonly List<Component> components_ = new List<Component>();

        public Transform transform { get; }

        public GameObject(string name){
            this.name = name;
            transform = AddComponent<Transform>();
            scene_.Add(this);
        }

        /// <summary>The first object created with this name and not destroyed, or null.</summary>
        public static GameObject Find(string name){
            return scene_.Find(go => go.name == name);
        }

        internal static void Remove(GameObject go){
            scene_.Remove(go);
        }

        public T AddComponent<T>() where T : Component{
            // Builds the component directly, so Awake and OnEnable never run, unlike Unity's
            // AddComponent.
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components_.Add(component);
            return component;
        }

        public T GetComponent<T>(){
            foreach (Component component in components_){
                if (component is T found){
                    return found;
                }
            }
            return default(T);
        }
    }
}
