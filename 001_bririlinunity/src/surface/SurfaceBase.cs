using bririlin.unity.form;
using bririlin.unity.ui;

using System.Collections.Generic;

namespace bririlin.unity.surface{
    /// <summary>
    /// A rectangle of the screen with its own scale. It keeps the touch areas registered while it
    /// draws, and turns the touch that Canvas hands it into TouchEvents: the hooks registered by
    /// forms see each event first (the latest hook first), and any hook returning false keeps it
    /// from the rest and from OnTouchEvent.
    /// </summary>
    public class SurfaceBase{
        public delegate bool OnTouchEventDelegate(TouchEvent e);

        private class Hook{
            public object owner;
            public OnTouchEventDelegate method;
        }

        private readonly List<TouchComponent> components_ = new List<TouchComponent>();
        private readonly List<Hook> hooks_ = new List<Hook>();

        private int x_;
        private int y_;
        private int width_;
        private int height_;
        private float scaleRatio_ = 100;

        private bool touching_;
        private TouchComponent downComponent_;
        private TouchComponent overComponent_;

        /// <summary>Position of the latest touch, in the surface's units.</summary>
        public int lastTouchX;
        public int lastTouchY;

        protected SurfaceBase(){
        }

        /// <summary>A game surface shows the forms; other surfaces draw themselves.</summary>
        public virtual bool IsGameSurface(){
            return true;
        }

        // ---------------------------------------------------------------
        // Layout
        // ---------------------------------------------------------------

        /// <summary>Place on the screen, in pixels.</summary>
        public void SetBounds(int x, int y, int width, int height){
            x_ = x;
            y_ = y;
            width_ = width;
            height_ = height;
        }

        public int GetX(){
            return x_;
        }

        public int GetY(){
            return y_;
        }

        public int GetWidth(){
            return width_;
        }

        public int GetHeight(){
            return height_;
        }

        /// <summary>Percent: at 200 one unit of the surface is two pixels.</summary>
        public void SetScaleRatio(float scaleRatio){
            scaleRatio_ = scaleRatio;
        }

        public float GetScaleRatio(){
            return scaleRatio_;
        }

        public virtual int GetGameWidth(){
            return (int)(width_ * 100 / scaleRatio_);
        }

        public virtual int GetGameHeight(){
            return (int)(height_ * 100 / scaleRatio_);
        }

        // ---------------------------------------------------------------
        // Drawing
        // ---------------------------------------------------------------

        /// <summary>
        /// A game surface draws the forms, bottom one first, in its own units. Other surfaces
        /// override this.
        /// </summary>
        public virtual void Draw(Graphics g){
            FormManagerBase fm = FormManagerBase.GetInstance();
            if (!IsGameSurface() || fm == null) {
                return;
            }
            g.SetRenderRect(x_, y_, width_, height_);
            g.Scale(scaleRatio_);
            try {
                fm.DrawForms(g);
            } finally {
                g.Scale(100);
                g.ClearRenderRect();
                g.ClearClip();
            }
        }

        /// <summary>After the screen turns, a touch in progress and the old areas are dropped.</summary>
        public virtual void RotateClear(){
            CancelTouch();
            ClearTouchComponent();
        }

        // ---------------------------------------------------------------
        // Touch areas
        // ---------------------------------------------------------------

        /// <summary>Adds an area in the surface's units; an empty area is not added and gives null.</summary>
        public TouchComponent AddTouchComponent(int id, int x, int y, int w, int h, int value, TouchOption option){
            if (w <= 0 || h <= 0) {
                return null;
            }
            TouchComponent c = new TouchComponent(id, x, y, w, h, value, option);
            lock (components_) {
                components_.Add(c);
            }
            return c;
        }

        public void ClearTouchComponent(){
            lock (components_) {
                components_.Clear();
            }
        }

        /// <summary>Whether the touch in progress began on a component with this id.</summary>
        public bool CheckFirstTouch(int id){
            return touching_ && downComponent_ != null && downComponent_.id == id;
        }

        public bool CheckFirstTouch(int id, int value){
            return CheckFirstTouch(id) && downComponent_.value == value;
        }

        /// <summary>Whether the touch in progress is now on a component with this id.</summary>
        public bool CheckTouch(int id){
            return touching_ && overComponent_ != null && overComponent_.id == id;
        }

        public bool IsTouch(){
            return touching_;
        }

        // ---------------------------------------------------------------
        // Touch events
        // ---------------------------------------------------------------

        public void RegistTouchEventHook(object owner, OnTouchEventDelegate method){
            UnregistTouchEventHook(owner);
            Hook hook = new Hook();
            hook.owner = owner;
            hook.method = method;
            lock (hooks_) {
                hooks_.Add(hook);
            }
        }

