using System;
using bririlin.common.cfg;
using bririlin.unity.native;
using java.lang;

namespace bririlin.unity.ui{
    /// <summary>
    /// A message box: type 0, 1, 2 OK; 3 yes/no; 4 yes/no/abort. Results are those of
    /// IApplication's IMGUI dialog: 1 OK, 4 yes, 8 no, 2 abort.
    /// With Config.GUI_DIALOG the box is IApplication's IMGUI dialog (StartGUI_Dialog), answered
    /// in OnGUI with the keys or the buttons. Show() waits for the answer when called from another
    /// thread. On the UI thread a box that asks (types 3 and 4) waits too, reading the keys itself
    /// as the frame would (LEFT/RIGHT move, SELECT picks, and that press is used up); a box that
    /// only tells returns -1 there (no answer yet, as BririlinPlugin.ShowDialog does) and stays up.
    /// Show(onClose) runs onClose in the first update after the box is answered.
    /// </summary>
    public class Dialog{
        private readonly int type_;
        private readonly string title_;
        private string text_ = "";

        public Dialog(int type, string title){
            type_ = type;
            title_ = title;
        }

        public void SetText(string text){
            text_ = text;
        }

        public int Show(){
            if (!Config.GUI_DIALOG){
                return BririlinPlugin.ShowDialog(type_, title_, text_);
            }
            return ShowGUI(type_, title_, text_, null);
        }

        public void Show(Action onClose){
            if (!Config.GUI_DIALOG){
                Show();
                if (onClose != null){
                    onClose();
                }
                return;
            }
            IApplication app = IApplication.GetCurrentApp();
            StartGUI(app, type_, title_, text_, null);
            EventHandler check = null;
            check = delegate {
                if (app.GetGUI_Result() != 0){
                    app.Updated -= check;
                    if (onClose != null){
                        onClose();
                    }
                }
            };
            app.Updated += check;
        }

        /// <summary>
        /// The editor's dialog program, which this build does not have. "dialog" (type, title,
        /// message[, buttons]) shows the IMGUI dialog and gives its result as text. For "ime"
        /// (text) and "input" (title, text, ...) there is no editor, so the text comes back
        /// unchanged; "lang" chooses nothing.
        /// </summary>
        public static string[] ShowUnityDialog(string kind, params object[] args){
            switch (kind){
            case "dialog":
                string cmds = args.Length > 3 ? (string)args[3] : null;
                return new string[] { ShowGUI((int)args[0], (string)args[1], (string)args[2], cmds).ToString() };
            case "ime":
                return new string[] { (string)args[0] };
            case "input":
                return new string[] { (string)args[1], (string)args[1] };
            default:
                return new string[2];
            }
        }

        private static int ShowGUI(int type, string title, string text, string cmds){
            IApplication app = IApplication.GetCurrentApp();
            StartGUI(app, type, title, text, cmds);
            if (app.CheckUiThread()){
                if (type != 3 && type != 4){
                    return -1;
                }
                Canvas canvas = Canvas.GetInstance();
                do {
                    JThread.Sleep(10);
                    canvas.DecideKeyState();
                } while (!app.IsEndGUI());
                canvas.ClearKeyBuffer();
            }
            while (app.GetGUI_Result() == 0){
                JThread.Sleep(10);
            }
            return app.GetGUI_Result();
        }

        private static void StartGUI(IApplication app, int type, string title, string text, string cmds){
            app.RunOnUiThread(delegate {
                app.StartGUI_Dialog(type, title, text, cmds);
            }, true);
        }
    }
}
