// Stand-in for the AdMob ads SDK plugin: this build shows no ads.
namespace bririlin.unity.ad{
    public static class AdMobPlugin{
        public static void Init(){
        }
    }
}
