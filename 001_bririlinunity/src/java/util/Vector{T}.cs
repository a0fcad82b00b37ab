// Stand-in for java.util.Vector<E>: a growable array; like Java's, every method is synchronized.
using System.Collections.Generic;

namespace java.util{
    public class Vector<T>{
        private readonly List<T> list_ = new List<T>();

        public int Size(){
            // Each method locks the private list, so calls from different threads run one at a
            // time. The lock cannot be held across several calls, so a Size followed by an
            // ElementAt is not atomic.
            lock (list_) {
                return list_.Count;
            }
        }

        public T ElementAt(int index){
            lock (list_) {
                // An index outside 0..Size()-1 throws List's ArgumentOutOfRangeException.
                return list_[index];
            }
        }

        public void SetElementAt(T obj, int index){
            lock (list_) {
                list_[index] = obj;
            }
        }

        public void AddElement(T obj){
            lock (list_) {
                list_.Add(obj);
            }
        }

        public void RemoveElementAt(int index){
            lock (list_) {
                // Every later element moves down one index.
                list_.RemoveAt(index);
            }
        }
    }
}
