using bririlin.unity.surface;
using bririlin.unity.util;

using UnityEngine;

namespace bririlin.unity.ui{
    /// <summary>
    /// The screen: soft labels, the key state and the touch input of the surfaces.
    /// Keys are masks 1 &lt;&lt; code (KEY_0..9 = 0..9, * 10, # 11, LEFT 16, UP 17, RIGHT 18, DOWN 19,
    /// SELECT 20, SOFT1 21, SOFT2 22, the phone's back key 31: Escape). DecideKeyState, once a frame,
    /// fixes the state the frame sees: held keys, the keys pressed since the last frame (pulse) and
    /// the repeat (the pulse, then every repeat interval while held).
    /// </summary>
    public class Canvas{
        private static Canvas instance_;

        /// <summary>Frame number of the latest OpenBrowser.</summary>
        public static int lastOpenBrowserFrame_ = -1;

        private static readonly KeyCode[] KEY_CODES = {
            KeyCode.Alpha0, KeyCode.Alpha1, KeyCode.Alpha2, KeyCode.Alpha3, KeyCode.Alpha4,
            KeyCode.Alpha5, KeyCode.Alpha6, KeyCode.Alpha7, KeyCode.Alpha8, KeyCode.Alpha9,
            KeyCode.KeypadMultiply, KeyCode.Hash,
            KeyCode.LeftArrow, KeyCode.UpArrow, KeyCode.RightArrow, KeyCode.DownArrow,
            KeyCode.Return, KeyCode.F1, KeyCode.F2, KeyCode.Escape,
        };
        private static readonly int[] KEY_BITS = {
            0, 1, 2, 3, 4, 5, 6, 7, 8, 9,
            10, 11,
            16, 17, 18, 19,
            20, 21, 22, 31,
        };

        /// <summary>Set while touches are being ignored; IApplication clears it once no finger is down.</summary>
        public bool touchCancel_;

        internal SurfaceManagerBase surfaceManager_;

        private IApplication app_;
        private Graphics graphics_;
        private readonly object lock_ = new object();

        private readonly string[] softLabels_ = new string[4];
        private bool linearFilter_;

        private int state_;
        private int pulse_;
        private int repeat_;
        private int held_;
        private int latch_;
        private readonly int[] holdFrames_ = new int[32];
        private int repeatInterval_ = 10;
        private int doubleInterval_ = 4;

        private SurfaceBase touchSurface_;

        public static Canvas GetInstance(){
            if (instance_ == null) {
                instance_ = new Canvas();
            }
            return instance_;
        }

        public void SetDisplayCurrent(IApplication app){
            app_ = app;
        }

        public int GetWidth(){
            return (app_ != null) ? app_.GetWidth() : Screen.width;
        }

        public int GetHeight(){
            return (app_ != null) ? app_.GetHeight() : Screen.height;
        }

        /// <summary>The screen's Graphics. What is drawn needs no ending call.</summary>
        public Graphics BeginPaint(){
            if (graphics_ == null) {
                graphics_ = new Graphics();
            }
            return graphics_;
        }

        public SurfaceManagerBase GetSurfaceManager(){
            return surfaceManager_;
        }

        public bool IsLinearFilterEnable(){
            return linearFilter_;
        }

        public void SetLinearFilterEnable(bool enable){
            linearFilter_ = enable;
        }

        /// <summary>No screen cursor mode on this build.</summary>
        public bool IsScreenCursor(){
            return false;
        }

        /// <summary>Waits until no other thread is in the key or touch processing.</summary>
        public void LockAndUnlock(){
            lock (lock_) {
            }
        }

        /// <summary>Opens the address in the browser (Application.OpenURL); the frame is noted.</summary>
        public static void OpenBrowser(string url){
            Application.OpenURL(url);
            IApplication app = IApplication.GetCurrentApp();
            lastOpenBrowserFrame_ = (app != null) ? app.GetTotalFrames() : 0;
        }

        /// <summary>Keeps the screen from sleeping while on.</summary>
        public static void BackLight(bool on){
            Screen.sleepTimeout = on ? SleepTimeout.NeverSleep : SleepTimeout.SystemSetting;
        }

        // ---------------------------------------------------------------
        // Soft labels: 0 left, 1 right, 2 and 3 the extra ones; null is no label
        // ---------------------------------------------------------------

        public void SetSoftLabel(int index, string label){
            softLabels_[index] = label;
        }

        public string GetSoftLabel(int index){
            return softLabels_[index];
        }

        public string GetSoftLabelL(){
            return softLabels_[0];
        }

        public string GetSoftLabelR(){
            return softLabels_[1];
        }

        /// <summary>The surfaces read the labels each time they draw, so nothing is left to refresh.</summary>
        public void UpdateSoftLabel(){
        }

        // ---------------------------------------------------------------
        // Keys
        // ---------------------------------------------------------------

