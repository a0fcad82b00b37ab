// Stand-in for the Unity engine: UnityEngine.Component, Behaviour and MonoBehaviour.
using System.Collections;

namespace UnityEngine{
    public class Component : Object{
        public GameObject gameObject { get; internal set; }

        public Transform transform{
            get { return gameObject.transform; }
        }
    }

    public class Behaviour : Component{
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour{
        /// <summary>
        /// Runs the routine to its end at once. Whatever it yields (null, a WWW, which is
        /// always done here, or another Coroutine, already finished) just lets it go on.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine){
            while (routine.MoveNext()){
            }
            return new Coroutine();
        }
    }

    public sealed class Coroutine{
        internal Coroutine(){
        }
    }
}
