namespace form
{
	/// <summary>
	/// Form ids that the form manager and the pad tell apart.
	/// </summary>
	public class FormId
	{
		/// <summary>Sub forms (menus, dialogs) and MenuForm share this id.</summary>
		public const int FORM_SUB = 4;
	}
}
