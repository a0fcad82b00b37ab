// Stand-in for the account login page: it is never opened.
namespace bririlin.unity.system{
    public static class BririlinAccount{
        public static bool IsOpendLoginPage = false;

        public static void Resume(){
        }
    }
}
