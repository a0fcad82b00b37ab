// Stand-in for the support server that receives uploaded save data (NetSystem.SP_OUT_URL + "save.php"):
// a local HTTP server that stores each posted part (file=info or save, index, date) in a folder.
// Usage: SaveServer PORT FOLDER
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace SaveServer{
    public sealed class Server : IDisposable{
        private readonly HttpListener listener_ = new HttpListener();
        private readonly string folder_;

        /// <summary>Listens on 127.0.0.1:port; each POST to save.php is stored as FOLDER/DATE/FILE_INDEX.</summary>
        public Server(int port, string folder){
            folder_ = folder;
            Directory.CreateDirectory(folder);
            listener_.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener_.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve(){
            while (listener_.IsListening){
                HttpListenerContext c;
                try {
                    c = listener_.GetContext();
                } catch (Exception) {
                    return;
                }
                string file = c.Request.QueryString["file"], index = c.Request.QueryString["index"];
                string date = (c.Request.QueryString["date"] ?? "").Trim('(', ')');
                bool ok = c.Request.HttpMethod == "POST" && c.Request.Url.AbsolutePath == "/save.php"
                    && (file == "info" || file == "save") && int.TryParse(index, out _) && date.Length > 0 && date.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
                if (ok){
                    string dir = Path.Combine(folder_, date);
                    Directory.CreateDirectory(dir);
                    using (FileStream f = File.Create(Path.Combine(dir, file + "_" + index))){
                        c.Request.InputStream.CopyTo(f);
                    }
                }
                c.Response.StatusCode = ok ? 200 : 400;
                c.Response.Close();
            }
        }

        public void Dispose(){
            listener_.Close();
        }

        public static void Main(string[] args){
            int port = 0;
            if (args.Length != 2 || !int.TryParse(args[0], out port)){
                Console.Error.WriteLine("usage: SaveServer PORT FOLDER");
                Environment.Exit(2);
            }
            using (new Server(port, args[1])){
                Console.WriteLine("save server on 127.0.0.1:" + port + ", storing in " + args[1]);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
