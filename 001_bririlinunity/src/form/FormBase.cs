using bririlin.unity.surface;
using bririlin.unity.ui;

using System.Collections.Generic;

namespace bririlin.unity.form{
    /// <summary>
    /// One screen of the application. The form manager calls Init when the form is pushed,
    /// Update each frame while it is the top form, Draw each frame, Resume when the form above it
    /// is popped, and Finish when it leaves the manager.
    /// </summary>
    public class FormBase : TouchValueAccessor{
        // Key numbers the forms pass to their key handlers.
        public const int KEY_1 = 1;
        public const int KEY_2 = 2;
        public const int KEY_3 = 3;
        public const int KEY_4 = 4;
        public const int KEY_5 = 5;
        public const int KEY_6 = 6;
        public const int KEY_7 = 7;
        public const int KEY_107 = 107;

        protected internal int id_;
        protected internal FormManagerBase formManager_;

        // Touch values this form does not handle itself, by type.
        private readonly Dictionary<int, int> touchValues_ = new Dictionary<int, int>();

        public FormBase(int id){
            id_ = id;
        }

        public int GetId(){
            return id_;
        }

        public virtual bool Init(){
            return true;
        }

        public virtual bool Update(){
            return true;
        }

        public virtual void Draw(Graphics g){
        }

        public virtual bool Resume(){
            return true;
        }

        public virtual bool Finish(){
            return true;
        }

        public virtual int GetTouchValue(int type, int index){
            int value;
            lock (touchValues_) {
                return touchValues_.TryGetValue(type, out value) ? value : 0;
            }
        }

        public virtual void SetTouchValue(int type, int value){
            lock (touchValues_) {
                touchValues_[type] = value;
            }
        }

        public bool Push(FormBase form){
            return GetManager().Push(form);
        }

        /// <summary>Takes this form out of the manager; false if it is not there.</summary>
        public bool Pop(){
            return GetManager().Remove(this);
        }

        /// <summary>Whether this form is the top form.</summary>
        public bool Active(){
            return GetManager().GetTopForm() == this;
        }

        /// <summary>Soft labels left and right, then the two extra ones; null means none.</summary>
        public void SetSoftLabel(string left, string right, string left2, string right2){
            Canvas canvas = Canvas.GetInstance();
            canvas.SetSoftLabel(0, left);
            canvas.SetSoftLabel(1, right);
            canvas.SetSoftLabel(2, left2);
            canvas.SetSoftLabel(3, right2);
        }

        private FormManagerBase GetManager(){
            return (formManager_ != null) ? formManager_ : FormManagerBase.GetInstance();
        }
    }
}
