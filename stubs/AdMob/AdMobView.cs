// Stand-in for the AdMob banner view: no banner, so it takes no height.
namespace bririlin.unity.ad{
    public static class AdMobView{
        public static int GetAdHeight(){
            return 0;
        }
    }
}
