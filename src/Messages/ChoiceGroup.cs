using System;
using System.Collections.Generic;

namespace Messages
{
	//////////////////////////////////////////////////////////////////
	// Class ChoiceItem
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class ChoiceItem holds an enum with index and value.
	/// </summary>
	internal class ChoiceItem
	{
		private int code = 0;

		private string label = string.Empty;

		/// <summary>
		/// Code and label are fixed at construction; there are no setters.
		/// </summary>
		public ChoiceItem(int i, string v)
		{
			this.code = i;
			this.label = v;
		}

		public Int32 Code
		{
			get { return code; }
		}

		public String Label
		{
			get { return label; }
		}
	}

	//////////////////////////////////////////////////////////////////
	// Class ChoiceGroupBase
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class ChoiceGroupBase defines the definition of enumerations
	/// </summary>
	internal abstract class ChoiceGroupBase
	{
		/// <summary>
		/// the id of the enumeration
		/// </summary>
		public abstract Int32 GroupId {get;}
		/// <summary>
		/// The name of the enumeration
		/// </summary>
		public abstract string GroupName { get;}
		/// <summary>
		/// the list of items
		/// </summary>
		public abstract ChoiceItem[] Items { get;}
	}

	//////////////////////////////////////////////////////////////////
	// Class ChoiceGroup
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class ChoiceGroup defines the standard implementation of an
	/// enum. It should be used for all standard enumeration definitions
	/// </summary>
	internal class ChoiceGroup : ChoiceGroupBase
	{
		/// <summary>
		/// the list of enumerations
		/// </summary>
		protected List<ChoiceItem> itemList = new List<ChoiceItem>();

		/// <summary>
		/// the id of the enumeration
		/// </summary>
		protected int groupIdField = -1;

		/// <summary>
		/// the name of the enumeration
		/// </summary>
		protected string groupNameField = string.Empty;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="i">the id of the enumeration</param>
		/// <param name="as_typename">the name of the enumeration</param>
		public ChoiceGroup(int i, string as_typename)
		{
			this.groupIdField = i;
			this.groupNameField = as_typename;
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="i">the id of the enumeration</param>
		/// <param name="as_typename">the name of the enumeration</param>
		/// <param name="items">the items of the enumeration</param>
		public ChoiceGroup(int i, string as_typename, ChoiceItem[] items) : this(i, as_typename)
		{
			// AddRange throws ArgumentNullException when items is null; duplicate codes are kept
			// as given.
			itemList.AddRange(items);
		}

		/// <summary>
		/// the id of the enumeration
		/// </summary>
		public override Int32 GroupId
		{
			get { return groupIdField; }
		}

		public override string GroupName
		{
			get { return groupNameField; }
		}

		public override ChoiceItem[] Items
		{
			// Returns a copy each time, so changing the array does not change the group; use
			// AddItem to add entries.
			get { return itemList.ToArray(); }
		}

		/// <summary>
		/// function to append enumeration values
		/// </summary>
		/// <param name="i">the code</param>
		/// <param name="as_val">the label</param>
		public void AddItem(Int32 i, string as_val)
		{
			// No check for repeated codes or labels; entries stay in insertion order.
			itemList.Add(new ChoiceItem(i, as_val));
		}
	}
}
