// Stand-in for the Unity engine: UnityEngine.Input, fed by the host (from another thread while a frame waits).
using System.Collections.Generic;

namespace UnityEngine{
    public static class Input{
        private static readonly HashSet<KeyCode> keys_ = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> lastKeys_ = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> unread_ = new HashSet<KeyCode>();
        private static bool mouse_;
        private static bool lastMouse_;

        /// <summary>Pointer position in pixels, origin bottom-left.</summary>
        public static Vector3 mousePosition { get; private set; }

        public static int touchCount{
            get { return 0; }
        }

        public static bool GetKey(KeyCode key){
            lock (keys_){
                unread_.Remove(key);
                return keys_.Contains(key);
            }
        }

        public static bool GetKeyDown(KeyCode key){
            lock (keys_){
                return keys_.Contains(key) && !lastKeys_.Contains(key);
            }
        }

        public static bool GetKeyUp(KeyCode key){
            lock (keys_){
                return !keys_.Contains(key) && lastKeys_.Contains(key);
            }
        }

        public static bool GetMouseButton(int button){
            return button == 0 && mouse_;
        }

        public static bool GetMouseButtonDown(int button){
            return button == 0 && mouse_ && !lastMouse_;
        }

        public static bool GetMouseButtonUp(int button){
            return button == 0 && !mouse_ && lastMouse_;
        }

        // Host side.

        public static void SetKey(KeyCode key, bool down){
            lock (keys_){
                if (down ? keys_.Add(key) : keys_.Remove(key)){
                    unread_.Add(key);
                }
            }
        }

        /// <summary>Whether GetKey has read every key changed since it was set.</summary>
        public static bool Seen{
            get {
                lock (keys_){
                    return unread_.Count == 0;
                }
            }
        }

        /// <summary>Left button state and position; x, y in pixels from the top-left, as GUI uses.</summary>
        public static void SetMouse(bool down, float x, float y){
            mouse_ = down;
            mousePosition = new Vector3(x, Screen.height - y, 0);
        }

        /// <summary>The current state becomes the previous one for GetKeyDown/Up and GetMouseButtonDown/Up.</summary>
        public static void NextFrame(){
            lock (keys_){
                lastKeys_.Clear();
                lastKeys_.UnionWith(keys_);
            }
            lastMouse_ = mouse_;
        }
    }
}
