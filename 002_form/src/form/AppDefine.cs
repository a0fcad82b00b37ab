namespace form
{
	/// <summary>
	/// Indexes into the system save data's int table (AppData.sysSave_.ints).
	/// </summary>
	public class AppDefine
	{
		/// <summary>Scene effect mode: 1 draws with linear filtering, 0 favours speed.</summary>
		public const int SS_MAINGAMESCENEEFFECTMODE = 14;
	}
}
