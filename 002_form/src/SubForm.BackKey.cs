/*
 * Back-key handling and shared static data for SubForm. ProcessBackKey reads the static
 * GameForm.ModeForm and, for certain modes and pages, sets GameForm.KeyFlag to 7, sometimes also
 * setting a value such as EventYesNo, YesNoX, StatusX or StatusY first. It returns true in every
 * case. The rest of this part holds a loop-counter getter and static tables and flags.
 */
namespace form
{
	public partial class SubForm : MyFormBase
	{
		public int GetLoopCounter()
		{
			return this.loopCounter_;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// The checks are separate ifs, but each tests a different ModeForm value, so at most one
		/// branch runs. For example, ModeForm 43 with FormPageNow 1 matches none of them, so
		/// nothing changes and only true is returned.
		/// </summary>
		public override bool ProcessBackKey()
		{
			if (GameForm.ModeForm == 14 || GameForm.ModeForm == 25 || GameForm.ModeForm == 37)
			{
				if (GameForm.EventActionMode == 2)
				{
					GameForm.EventYesNo = 1;
				}
				GameForm.KeyFlag = 7;
			}
			if (GameForm.ModeForm == 56)
			{
				GameForm.KeyFlag = 7;
			}
			if (GameForm.ModeForm == 15)
			{
				GameForm.KeyFlag = 7;
				GameForm.YesNoX = 1;
			}
			if (GameForm.ModeForm == 47 && GameForm.FormPageNow == 1)
			{
				GameForm.KeyFlag = 7;
			}
			if (GameForm.ModeForm == 27)
			{
				GameForm.KeyFlag = 7;
			}
			if (GameForm.ModeForm == 43)
			{
				if (GameForm.FormPageNow == 0)
				{
					GameForm.StatusX = 1;
					GameForm.KeyFlag = 7;
				}
				else if (GameForm.FormPageNow == 2 || GameForm.FormPageNow == 3 || GameForm.FormPageNow == 4)
				{
					GameForm.KeyFlag = 7;
				}
			}
			if (GameForm.ModeForm == 44)
			{
				GameForm.StatusY = 0;
				GameForm.KeyFlag = 7;
			}
			if (GameForm.ModeForm == 53 || GameForm.ModeForm == 49)
			{
				GameForm.KeyFlag = 7;
			}
			if (GameForm.ModeForm == 52)
			{
				GameForm.KeyFlag = 7;
			}
			return true;
		}

		/// <summary>
		/// Seven rows, each holding three ints.
		/// </summary>
		private static readonly int[][] configData_ = new int[][]
		{
			new int[]
			{
				0,
				3,
				13
			},
			new int[]
			{
				0,
				0,
				13
			},
			new int[]
			{
				0,
				0,
				13
			},
			new int[]
			{
				0,
				3,
				0
			},
			new int[]
			{
				0,
				3,
				0
			},
			new int[]
			{
				0,
				0,
				13
			},
			new int[]
			{
				0,
				3,
				13
			}
		};

		public static int fukiDebugId = 0;

		public static string[] dev_category = new string[]
		{
			"おもしろさ",
			"独創性",
			"ｸﾞﾗﾌｨｯｸ",
			"ｻｳﾝﾄﾞ",
			"ﾊﾞｸﾞ"
		};

		public static bool touchFlag = true;
	}
}
