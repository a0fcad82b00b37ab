namespace main
{
	/// <summary>
	/// Names and addresses used when sending save data to the support server.
	/// </summary>
	public class NetSystem
	{
		/// <summary>The device the game runs on, as the platform reports it.</summary>
		public static string PLATFROM_NAME
		{
			get
			{
				string name = bririlin.unity.ui.IApplication.GetProperty("Platform");
				return (name == null) ? string.Empty : name;
			}
		}

		/// <summary>Base address of the save-upload server; callers append the script name.</summary>
		public static string SP_OUT_URL = cfg.MyConfig.URL_SAVE_SERVER;
	}
}
