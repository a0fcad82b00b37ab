namespace cfg
{
	/// <summary>
	/// The game's settings for this build. The framework's Config.Create copies the fields that
	/// share a name with Config (DEBUG, PRINT, PID, TRIAL_VERSION) into Config at start-up.
	/// Every server address points at this machine.
	/// </summary>
	public class MyConfig : bririlin.common.cfg.Config
	{
		public static new bool DEBUG = false;

		public static new bool PRINT = false;

		public static new bool TRIAL_VERSION = true;

		/// <summary>Product id sent with uploaded save data.</summary>
		public static new string PID = "202";

		/// <summary>Sharing (screenshot posting) is offered; BootForm turns it off for some builds.</summary>
		public static bool SHARE = true;

		/// <summary>Debug switches, read only when DEBUG is on (index 8 doubles the game speed).</summary>
		public static bool[] debugFlag_ = new bool[10];

		/// <summary>Set once the text tables have been read from the resource archive.</summary>
		public static int loadCount3_ = 0;

		/// <summary>Registration (licence) server asked at boot.</summary>
		public static string URL_REGIST = "http://127.0.0.1:8091/regist.php";

		/// <summary>The game's web site, opened from the menus.</summary>
		public static string URL_SITE = "http://127.0.0.1/";

		/// <summary>Base address of the save-upload server (ends in "/").</summary>
		public static string URL_SAVE_SERVER = "http://127.0.0.1:8090/";
	}
}
