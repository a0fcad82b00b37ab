using bririlin.unity.native;

namespace bririlin.unity.util{
    /// <summary>Trophies, through the platform plugin.</summary>
    public static class Trophy{
        public static void Initialise(){
            BririlinPlugin.TrophyInitialise();
        }

        /// <summary>The plugin takes no trophy count, so there is nothing to pass on.</summary>
        public static void SetData(int trophyMax){
        }
    }
}