        /// <summary>
        /// Fixes this frame's key state: keys held on the keyboard, keys held by KeyDown, and keys
        /// pressed (KeyDown, KeyClick) since the last call even if already let go.
        /// </summary>
        public void DecideKeyState(){
            lock (lock_) {
                int now = PollKeys() | held_ | latch_;
                latch_ = 0;
                pulse_ = now & ~state_;
                repeat_ = 0;
                for (int i = 0; i < 32; i++) {
                    int bit = 1 << i;
                    if ((now & bit) == 0) {
                        holdFrames_[i] = 0;
                    } else if ((pulse_ & bit) != 0) {
                        holdFrames_[i] = 0;
                        repeat_ |= bit;
                    } else {
                        holdFrames_[i]++;
                        if (repeatInterval_ > 0 && holdFrames_[i] % repeatInterval_ == 0) {
                            repeat_ |= bit;
                        }
                    }
                }
                state_ = now;
            }
        }

        public bool CheckKeyPulse(int key){
            return (pulse_ & key) != 0;
        }

        public bool CheckKeyRepeat(int key){
            return (repeat_ & key) != 0;
        }

        public bool CheckKeyState(int key){
            return (state_ & key) != 0;
        }

        /// <summary>The state fixed by the last DecideKeyState.</summary>
        public int GetKeyState(){
            return state_;
        }

        /// <summary>The keys held right now, without waiting for DecideKeyState.</summary>
        public int GetKeypadState(){
            lock (lock_) {
                return PollKeys() | held_ | latch_;
            }
        }

        /// <summary>Drops this frame's pulses and repeats and the presses not yet decided.</summary>
        public void ClearKeyBuffer(){
            lock (lock_) {
                pulse_ = 0;
                repeat_ = 0;
                latch_ = 0;
                for (int i = 0; i < holdFrames_.Length; i++) {
                    holdFrames_[i] = 0;
                }
            }
        }

        /// <summary>Frames between repeats of a held key.</summary>
        public void SetKeyRepeatInterval(int frames){
            repeatInterval_ = frames;
        }

        /// <summary>Frames within which a second press counts as a double press.</summary>
        public void SetKeyDoubleInterval(int frames){
            doubleInterval_ = frames;
        }

        /// <summary>Presses keys: held until KeyUp when hold is set, otherwise for one decided frame.</summary>
        public void KeyDown(int key, bool hold){
            lock (lock_) {
                latch_ |= key;
                if (hold) {
                    held_ |= key;
                }
            }
        }

        public void KeyUp(int key){
            lock (lock_) {
                held_ &= ~key;
            }
        }

        /// <summary>Presses keys for one decided frame.</summary>
        public void KeyClick(int key){
            KeyDown(key, false);
        }

        /// <summary>Lets go of every key held by KeyDown and cancels the touch in progress.</summary>
        internal void ReleaseAll(){
            lock (lock_) {
                held_ = 0;
                latch_ = 0;
                touchCancel_ = true;
                CancelTouch();
            }
        }

        private static int PollKeys(){
            int keys = 0;
            for (int i = 0; i < KEY_CODES.Length; i++) {
                if (Input.GetKey(KEY_CODES[i])) {
                    keys |= 1 << KEY_BITS[i];
                }
            }
            return keys;
        }

        // ---------------------------------------------------------------
        // Touch
        // ---------------------------------------------------------------

        /// <summary>
        /// Turns the current mouse event (Event.current: down, drag, up; position in pixels from
        /// the top-left) into a touch on the surfaces. A press goes to the top-most surface with a
        /// touch area under it, else to the top-most surface under it; that surface keeps the
        /// touch until it is let go.
        /// </summary>
        public void OnInputUpdate(){
            Event ev = Event.current;
            if (ev == null) {
                return;
            }
            float x = ev.mousePosition.x;
            float y = ev.mousePosition.y;
            lock (lock_) {
                if (touchCancel_) {
                    CancelTouch();
                    return;
                }
                switch (ev.type) {
                case EventType.MouseDown:
                    CancelTouch();
                    touchSurface_ = FindSurface(x, y);
                    if (touchSurface_ != null) {
                        touchSurface_.BeginTouch(x, y);
                    }
                    break;
                case EventType.MouseDrag:
                    if (touchSurface_ != null) {
                        touchSurface_.MoveTouch(x, y);
                    }
                    break;
                case EventType.MouseUp:
                    if (touchSurface_ != null) {
                        SurfaceBase s = touchSurface_;
                        touchSurface_ = null;
                        s.EndTouch(x, y);
                    }
                    break;
                }
            }
        }

        /// <summary>Called once a frame by the form loop: a touch being held gets its HOLD event.</summary>
        internal void HoldTouch(){
            lock (lock_) {
                if (touchSurface_ != null) {
                    touchSurface_.HoldTouch();
                }
            }
        }

        private SurfaceBase FindSurface(float x, float y){
            if (surfaceManager_ == null) {
                return null;
            }
            java.util.Vector<SurfaceBase> list = surfaceManager_.GetSurfaceList();
            SurfaceBase under = null;
            for (int i = list.Size() - 1; i >= 0; i--) {
                SurfaceBase s = list.ElementAt(i);
                if (!s.Contains(x, y)) {
                    continue;
                }
                if (s.HitTest(x, y) != null) {
                    return s;
                }
                if (under == null) {
                    under = s;
                }
            }
            return under;
        }

        private void CancelTouch(){
            if (touchSurface_ != null) {
                SurfaceBase s = touchSurface_;
                touchSurface_ = null;
                s.CancelTouch();
            }
        }
    }
}
