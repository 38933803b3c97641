namespace Messages
{
	/// <summary>
	/// Fourteen independent flags, all false on construction.
	/// </summary>
	internal class RunningTaskFlags
	{
		public bool Option1;

		public bool Option2;

		public bool Option3;

		public bool Option4;

		public bool Option5;

		public bool Option6;

		public bool Option7;

		public bool Option8;

		public bool Option9;

		public bool Option10;

		public bool Option11;

		public bool Option12;

		public bool Option13;

		public bool Option14;
	}
}
