// Test helper: starts the real app through the host's loop on a fresh data folder.
using System;
using System.Collections.Generic;
using System.IO;
using Host;

namespace Game.Tests{
    public static class App{
        /// <summary>A new empty data folder.</summary>
        public static string NewDataFolder(){
            string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Starts the app (Awake, Start) on the data folder, frames run without waiting.</summary>
        public static void Start(string dataFolder){
            Runner.Start(new[] { "--data", dataFolder }, true);
        }

        /// <summary>Runs script lines through the host and returns what `screen` lines printed.</summary>
        public static string Run(params string[] lines){
            StringWriter output = new StringWriter();
            foreach (string line in lines){
                Runner.Execute(line, output);
            }
            return output.ToString();
        }
    }
}
