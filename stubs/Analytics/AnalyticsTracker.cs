// Stand-in for the analytics service: nothing is sent.
namespace bririlin.unity.analytics{
    public static class AnalyticsTracker{
        public static void Setup(){
        }

        public static void DispatchPageView(){
        }
    }
}
