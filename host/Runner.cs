// The host's loop, playing Unity's part: it makes the app's GameObject with the main.AppData component,
// calls Awake and Start as Unity does, then runs frames at the rate the app asks for (Application.targetFrameRate,
// 20 a second until it asks; each: Update, LateUpdate, OnGUI once per input event, then once for Repaint),
// fed by a script, until the app quits or the script ends.
// Script lines: `key NAME` (pressed one frame, released the next), `hold NAME N` (pressed N frames, then
// released), `tap X Y` (mouse down one frame at X,Y from the top-left, up the next), `wait N` (N frames),
// `screen` (prints the last Repaint's texts, `x,y text` top to bottom, then `--`); blank and # lines skipped.
// NAME may join keys with + (Alpha9+Return), pressed and released together.
// Frames run on a thread of their own, the only one that runs the app's frames (Awake and Start too); a line
// queues its frames' input and waits for them. While a Run waits for the next line it goes on with frames
// without input at the app's rate, as Unity does, unless it is fast and reads a script file; fast, a line's
// own frames run without waiting. A frame that does not end (the app waits in it, polling the keys) gets the
// key lines' input as they come, each change once the app has read the last one.
// Tests drive the same loop: Run with a script, or Start and then Execute line by line.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UEvent = UnityEngine.Event;

namespace Host{
    public static class Runner{
        private const int DefaultRate = 20;
        // A frame that runs this long is held: the app waits in it.
        private const int HeldMillis = 1000;
        private const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private static readonly Stopwatch clock_ = new Stopwatch();
        private static readonly List<UEvent> events_ = new List<UEvent>();
        // The input of each frame to come (null: none); its lock guards the frame thread's state below.
        private static readonly Queue<Action> steps_ = new Queue<Action>();
        private static MethodInfo update_, lateUpdate_, onGUI_;
        private static Thread thread_;
        private static long nextFrameAt_, queued_, taken_, done_, frameBegan_ = -1;
        private static bool fast_, launch_, idle_;

        /// <summary>The app component (a main.AppData).</summary>
        public static MonoBehaviour App { get; private set; }

        /// <summary>Frames run since Start.</summary>
        public static int Frames { get; private set; }

        /// <summary>The texts drawn in the last Repaint, as `screen` prints them.</summary>
        public static List<string> LastScreen { get; } = new List<string>();

        /// <summary>Starts the app, then plays the script (when null: the file named in args, else stdin);
        /// fast runs the lines' frames without waiting (all frames, for a script file). Returns 0, or 2 for a bad
        /// argument or script line.</summary>
        public static int Run(string[] args, TextReader script, TextWriter output, bool fast){
            int number = 0;
            try {
                string path = Start(args, fast);
                using (TextReader file = script == null && path != null ? File.OpenText(path) : null){
                    TextReader reader = script ?? file ?? Console.In;
                    string line;
                    Idle(!fast_ || file == null);
                    try {
                        while (!Application.QuitRequested && (line = reader.ReadLine()) != null){
                            number++;
                            Execute(line, output);
                        }
                    } finally {
                        Idle(false);
                    }
                }
                return 0;
            } catch (Exception e) when (e is FormatException || e is ArgumentException || e is IOException){
                Console.Error.WriteLine("host: " + (number > 0 ? "line " + number + ": " : "") + e.Message);
                return 2;
            }
        }

