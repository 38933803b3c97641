/*
 * Pairs a link mode with a text description, both freely settable.
 */
namespace Messages
{
	internal class LinkOptions
	{
		private LinkMode2 mode;

		private string description;

		public LinkMode2 Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		public LinkOptions()
		{
			mode = LinkMode2.Unknown;
			description = "";
		}

		/// <summary>
		/// Leaves description null, unlike the parameterless constructor, which sets it to empty.
		/// </summary>
		public LinkOptions(LinkMode2 mode)
		{
			this.mode = mode;
		}

		public LinkOptions(LinkMode2 mode, string description)
		{
			this.mode = mode;
			this.description = description;
		}
	}
}
