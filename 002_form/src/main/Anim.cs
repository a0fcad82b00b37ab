namespace main
{
	/// <summary>
	/// Work tables shared by the drawing and game-logic code. Each is allocated by its first user
	/// and cleared with Init before it is reused.
	/// </summary>
	public static class Anim
	{
		public static int[] TUp_1;

		public static int[] TJump_1;

		public static int[][] TTop_1;

		public static int[] TPururu_1;

		public static int[] TUpDown_1;

		public static int[] TUpDown_2;

		public static int[] TNinki_1;

		public static int[] TEventGo_1;

		public static int[] TEventData_1;

		public static int[] TZisyaList_1;

		public static int[] TZyanruPointMax_1;

		public static int[] TNaiyoPointMax_1;

		public static int[][] TZyanruPointList_1;

		public static int[][] TNaiyoPointList_1;

		public static int[] TTargetList_1;

		public static int[] TBallList_1;

		public static int[] TData_1;

		public static int[] TList_1;

		/// <summary>Sets every element to 0.</summary>
		public static void Init(int[] table)
		{
			System.Array.Clear(table, 0, table.Length);
		}

		/// <summary>Sets every element of every row to 0.</summary>
		public static void Init(int[][] table)
		{
			for (int i = 0; i < table.Length; i++)
			{
				if (table[i] != null)
				{
					Init(table[i]);
				}
			}
		}
	}
}
