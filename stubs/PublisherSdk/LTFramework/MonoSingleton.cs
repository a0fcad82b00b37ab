// Stand-in for the publisher framework's singleton base: one instance per type, made at first use.
namespace LTFramework{
    public class MonoSingleton<T> where T : MonoSingleton<T>, new(){
        private static T instance_;

        public static T Instance{
            get{
                if(instance_ == null){
                    instance_ = new T();
                }
                return instance_;
            }
        }
    }
}