        public void UnregistTouchEventHook(object owner){
            lock (hooks_) {
                hooks_.RemoveAll(h => h.owner == owner);
            }
        }

        /// <summary>Gets the events no hook kept.</summary>
        protected virtual void OnTouchEvent(TouchEvent e){
        }

        /// <summary>Whether the screen point (pixels) is on the surface.</summary>
        internal bool Contains(float px, float py){
            return x_ <= px && px < x_ + width_ && y_ <= py && py < y_ + height_;
        }

        /// <summary>
        /// The smallest area under the screen point (a button inside a row or over a whole-screen
        /// area), the last added of equal ones, or null.
        /// </summary>
        internal TouchComponent HitTest(float px, float py){
            float lx = (px - x_) * 100 / scaleRatio_;
            float ly = (py - y_) * 100 / scaleRatio_;
            TouchComponent hit = null;
            lock (components_) {
                for (int i = components_.Count - 1; i >= 0; i--) {
                    TouchComponent c = components_[i];
                    if (c.Contains(lx, ly) && (hit == null || c.w * c.h < hit.w * hit.h)) {
                        hit = c;
                    }
                }
            }
            return hit;
        }

        internal void BeginTouch(float px, float py){
            SetLastTouch(px, py);
            touching_ = true;
            downComponent_ = HitTest(px, py);
            overComponent_ = downComponent_;
            if (downComponent_ != null) {
                Fire(downComponent_, TouchEvent.TYPE_DOWN);
                Fire(downComponent_, TouchEvent.TYPE_SELECT);
            }
        }

        internal void MoveTouch(float px, float py){
            if (!touching_) {
                return;
            }
            SetLastTouch(px, py);
            TouchComponent c = IsDragging() ? Latest(downComponent_) : HitTest(px, py);
            if (c != null && !c.IsSame(overComponent_)) {
                Fire(c, TouchEvent.TYPE_SELECT);
            }
            overComponent_ = c;
            if (c != null) {
                Fire(c, TouchEvent.TYPE_HOLD);
            }
        }

        /// <summary>Once a frame while the touch is held, HOLD goes to the component under it.</summary>
        internal void HoldTouch(){
            if (!touching_ || overComponent_ == null) {
                return;
            }
            TouchComponent c = Find(overComponent_);
            if (c != null) {
                Fire(c, TouchEvent.TYPE_HOLD);
            }
        }

        internal void EndTouch(float px, float py){
            if (!touching_) {
                return;
            }
            SetLastTouch(px, py);
            TouchComponent down = (downComponent_ != null) ? Latest(downComponent_) : null;
            TouchComponent c = IsDragging() ? down : HitTest(px, py);
            touching_ = false;
            downComponent_ = null;
            overComponent_ = null;
            if (down != null) {
                if (down.IsSame(c)) {
                    Fire(c, TouchEvent.TYPE_CLICK);
                    Fire(c, TouchEvent.TYPE_DECIDE);
                }
                Fire(down, TouchEvent.TYPE_UP);
            }
        }

        internal void CancelTouch(){
            if (!touching_) {
                return;
            }
            TouchComponent down = (downComponent_ != null) ? Latest(downComponent_) : null;
            touching_ = false;
            downComponent_ = null;
            overComponent_ = null;
            if (down != null) {
                Fire(down, TouchEvent.TYPE_CANCEL);
            }
        }

        private bool IsDragging(){
            return downComponent_ != null && downComponent_.option != null && downComponent_.option.drag != null;
        }

        /// <summary>The area as registered by the latest draw, or null if it is gone.</summary>
        private TouchComponent Find(TouchComponent c){
            lock (components_) {
                for (int i = components_.Count - 1; i >= 0; i--) {
                    if (components_[i].IsSame(c)) {
                        return components_[i];
                    }
                }
            }
            return null;
        }

        private TouchComponent Latest(TouchComponent c){
            TouchComponent latest = Find(c);
            return (latest != null) ? latest : c;
        }

        private void SetLastTouch(float px, float py){
            lastTouchX = (int)((px - x_) * 100 / scaleRatio_);
            lastTouchY = (int)((py - y_) * 100 / scaleRatio_);
        }

        private void Fire(TouchComponent c, int type){
            TouchEvent e = new TouchEvent(c, type, lastTouchX, lastTouchY);
            Hook[] hooks;
            lock (hooks_) {
                hooks = hooks_.ToArray();
            }
            for (int i = hooks.Length - 1; i >= 0; i--) {
                if (!hooks[i].method(e)) {
                    return;
                }
            }
            OnTouchEvent(e);
        }
    }
}
