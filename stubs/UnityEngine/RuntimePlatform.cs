// Stand-in for the Unity engine: UnityEngine.RuntimePlatform.
namespace UnityEngine{
    public enum RuntimePlatform{
        WindowsPlayer = 2,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
    }
}
