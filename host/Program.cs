// The host: the short example program that plays Unity's part for the game (see Runner).
// Usage: Host [--data DIR] [--size WxH] [--fast] [script.txt]   (the script is read from stdin when no file is given)
using System;

namespace Host{
    public static class Program{
        public static int Main(string[] args){
            return Runner.Run(args, null, Console.Out, false);
        }
    }
}
