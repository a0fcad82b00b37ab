/*
 * Keeps the community site's address as one compile-time constant.
 */
namespace bririlin.unity.system{
    /// <summary>The community site.</summary>
    public static class BririlinClub{
        public const string SITE_URL = "http://127.0.0.1/club/";
    }
}
