// Test helper: starts the real app through the host's loop on a fresh data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using bririlin.unity.surface;
using Host;
using form;
using Xunit;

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
            NewProcess();
            Runner.Start(new[] { "--data", dataFolder }, true);
        }

        /// <summary>A new process starts with no forms and the game not yet installed in memory.</summary>
        public static void NewProcess(){
            bririlin.unity.form.FormManagerBase.GetInstance()?.RemoveAllForms();
            main.AppData.GetInstance()?.frmGame_?.ResetInstance();
            form.GameForm.GameInstall = 0;
        }

        /// <summary>Runs frames until the condition holds or the frames run out; returns whether it held.</summary>
        public static bool RunUntil(Func<bool> condition, int frames = 400){
            for (int i = 0; i < frames && !UnityEngine.Application.QuitRequested; i++){
                if (condition()){
                    return true;
                }
                Run("wait 1");
            }
            return condition();
        }

        /// <summary>A data folder whose system data has registration done (UPD_COUNT 30), as a successful
        /// registration leaves it: the first launch creates the system data and ends at the check, then
        /// this call writes the count.</summary>
        public static string RegisteredDataFolder(){
            string data = NewDataFolder();
            Start(data);
            RunUntil(() => false, 200);
            main.AppData app = main.AppData.GetInstance();
            app.sysSave_.ints[(int)main.AppData.INTEGER.UPD_COUNT] = 30;
            app.SaveSystem();
            return data;
        }

        /// <summary>NoticeForm's close button: back to the list from a notice, closed from the list.</summary>
        public const int NOTICE_CLOSE = 0x270000;

        /// <summary>Starts the app on a registered data folder and runs it until the title is on top.</summary>
        public static void StartToTitle(string data){
            Start(data);
            ToTitle();
        }

        /// <summary>Runs the app until the title is on top, closing the notices that open over it (they
        /// stay unread); returns whether the title is on top.</summary>
        public static bool ToTitle(){
            bririlin.unity.form.FormManagerBase forms = bririlin.unity.form.FormManagerBase.GetInstance();
            RunUntil(() => forms.GetTopForm() is form.TitleForm || forms.GetTopForm() is form.NoticeForm);
            if (forms.GetTopForm() is form.NoticeForm){
                Run("wait 2");
                Tap(NOTICE_CLOSE);
            }
            return forms.GetTopForm() is form.TitleForm;
        }

        /// <summary>Taps the middle of the touch area with this value that the last frame drew.</summary>
        public static void Tap(int value){
            surface.GameView view = surface.GameView.GetInstance();
            List<TouchComponent> areas = (List<TouchComponent>)typeof(SurfaceBase).GetField("components_", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            TouchComponent c;
            lock (areas){
                c = areas.Find(a => a.value == value);
            }
            float scale = view.GetScaleRatio() / 100;
            Run("tap " + (int)(view.GetX() + (c.x + c.w / 2) * scale) + " " + (int)(view.GetY() + (c.y + c.h / 2) * scale), "wait 2");
        }

        /// <summary>From the title through the company-name dialog with a random name into the office.</summary>
        public static void StartNewGame(string data){
            App.StartToTitle(data);
            App.Run("key Return", "wait 2");
            Assert.Equal(122, GameForm.ModeForm);
            App.Tap(Touch.TYPE_RANDOMNAME);
            App.Tap(Touch.TYPE_NICK_NEW_START);
        }

        /// <summary>Reads the help talks (SELECT) and closes what they open (back) until the office screen is free.</summary>
        public static void ReadTalks(){
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 14));
            Assert.True(App.RunUntil(() => GameForm.ModeForm == 0 || App.Run(GameForm.ModeForm == 14 ? "key Return" : "key F2", "wait 3") == null, 200));
        }

        /// <summary>A new game on the free office screen (help talks read), on this data folder or a new
        /// registered one; returns the folder.</summary>
        public static string Office(string data = null){
            data = data ?? RegisteredDataFolder();
            StartNewGame(data);
            ReadTalks();
            return data;
        }

        /// <summary>Lets the weeks run, reading talks, notices, news and reports (SELECT), until the condition
        /// holds.</summary>
        public static bool Advance(Func<bool> condition, int frames = 20000){
            return RunUntil(() => condition() || Run(Array.IndexOf(new[] { 14, 15, 25, 35, 37, 49 }, GameForm.ModeForm) >= 0 ? "key Return" : "wait 1", "wait 2") == null, frames);
        }

        /// <summary>After the first week, 社員 › 雇用する with the second drive; runs until its candidates are listed.</summary>
        public static void Recruit(){
            Assert.True(Advance(() => GameForm.TimeDay >= 1 && GameForm.ModeForm == 0 && GameForm.ModeMenu == 0));
            OpenMenu(1, 2);
            Run("key DownArrow", "wait 2", "key Return", "wait 3");
            Assert.True(Advance(() => GameForm.ModeForm == 19 && GameForm.FormPageNow == 2));
        }

        /// <summary>Hires this many of a drive's first candidates as a player does; returns them once they
        /// sit at their desks.</summary>
        public static int[] Hire(int count){
            Recruit();
            int[] staff = new int[count];
            for (int i = 0; i < count; i++){
                staff[i] = GameForm.KoyoList[GameForm.StatusX];
                Run("key Return", "wait 3");
                Assert.True(Advance(() => GameForm.ModeForm != 14));
            }
            if (GameForm.ModeForm == 19){
                Run("key F2", "wait 3", "key Return", "wait 3");
            }
            Assert.True(Advance(() => Array.TrueForAll(staff, s => GameForm.ObjecPoint[GameForm.ChairMainObjec[GameForm.SyainMyDesk[s]]] == GameForm.SyainHuman[s]), 3000));
            return staff;
        }

        /// <summary>Opens the side menu (SOFT2), its row `side`, then row `row` of that menu, moving with DOWN.</summary>
        public static void OpenMenu(int side, int row){
            Run("key F2", "wait 3");
            Assert.Equal(1, GameForm.ModeMenu);
            for (int i = 0; i < 7 && GameForm.MenuSubY != side; i++){
                Run("key DownArrow", "wait 2");
            }
            Run("key Return", "wait 3");
            for (int i = 0; i < 5 && GameForm.StatusY != row; i++){
                Run("key DownArrow", "wait 2");
            }
            Run("key Return", "wait 3");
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
