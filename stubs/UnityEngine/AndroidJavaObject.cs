// Stand-in for the Unity engine: UnityEngine.AndroidJavaObject and AndroidJavaClass. The code makes
// them only on Android builds, so here they cannot be made.
using System;

namespace UnityEngine{
    public class AndroidJavaObject : IDisposable{
        public AndroidJavaObject(string className, params object[] args){
            throw new NotSupportedException("AndroidJavaObject " + className + ": Android only");
        }

        public void Call(string methodName, params object[] args){
            throw new NotSupportedException();
        }

        public T Call<T>(string methodName, params object[] args){
            throw new NotSupportedException();
        }

        public void CallStatic(string methodName, params object[] args){
            throw new NotSupportedException();
        }

        public T CallStatic<T>(string methodName, params object[] args){
            throw new NotSupportedException();
        }

        public T GetStatic<T>(string fieldName){
            throw new NotSupportedException();
        }

        /// <summary>
        /// Does nothing here, whereas Unity's Dispose releases the reference to the Java object.
        /// </summary>
        public void Dispose(){
        }
    }

    public class AndroidJavaClass : AndroidJavaObject{
        public AndroidJavaClass(string className) : base(className){
        }
    }
}
