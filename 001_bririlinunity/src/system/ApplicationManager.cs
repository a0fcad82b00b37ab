using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace bririlin.unity.system{
    /// <summary>
    /// The game assembly, and a backup of its static fields so that a package can be started
    /// again from its initial values.
    /// </summary>
    public static class ApplicationManager{
        /// <summary>The assembly of a package loaded at run time; null when the game is built in.</summary>
        public static Assembly Current;

        /// <summary>The assembly that holds the game (and its Config subclass).</summary>
        public static string currentAssemblyName = "Assembly-CSharp";

        private static readonly Dictionary<Assembly, List<KeyValuePair<FieldInfo, object>>> backups_ = new Dictionary<Assembly, List<KeyValuePair<FieldInfo, object>>>();

        public static bool CheckBackupedStaticFields(Assembly assembly){
            return backups_.ContainsKey(assembly);
        }

        /// <summary>Keeps the value of every writable static field (arrays copied).</summary>
        public static void BackupStaticFields(Assembly assembly){
            List<KeyValuePair<FieldInfo, object>> list = new List<KeyValuePair<FieldInfo, object>>();
            foreach (FieldInfo f in StaticFields(assembly)) {
                list.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
            }
            backups_[assembly] = list;
        }

        /// <summary>Puts back the values kept by BackupStaticFields.</summary>
        public static void RestoreStaticFields(Assembly assembly){
            if (!backups_.TryGetValue(assembly, out List<KeyValuePair<FieldInfo, object>> list)) {
                return;
            }
            foreach (KeyValuePair<FieldInfo, object> kv in list) {
                kv.Key.SetValue(null, Copy(kv.Value));
            }
        }

        private static object Copy(object value){
            Array a = value as Array;
            return a != null ? a.Clone() : value;
        }

        private static IEnumerable<FieldInfo> StaticFields(Assembly assembly){
            Type[] types;
            try {
                types = assembly.GetTypes();
            } catch (ReflectionTypeLoadException e) {
                types = e.Types.Where(t => t != null).ToArray();
            }
            foreach (Type t in types) {
                if (t.ContainsGenericParameters) {
                    continue;
                }
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    if (!f.IsLiteral && !f.IsInitOnly) {
                        yield return f;
                    }
                }
            }
        }
    }
}
