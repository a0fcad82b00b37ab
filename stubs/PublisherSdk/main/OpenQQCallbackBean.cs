// Stand-in for the publisher SDK's JSON reply to its open-QQ-group and store-jump calls.
using System;

namespace main{
    [Serializable]
    public class OpenQQCallbackBean{
        /// <summary>"1" means the SDK managed it.</summary>
        public string code;
    }
}