        /// <summary>Applies the arguments (--data DIR, --size WxH, --fast, script path), makes the app and
        /// calls its Awake and Start. Returns the script path, or null.</summary>
        public static string Start(string[] args, bool fast){
            string path = null, data = Application.persistentDataPath;
            int width = 480, height = 800;
            fast_ = fast;
            for (int i = 0; i < args.Length; i++){
                if ((args[i] == "--data" || args[i] == "--size") && i + 1 == args.Length){
                    throw new FormatException(args[i] + " wants a value");
                } else if (args[i] == "--data"){
                    data = args[++i];
                } else if (args[i] == "--size"){
                    string[] wh = args[++i].Split('x');
                    if (wh.Length != 2 || !int.TryParse(wh[0], out width) || !int.TryParse(wh[1], out height)){
                        throw new FormatException("--size wants WxH, e.g. 480x800");
                    }
                } else if (args[i] == "--fast"){
                    fast_ = true;
                } else if (args[i].StartsWith("--") || path != null){
                    throw new FormatException("unknown argument " + args[i]);
                } else {
                    path = args[i];
                }
            }
            Directory.CreateDirectory(data);
            Application.persistentDataPath = Path.GetFullPath(data);
            Application.streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
            Application.QuitRequested = false;
            Screen.width = width;
            Screen.height = height;
            Frames = 0;
            lock (LastScreen){
                LastScreen.Clear();
            }
            lock (steps_){
                steps_.Clear();
                events_.Clear();
                queued_ = taken_ = done_ = 0;
                launch_ = true;
                if (thread_ == null){
                    thread_ = new Thread(Loop) { IsBackground = true, Name = "frames" };
                    thread_.Start();
                }
                Monitor.PulseAll(steps_);
                while (launch_){
                    Monitor.Wait(steps_);
                }
            }
            clock_.Restart();
            nextFrameAt_ = 0;
            return path;
        }

        // While set (a Run waiting for its lines), frames run on without input; when cleared, the frame
        // that runs ends first, unless it is held.
        private static void Idle(bool idle){
            lock (steps_){
                idle_ = idle;
                Monitor.PulseAll(steps_);
                while (!idle && frameBegan_ >= 0 && !Held()){
                    Monitor.Wait(steps_, 10);
                }
            }
        }

        // The frame thread: makes the app when Start asks, else runs a frame when one is due, with the next
        // queued input. A key changed while a frame was held that the app has not read yet gets a frame first.
        private static void Loop(){
            bool gated = false;
            while (true){
                bool launch;
                lock (steps_){
                    while (!launch_ && !Due()){
                        Monitor.Wait(steps_);
                    }
                    if (!launch_ && Paced()){
                        long wait;
                        while ((wait = nextFrameAt_ - clock_.ElapsedMilliseconds) > 0 && Paced()){
                            Monitor.Wait(steps_, (int)wait);
                        }
                        nextFrameAt_ = Math.Max(nextFrameAt_, clock_.ElapsedMilliseconds) + 1000 / Rate();
                    }
                    launch = launch_;
                    if (!launch && !Due()){
                        continue;
                    }
                    if (!launch && steps_.Count > 0){
                        gated = !gated && !Input.Seen;
                        if (!gated){
                            steps_.Dequeue()?.Invoke();
                            taken_++;
                        }
                    }
                    frameBegan_ = clock_.ElapsedMilliseconds;
                }
                if (launch){
                    Launch();
                } else {
                    Frame();
                }
                lock (steps_){
                    launch_ &= !launch;
                    done_ = taken_;
                    frameBegan_ = -1;
                    Monitor.PulseAll(steps_);
                }
            }
        }

        // A frame is due when input is queued, or while idle, until the app quits.
        private static bool Due(){
            return !Application.QuitRequested && (steps_.Count > 0 || idle_);
        }

        // The next frame waits for its time, unless it is fast and has input.
        private static bool Paced(){
            return !fast_ || steps_.Count == 0;
        }

        private static bool Held(){
            return frameBegan_ >= 0 && clock_.ElapsedMilliseconds - frameBegan_ >= HeldMillis;
        }

        private static int Rate(){
            return Application.targetFrameRate > 0 ? Application.targetFrameRate : DefaultRate;
        }

        // Makes the app's GameObject anew and calls its Awake and Start, as loading the start scene does.
        private static void Launch(){
            if (App != null){
                UnityEngine.Object.Destroy(App.gameObject);
            }

            App = new GameObject("App").AddComponent<main.AppData>();
            update_ = Find("Update");
            lateUpdate_ = Find("LateUpdate");
            onGUI_ = Find("OnGUI");
            Call(Find("Awake"));
            Call(Find("Start"));
        }

