using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;

using System;
using System.Collections.Generic;
using System.Reflection;

namespace bririlin.unity.form{
    /// <summary>
    /// The stack of forms and the form loop. The application has one manager: the game's
    /// subclass, which becomes the instance when it is created. Each frame the application calls
    /// Update (from its OnUpdate) and Draw (from its OnDraw, inside OnGUI's Repaint).
    /// </summary>
    public class FormManagerBase{
        public enum CallMethodType{
            Suspend,
            Resume,
        }

        private static FormManagerBase instance_;

        private readonly List<FormBase> forms_ = new List<FormBase>();
        private FormBase current_;
        private int targetFps_ = 30;
        private bool pause_;

        private int fps_;
        private int fpsCount_;
        private long fpsTime_;

        protected FormManagerBase(){
            instance_ = this;
        }

        /// <summary>The manager created last; null before one is created.</summary>
        public static FormManagerBase GetInstance(){
            return instance_;
        }

        // ---------------------------------------------------------------
        // Stack (index 0 is the bottom form)
        // ---------------------------------------------------------------

        public int Count{
            get {
                lock (forms_) {
                    return forms_.Count;
                }
            }
        }

        public int GetFormsNum(){
            return Count;
        }

        public FormBase GetForm(int index){
            lock (forms_) {
                return forms_[index];
            }
        }

        public FormBase GetTopForm(){
            lock (forms_) {
                return (forms_.Count > 0) ? forms_[forms_.Count - 1] : null;
            }
        }

        /// <summary>The form whose Init, Update, Draw, Resume or Finish is running; otherwise the top form.</summary>
        public FormBase GetCurrentForm(){
            return (current_ != null) ? current_ : GetTopForm();
        }

        /// <summary>Puts the form on top and calls its Init.</summary>
        public bool Push(FormBase form){
            if (form == null) {
                return false;
            }
            form.formManager_ = this;
            lock (forms_) {
                forms_.Add(form);
            }
            Run(form, form.Init);
            return true;
        }

        /// <summary>Takes the top form off, calls its Finish and resumes the form below.</summary>
        public bool Pop(){
            FormBase top = GetTopForm();
            return top != null && Remove(top);
        }

        internal bool Remove(FormBase form){
            bool top;
            lock (forms_) {
                int index = forms_.IndexOf(form);
                if (index < 0) {
                    return false;
                }
                top = (index == forms_.Count - 1);
                forms_.RemoveAt(index);
            }
            Run(form, form.Finish);
            if (top) {
                Resume();
            }
            return true;
        }

        /// <summary>
        /// Makes form the current form of the screen: it takes the place of the bottom form, which
        /// is finished; the forms pushed over it (menus, dialogs) stay and close themselves. The
        /// new form gets Init, or Resume when resume is set. Nothing happens when it is current.
        /// </summary>
        public void ChangeCurrentForm(FormBase form, bool resume = false){
            FormBase old;
            form.formManager_ = this;
            lock (forms_) {
                old = (forms_.Count > 0) ? forms_[0] : null;
                if (old == form) {
                    return;
                }
                if (old == null) {
                    forms_.Add(form);
                } else {
                    forms_[0] = form;
                }
            }
            if (old != null) {
                Run(old, old.Finish);
            }
            if (resume) {
                Run(form, form.Resume);
            } else {
                Run(form, form.Init);
            }
        }

        /// <summary>Takes every form off, top one first, and finishes each.</summary>
        public void RemoveAllForms(){
            FormBase[] forms;
            lock (forms_) {
                forms = forms_.ToArray();
                forms_.Clear();
            }
            for (int i = forms.Length - 1; i >= 0; i--) {
                try {
                    Run(forms[i], forms[i].Finish);
                } catch (Exception e) {
                    Log.Info(e);
                }
            }
        }

        /// <summary>Resumes the top form.</summary>
        public virtual void Resume(){
            FormBase top = GetTopForm();
            if (top != null) {
                Run(top, top.Resume);
            }
        }

        /// <summary>
        /// Calls the form's method named after type (Suspend, Resume) if it has one, with arg as
        /// its only argument when arg is given. Returns what the method returns, or null.
        /// </summary>
        public object DoMethod(FormBase form, CallMethodType type, object arg){
            Type[] types = (arg == null) ? Type.EmptyTypes : new Type[]{ arg.GetType() };
            MethodInfo m = form.GetType().GetMethod(type.ToString(), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, types, null);
            if (m == null) {
                return null;
            }
            object[] args = (arg == null) ? new object[0] : new object[]{ arg };
            return Run(form, () => m.Invoke(form, args));
        }

