// Stand-in for the account/server service: no one is signed in, so GetInstance() is null.
using System;

namespace bririlin.unity.system{
    public class BririlinBase{
        private BririlinBase(){
        }

        public static BririlinBase GetInstance(){
            return null;
        }

        public static void ExecuteAsyncConnects(){
        }

        public bool IsLogin(){
            return false;
        }

        public int GetAsyncConnectNum(){
            return 0;
        }

        public IDisposable ReadyConnection(){
            return null;
        }

        public void Save(){
        }

        public void Finish(){
        }
    }
}
