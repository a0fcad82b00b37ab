/*
 * Manages the form's lifecycle, state switching, zoom scale and a text-entry panel. Resume
 * re-reads held keys, and Finish releases the off-screen buffers, the timer task and the logout
 * listener. The scale methods keep scale_ inside a width-dependent range and derive the game area
 * from the view size. SetPanel edits the field chosen by PanelMode and stores the text only after
 * PostCheckName accepts it.
 */
using bririlin;
using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.surface;
using LTFramework;
using UnityEngine;

using bririlin.unity;
using java.lang;

namespace form 
{
	public partial class GameForm 
	{
		public override bool Resume() {
			base.Resume();
			// Keys still held as the form above closes are this form's now, so their release reaches it.
			oldKey_ = Canvas.GetInstance().GetKeyState();
			return true;
		}
		
		public override bool Finish () {
			base.Finish();
			if (apdat_.graOffScreen_ != null) {
        			apdat_.graOffScreen_.Dispose(false);
			}
			
			// Both references are nulled, so a second Finish skips the Dispose calls.
			apdat_.graOffScreen_ = null;
			if (apdat_.imgOffScreen_ != null) {
        			apdat_.imgOffScreen_.Dispose();
			}
			
			apdat_.imgOffScreen_ = null;
			if (microTaskId != -1) {
        			MonoSingleton<TimerTaskSystem>.Instance.DeleteTimerTask(microTaskId);
							// Resetting to -1 keeps a later Finish from deleting the same task
							// again.
							microTaskId = -1;
			}
			
			app_.ResetOrientation();
			
			EventManager.GetInstance().RemoveEventListener(bririlin.common.IEventType.EVENT_ID_LOGOUT);
			
			return true;
		}

		public void ChangeState(int state) {
			// Zeroing frame_ lets the new state count its frames from the start.
			frame_ = 0;
			dialog_ = null;
			state_ = state;
			isBuildTrack_ = false;
		}

		public void SetStateSoftLabel(int state) {
			// Each row holds two indices into AppData.softLabels_; a null row leaves the current
			// labels unchanged.
			int[] labels = GameForm.softLabels_[state];
			if (labels != null) {
				int leftIndex = labels[0];
				int rightIndex = labels[1];
				base.SetSoftLabel(main.AppData.softLabels_[leftIndex], main.AppData.softLabels_[rightIndex], (string) null, (string) null);
			}
		}

		public override bool OnTouchEvent(bririlin.unity.surface.TouchEvent e) {
			// Events from component 17 go to OnTouchCamera and return false; all others return
			// true.
			if (e.component.id == 17) {
				this.OnTouchCamera(e.type, e.component.value, e);
				return false;
			}
			return true;
		}

		public void OnTouchCamera(int type, int v, bririlin.unity.surface.TouchEvent e) {
			
		}

		int[] GetScaleRange() {
			// The array is shared and overwritten on each call, so read both values before calling
			// again.
			getScaleRange_tmp[0] = GetScaleMin();
			getScaleRange_tmp[1] = GetScaleMax();
			return getScaleRange_tmp;
		}

		int GetScaleMin() {
			// Views wider than 240 get a minimum of 75, narrower ones 60.
			if (view_.GetGameWidth() > 240) {
				return 75;
			}
			return 60;
		}

		int GetScaleMax() {
			return 200;
		}

		void SetScale(int scale) {
			int[] range = GetScaleRange();
			scale = main.AppData.Clamp(scale, range[0], range[1]);
			// An unchanged scale returns early, so ResetOffscreen runs only when the value
			// changes.
			if (scale == scale_) {
				return;
			}
			int width = GetGameWidth();
			int height = GetGameHeight();
			scale_ = scale;
			ResetOffscreen();
		}

		public int GetGameWidth() {
			// The view width is multiplied by 100 before dividing by scale_, so a
			// larger scale gives a narrower game area; scale_ must never be zero.
			GameWidth = view_.GetGameWidth() * 100 / scale_;
			return GameWidth;
		}

		public int GetGameHeight() {
			// VIEW_Y is removed before scaling: a 300-high view with VIEW_Y 20 at scale_ 200 gives
			// 280*100/200 = 140.
			GameHeight = (view_.GetGameHeight() - VIEW_Y) * 100 / scale_;
			return GameHeight;
		}

		public static string KaishaName {
			get {
				return kaishaName;
			}
			set {
				kaishaName = value;
			}
		}

		public void SetPanel(int slot = 0)
		{
			string Tiltle = string.Empty;
			string InputString = string.Empty;
			// Modes 1 and 3 pass a limit of 14, mode 2 passes 20.
			int maxNum = 14;
			if (PanelMode == 1)
			{
				Tiltle = LT("会社名");
				InputString = KaishaName;
			}
			else if (PanelMode == 2)
			{
				Tiltle = LT("ゲームタイトル");
				InputString = GameTitle[GameIndex];
				maxNum = 20;
			}
			else if (PanelMode == 3)
			{
				Tiltle = LT("ゲーム機");
				InputString = HardName[HardIndex];
			}
			panel.MainPanel mainPanel = new panel.MainPanel(Tiltle, InputString, maxNum);
			mainPanel.Show(bririlin.unity.ui.Canvas.GetInstance(), delegate (string result)
			{
				if (result != null)
				{
					// Only the text before the first backspace character is checked.
					string[] results = result.Split('\b');
					result = results[0];
					bool finalSuccess = false;
					string resultName = string.Empty;
					TelneDor.SafeManager.Instance.PostCheckName(result, delegate (int code, TelneDor.SafeManager.ReturnJsonObject data)
					{
						// Success needs code 200, status 0 and an inner code of 1, which keeps the
						// typed text, or 2, which stores the server's text instead.
						if (code == 200 && data.status == 0)
						{
							if(data.data.code == 1)
                            {
								finalSuccess = true;
								resultName = JString.New(result);
                            }
							else if (data.data.code == 2)
                            {
								finalSuccess = true;
								resultName = JString.New(data.data.text);
							}
						}
						if (finalSuccess)
						{
							//save result
							if (PanelMode == 1)
							{
								KaishaName = resultName;
							}
							else if (PanelMode == 2)
							{
								GameTitle[GameIndex] = resultName;
							}
							else if (PanelMode == 3)
							{
								HardName[HardIndex] = resultName;
							}
							PanelMode = 0;
							SoftKeyChange();
						}
						else
						{
							// A failed check stores nothing and clears PanelMode, just as a null
							// result from the panel does.
							FormManager.GetInstance().Push(SubForm.MakeDialog("内容含有敏感信息,请重试"));
							ModeFormZenkai = -1;
							PanelMode = 0;
						}
					});
				}
				else
				{
					ModeFormZenkai = -1;
					PanelMode = 0;
				}
			});
		}
	}
}