        /// <summary>Passes an application event to every form that is an IEventHandler.</summary>
        public static void ProcessEvent(AppEventType type){
            FormManagerBase fm = instance_;
            if (fm == null) {
                return;
            }
            FormBase[] forms;
            lock (fm.forms_) {
                forms = fm.forms_.ToArray();
            }
            foreach (FormBase form in forms) {
                IEventHandler handler = form as IEventHandler;
                if (handler != null) {
                    handler.OnEvent(type.ToString(), null);
                }
            }
        }

        // ---------------------------------------------------------------
        // Form loop
        // ---------------------------------------------------------------

        /// <summary>
        /// One frame of logic: decides the key state and sends a held touch its HOLD event, then
        /// (unless paused or empty) PreUpdate, the top form's Update, Updated.
        /// </summary>
        public void Update(){
            Canvas canvas = Canvas.GetInstance();
            canvas.DecideKeyState();
            canvas.HoldTouch();
            CountFps();
            if (pause_ || Count == 0) {
                return;
            }
            PreUpdate();
            FormBase top = GetTopForm();
            if (top != null) {
                Run(top, top.Update);
            }
            Updated();
        }

        /// <summary>
        /// One frame of drawing on the screen's Graphics: PreDraw, the surfaces (the game surface
        /// draws the forms), Drawn. Without a surface manager the forms are drawn directly.
        /// </summary>
        public void Draw(){
            Canvas canvas = Canvas.GetInstance();
            Graphics g = canvas.BeginPaint();
            PreDraw();
            SurfaceManagerBase sm = canvas.GetSurfaceManager();
            if (sm != null) {
                sm.Draw(g);
            } else {
                DrawForms(g);
            }
            Drawn();
        }

        /// <summary>Draws every form, bottom one first.</summary>
        internal void DrawForms(Graphics g){
            FormBase[] forms;
            lock (forms_) {
                forms = forms_.ToArray();
            }
            foreach (FormBase form in forms) {
                Run(form, () => {
                    form.Draw(g);
                    return true;
                });
            }
        }

        /// <summary>
        /// Forms ask for the forms below them to be drawn too. Nothing stays on screen between
        /// frames on this build, so Draw already draws every form each frame.
        /// </summary>
        public void DrawAllForms(){
        }

        protected virtual void PreUpdate(){
        }

        protected virtual void Updated(){
        }

        protected virtual void PreDraw(){
        }

        protected virtual void Drawn(){
        }

        // ---------------------------------------------------------------
        // State
        // ---------------------------------------------------------------

        /// <summary>The form loop's frame rate, which the app asks the engine for.</summary>
        public void SetTargetFps(int fps){
            targetFps_ = fps;
            UnityEngine.Application.targetFrameRate = fps;
        }

        public int GetTargetFps(){
            return targetFps_;
        }

        /// <summary>Update calls counted over the last whole second.</summary>
        public int GetFps(){
            return fps_;
        }

        public bool IsPause(){
            return pause_;
        }

        /// <summary>While paused, Update runs no form; drawing goes on.</summary>
        public void SetPause(bool pause){
            pause_ = pause;
        }

        /// <summary>The application lost focus: held keys are let go and a touch in progress is cancelled.</summary>
        public void Deactivate(){
            Canvas.GetInstance().ReleaseAll();
        }

        /// <summary>No screen capture on this build.</summary>
        public bool IsCapturing(){
            return false;
        }

        /// <summary>No screen capture on this build: the request is only logged.</summary>
        public void Capture(SurfaceBase view, string[] sizes, string name, bool share, bool save){
            Log.Info("Capture: no screen capture on this build");
        }

        private void CountFps(){
            long now = java.lang.JSystem.CurrentTimeMillis();
            fpsCount_++;
            if (now - fpsTime_ >= 1000) {
                fps_ = (fpsTime_ == 0) ? 0 : fpsCount_;
                fpsCount_ = 0;
                fpsTime_ = now;
            }
        }

        private T Run<T>(FormBase form, Func<T> call){
            FormBase last = current_;
            current_ = form;
            try {
                return call();
            } finally {
                current_ = last;
            }
        }
    }
}
