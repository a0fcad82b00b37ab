// Stand-in for the framework's Java-side plugin bridge.
namespace java.native{
    public static class JavaPlugin{
        /// <summary>
        /// Starts the Java side of the plugin on Android. This build has no Java side, so there is
        /// nothing to start: a no-op.
        /// </summary>
        public static void Init(){
        }
    }
}