        /// <summary>Runs one script line; screen prints to output.</summary>
        public static void Execute(string line, TextWriter output){
            string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#")){
                return;
            }
            int words = w[0] == "hold" || w[0] == "tap" ? 3 : w[0] == "key" || w[0] == "wait" ? 2 : 1;
            if (w.Length != words){
                throw new FormatException(w[0] + " wants " + (words - 1) + " argument(s)");
            }
            List<Action> frames = new List<Action>();
            switch (w[0]){
                case "key":
                case "hold":
                    KeyCode[] keys = w[1].Split('+').Select(k => (KeyCode)Enum.Parse(typeof(KeyCode), k)).ToArray();
                    frames.Add(() => Array.ForEach(keys, k => Input.SetKey(k, true)));
                    for (int n = w[0] == "key" ? 1 : int.Parse(w[2]); n > 1; n--){
                        frames.Add(null);
                    }
                    frames.Add(() => Array.ForEach(keys, k => Input.SetKey(k, false)));
                    break;
                case "tap":
                    float x = float.Parse(w[1], Inv), y = float.Parse(w[2], Inv);
                    frames.Add(() => Mouse(EventType.MouseDown, x, y));
                    frames.Add(() => Mouse(EventType.MouseUp, x, y));
                    break;
                case "wait":
                    for (int n = int.Parse(w[1]); n > 0; n--){
                        frames.Add(null);
                    }
                    break;
                case "screen":
                    lock (LastScreen){
                        foreach (string text in LastScreen){
                            output.WriteLine(text);
                        }
                    }
                    output.WriteLine("--");
                    output.Flush();
                    break;
                default:
                    throw new FormatException("unknown command " + w[0]);
            }
            Play(frames);
        }

        // Queues the frames' input and waits until they have run, or the app has quit and its last frame has
        // ended. While a frame is held, each input in turn is applied at once, when the app has read the keys
        // the last one changed; a frame without input waits for the held one to end.
        private static void Play(List<Action> frames){
            lock (steps_){
                frames.ForEach(steps_.Enqueue);
                long last = queued_ += frames.Count;
                Monitor.PulseAll(steps_);
                while (done_ < last && !(Application.QuitRequested && frameBegan_ < 0) && !(Held() && taken_ >= last)){
                    if (Held() && steps_.Count > 0 && steps_.Peek() != null && Input.Seen){
                        steps_.Dequeue()();
                        taken_++;
                    } else {
                        Monitor.Wait(steps_, 10);
                    }
                }
            }
        }

        private static void Mouse(EventType type, float x, float y){
            Input.SetMouse(type == EventType.MouseDown, x, y);
            events_.Add(new UEvent { type = type, mousePosition = new Vector2(x, y) });
        }

        private static void Frame(){
            Time.Advance(1f / Rate());
            Call(update_);
            Call(lateUpdate_);
            UEvent[] events;
            lock (steps_){
                events = events_.ToArray();
                events_.Clear();
            }
            foreach (UEvent e in events){
                UEvent.current = e;
                Call(onGUI_);
            }
            GUI.DrawnTexts.Clear();
            UEvent.current = new UEvent { type = EventType.Repaint };
            Call(onGUI_);
            UEvent.current = null;
            lock (LastScreen){
                LastScreen.Clear();
                LastScreen.AddRange(GUI.DrawnTexts.OrderBy(t => t.Y).ThenBy(t => t.X).Select(t =>
                    t.X.ToString("0.##", Inv) + "," + t.Y.ToString("0.##", Inv) + " " + (t.Text ?? "").Replace("\n", "\\n")));
            }
            Input.NextFrame();
            Frames++;
            // A scene load (the app's switch of save data) ends at the start scene, which makes the app anew.
            if (UnityEngine.SceneManagement.SceneManager.LoadedScene != null){
                UnityEngine.SceneManagement.SceneManager.LoadedScene = null;
                Launch();
            }
        }

        // The method Unity would call: the most derived one of that name, at any access level.
        private static MethodInfo Find(string name){
            for (Type t = App.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType){
                MethodInfo m = t.GetMethod(name, AnyInstance, null, Type.EmptyTypes, null);
                if (m != null){
                    return m;
                }
            }
            return null;
        }

        // As in Unity, an exception is logged and the next call goes on.
        private static void Call(MethodInfo method){
            try {
                method?.Invoke(App, null);
            } catch (TargetInvocationException e){
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
