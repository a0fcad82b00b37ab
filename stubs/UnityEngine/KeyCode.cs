// Stand-in for the Unity engine: UnityEngine.KeyCode (Unity's values; the keys the game and host use).
namespace UnityEngine{
    public enum KeyCode{
        None = 0,
        Backspace = 8,
        Return = 13,
        Escape = 27,
        Hash = 35,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        KeypadMultiply = 268,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        F1 = 282,
        F2 = 283,
    }
}
