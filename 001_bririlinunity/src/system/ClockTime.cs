namespace bririlin.unity.system{
    /// <summary>
    /// Server time. This build has no time server: the local clock is the time, so there is
    /// nothing to refresh or release.
    /// </summary>
    public static class ClockTime{
        public static void UpdateServerTime(){
        }

        public static void Destroy(){
        }
    }
}
