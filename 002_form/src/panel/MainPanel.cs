namespace panel
{
	using System;

	using Canvas = bririlin.unity.ui.Canvas;
	using IApplication = bririlin.unity.ui.IApplication;
	using Language = bririlin.unity.util.Language;

	/// <summary>
	/// Text input panel (company, game and console names). It uses the application's own input
	/// panel (Config.GUI_INPUTPANEL): the panel is drawn and driven by IApplication while the
	/// forms keep running, and the result is handed to the callback once it closes.
	/// </summary>
	public class MainPanel
	{
		/// <summary>Called with the entered text, or null when the input was cancelled.</summary>
		public delegate void OnFinishMethod(string name);

		private readonly string title_;

		private readonly string initial_;

		private readonly int maxLen_;

		private IApplication app_;

		private OnFinishMethod method_;

		public MainPanel(string title, string initial, int maxLen)
		{
			title_ = title;
			initial_ = (initial == null) ? string.Empty : initial;
			maxLen_ = maxLen;
		}

		/// <summary>
		/// Opens the panel. The result is checked once per frame; the callback runs on the frame
		/// the panel closes. Text longer than the maximum length is cut.
		/// </summary>
		public void Show(Canvas canvas, OnFinishMethod method)
		{
			app_ = IApplication.GetCurrentApp();
			method_ = method;
			app_.StartGUI_Input(title_, initial_, 0, Language.LT("OK"), Language.LT("キャンセル"));
			app_.Updated += OnUpdated;
		}

		private void OnUpdated(object sender, EventArgs e)
		{
			if (!app_.IsEndGUI())
			{
				return;
			}
			app_.Updated -= OnUpdated;
			string result = null;
			// Result 1 is OK, 2 is Cancel.
			if (app_.GetGUI_Result() == 1)
			{
				result = app_.GetGUI_InputText();
				if (result == null)
				{
					result = string.Empty;
				}
				if (maxLen_ > 0 && result.Length > maxLen_)
				{
					result = result.Substring(0, maxLen_);
				}
			}
			if (method_ != null)
			{
				method_(result);
			}
		}
	}
}
