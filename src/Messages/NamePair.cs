namespace Messages
{
	internal class NamePair
	{
		private string first;

		private string second;

		public string First
		{
			get
			{
				return first;
			}
			set
			{
				first = value;
			}
		}

		public string Second
		{
			get
			{
				return second;
			}
			set
			{
				second = value;
			}
		}

		/// <summary>
		/// Neither name is checked, so either may be null.
		/// </summary>
		public NamePair(string firstName, string secondName)
		{
			First = firstName;
			Second = secondName;
		}
	}
}
