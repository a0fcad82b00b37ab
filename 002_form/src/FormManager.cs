/*
 * Drives the form loop through one shared manager. Before each update it records which form is on
 * top; after the update it counts loops, forwards the back key to the top form and retunes the
 * frame rate to the current form's sleepWait_.
 */
namespace form
{

	using Config = bririlin.common.cfg.Config;

	using FormBase = bririlin.unity.form.FormBase;
	using FormManagerBase = bririlin.unity.form.FormManagerBase;
	using AppData = main.AppData;
	public class FormManager : FormManagerBase
	{
		internal FormManager() : base()
		{

            SetTargetFps(20);
            lastTopFormId_ = -1;
            lastTopFormType_ = -1;
		}

		private static FormManager instance_ = null;
		
		/// <summary>
		/// Created on the first call and reused afterwards.
		/// </summary>
		public static FormManager GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new FormManager();
			}
			return instance_;
		}

		/// <summary>
		/// The top form's id and, for id 4, its type and character index; -1 means nothing has been
		/// recorded yet.
		/// </summary>
		private int lastTopFormId_;
		private int lastTopFormType_;
		private int lastTopFormChara_;

		/// <summary>
		/// Advanced in Updated; (int.MaxValue - 1 + 1) % int.MaxValue is 0, so it stays between 0
		/// and int.MaxValue - 1.
		/// </summary>
		public int loopCounter_;

		public override void Resume()
		{
			base.Resume();
		}

		protected override void PreUpdate()
		{
			base.PreUpdate();

			//TOPフォームを記録 開いたとき用
			FormBase topForm = GetTopForm();
			// MenuForm and SubForm share id 4 and are told apart by ToString; every id-4 form that
			// is not a MenuForm must be a SubForm for the cast to succeed.
			if (topForm.GetId() == 4)
			{
				if (topForm.ToString().Equals("MenuForm"))
				{
					MenuForm m = (MenuForm) topForm;
					lastTopFormType_ = m.type_;
				}
				else
				{
					form.SubForm m = (form.SubForm) topForm;
					lastTopFormType_ = m.type_;
					lastTopFormChara_ = m.humanCharaIndex_;
				}
			}

			lastTopFormId_ = topForm.GetId();
		}

		protected override void Updated()
		{
			AppData apdat = AppData.GetInstance();

			//ループ
			loopCounter_ = (loopCounter_ + 1) % int.MaxValue;
			// The back key's press goes to the top form once its Update has read this frame's keys.
			MyFormBase top = GetTopForm() as MyFormBase;
			if (top != null && bririlin.unity.ui.Canvas.GetInstance().CheckKeyPulse(int.MinValue))
			{
				top.ProcessBackKey();
			}
			// The loop's target follows the frame rate the current form asks for.
			MyFormBase current = GetCurrentForm() as MyFormBase;
			if (current != null)
			{
				SetTargetFps(current.sleepWait_);
			}

			base.Updated();

		}

		protected override void PreDraw()
		{
			base.PreDraw();
		}

		protected override void Drawn()
		{

			base.Drawn();
		}
	}

}
