using System;
using System.IO;

namespace App.Serialization
{
	/// <summary>
	/// Message holding a session state.
	/// </summary>
	[Persistable]
	internal partial class SessionState : SerializableBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SessionState"/> class.
		/// </summary>
		public SessionState()
		{
			// The default constructor fills every part so that Save and Equals can run on a new
			// instance without null checks.
			this.head = new Header();
			this.counterSet = new CounterValue();
			this.activeSlot = new Anchor();
			this.metaInfo = new Chunk();
			this.timingInfo = new Slot();
			this.bookmarkList = new Bookmarks();
			this.tokenSet = new Digest();
			this.extraBlock = new Scalar();
			this.routeInfo = new Route();
			this.userProfile = new Bundle();
			this.timelineInfo = new Footer();
			this.prefSet = new Cursor();
			this.pageItems = new ItemList<Anchor>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SessionState"/> class.
		/// </summary>
		/// <param name="head">
		/// A <see cref="Header"/>.
		/// </param>
		/// <param name="counterSet">
		/// A <see cref="CounterValue"/>.
		/// </param>
		/// <param name="activeSlot">
		/// A <see cref="Anchor"/>.
		/// </param>
		/// <param name="metaInfo">
		/// A <see cref="Chunk"/>.
		/// </param>
		/// <param name="timingInfo">
		/// A <see cref="Slot"/>.
		/// </param>
		/// <param name="bookmarkList">
		/// A <see cref="Bookmarks"/>.
		/// </param>
		/// <param name="tokenSet">
		/// A <see cref="Digest"/>.
		/// </param>
		/// <param name="extraBlock">
		/// A <see cref="Scalar"/>.
		/// </param>
		/// <param name="routeInfo">
		/// A <see cref="Route"/>.
		/// </param>
		/// <param name="userProfile">
		/// A <see cref="Bundle"/>.
		/// </param>
		/// <param name="timelineInfo">
		/// A <see cref="Footer"/>.
		/// </param>
		/// <param name="prefSet">
		/// A <see cref="Cursor"/>.
		/// </param>
		/// <param name="pageItems">
		/// A <see cref="ItemList{T}"/>.
		/// </param>
		public SessionState(Header head, CounterValue counterSet, Anchor activeSlot, Chunk metaInfo, Slot timingInfo, Bookmarks bookmarkList, Digest tokenSet, Scalar extraBlock, Route routeInfo, Bundle userProfile, Footer timelineInfo, Cursor prefSet, ItemList<Anchor> pageItems)
		{
			// No argument is checked; a null passed here surfaces later as an exception in Save or
			// Equals.
			this.head = head;
			this.timelineInfo = timelineInfo;
			this.userProfile = userProfile;
			this.pageItems = pageItems;
			this.extraBlock = extraBlock;
			this.counterSet = counterSet;
			this.timingInfo = timingInfo;
			this.bookmarkList = bookmarkList;
			this.prefSet = prefSet;
			this.metaInfo = metaInfo;
			this.routeInfo = routeInfo;
			this.activeSlot = activeSlot;
			this.tokenSet = tokenSet;
		}

		/// <summary>
		/// A <see cref="Header"/>.
		/// </summary>
		public Header Head
		{
			get
			{
				return this.head;
			}

			set
			{
				this.head = value;
			}
		}

		/// <summary>
		/// A <see cref="CounterValue"/>.
		/// </summary>
		public CounterValue CounterSet
		{
			get
			{
				return this.counterSet;
			}

			set
			{
				this.counterSet = value;
			}
		}

		/// <summary>
		/// A <see cref="Anchor"/>.
		/// </summary>
		public Anchor ActiveSlot
		{
			get
			{
				return this.activeSlot;
			}

			set
			{
				this.activeSlot = value;
			}
		}

		/// <summary>
		/// A <see cref="Chunk"/>.
		/// </summary>
		public Chunk MetaInfo
		{
			get
			{
				return this.metaInfo;
			}

			set
			{
				this.metaInfo = value;
			}
		}

		/// <summary>
		/// A <see cref="Slot"/>.
		/// </summary>
		public Slot TimingInfo
		{
			get
			{
				return this.timingInfo;
			}

			set
			{
				this.timingInfo = value;
			}
		}

		/// <summary>
		/// A <see cref="Bookmarks"/>.
		/// </summary>
		public Bookmarks BookmarkList
		{
			get
			{
				return this.bookmarkList;
			}

			set
			{
				this.bookmarkList = value;
			}
		}

		/// <summary>
		/// A <see cref="Digest"/>.
		/// </summary>
		public Digest TokenSet
		{
			get
			{
				return this.tokenSet;
			}

			set
			{
				this.tokenSet = value;
			}
		}

		/// <summary>
		/// A <see cref="Scalar"/>.
		/// </summary>
		public Scalar ExtraBlock
		{
			get
			{
				return this.extraBlock;
			}

			set
			{
				this.extraBlock = value;
			}
		}

		/// <summary>
		/// A <see cref="Route"/>.
		/// </summary>
		public Route RouteInfo
		{
			get
			{
				return this.routeInfo;
			}

			set
			{
				this.routeInfo = value;
			}
		}

		/// <summary>
		/// A <see cref="Bundle"/>.
		/// </summary>
		public Bundle UserProfile
		{
			get
			{
				return this.userProfile;
			}

			set
			{
				this.userProfile = value;
			}
		}

		/// <summary>
		/// A <see cref="Footer"/>.
		/// </summary>
		public Footer TimelineInfo
		{
			get
			{
				return this.timelineInfo;
			}

			set
			{
				this.timelineInfo = value;
			}
		}

		/// <summary>
		/// A <see cref="Cursor"/>.
		/// </summary>
		public Cursor PrefSet
		{
			get
			{
				return this.prefSet;
			}

			set
			{
				this.prefSet = value;
			}
		}

		/// <summary>
		/// A <see cref="ItemList{T}"/>.
		/// </summary>
		public Anchor[] Pages
		{
			get
			{
				// The list is exposed as an array and set from one through conversion operators on
				// ItemList; whether a copy is made depends on those conversions.
				return (Anchor[])this.pageItems;
			}

			set
			{
				this.pageItems = (ItemList<Anchor>)value;
			}
		}

		/// <summary>
		/// Gets the signature.
		/// </summary>
		public override ushort Signature
		{
			get
			{
				// Fixed type code identifying this message; it must stay stable for previously
				// written data to be recognised.
				return 513;
			}
		}

		/// <summary>
		/// Gets the header size.
		/// </summary>
		public override ushort HeaderSize
		{
			get
			{
				// Fixed header size reported for this message type, independent of the parts'
				// contents.
				return 32;
			}
		}

		/// <summary>
		/// Gets the revision.
		/// </summary>
		public override byte Revision
		{
			get
			{
				// Revision of this layout; a change to the read or write order would leave earlier
				// data under the same number unless this value changes too.
				return 2;
			}
		}

		/// <summary>
		/// Return the hash code for this instance.
		/// </summary>
		/// <returns>
		/// The hash code for this instance.
		/// </returns>
		public override int GetHashCode()
		{
			// Every instance hashes to the same value, which keeps hashing consistent with the
			// part-by-part Equals whatever the parts contain.
			return 0;
		}

		/// <summary>
		/// Test for equality of <paramref name="obj"/> with this instance.
		/// </summary>
		/// <param name="obj">
		/// Instance to compare with this instance.
		/// </param>
		/// <returns>
		/// true if <paramref name="obj"/> is equal to this instance; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			// Only the exact type matches here; a subclass instance is not compared part by part
			// and falls through to the base comparison instead.
			bool flag = obj.GetType() == typeof(SessionState);

			if (flag)
			{
				SessionState other = (SessionState)obj;

				// Comparison stops at the first differing part, in the same order as the stream
				// layout. A null field on this instance throws instead of returning false.
				if (!this.head.Equals(other.head))
				{
					return false;
				}

				if (!this.counterSet.Equals(other.counterSet))
				{
					return false;
				}

				if (!this.activeSlot.Equals(other.activeSlot))
				{
					return false;
				}

				if (!this.metaInfo.Equals(other.metaInfo))
				{
					return false;
				}

				if (!this.timingInfo.Equals(other.timingInfo))
				{
					return false;
				}

				if (!this.bookmarkList.Equals(other.bookmarkList))
				{
					return false;
				}

				if (!this.tokenSet.Equals(other.tokenSet))
				{
					return false;
				}

				if (!this.extraBlock.Equals(other.extraBlock))
				{
					return false;
				}

				if (!this.routeInfo.Equals(other.routeInfo))
				{
					return false;
				}

				// The Bundle part and the item list are compared through c rather than Equals, so
				// their equality follows whatever c defines.
				if (!this.userProfile.c(other.userProfile))
				{
					return false;
				}

				if (!this.timelineInfo.Equals(other.timelineInfo))
				{
					return false;
				}

				if (!this.prefSet.Equals(other.prefSet))
				{
					return false;
				}

				if (!this.pageItems.c(other.pageItems))
				{
					return false;
				}

				return true;
			}

			return base.Equals(obj);
		}

		/// <summary>
		/// Compare <paramref name="left"/> to <paramref name="right"/> for inequality.
		/// </summary>
		/// <param name="left">
		/// Value to compare to <paramref name="right"/>.
		/// </param>
		/// <param name="right">
		/// Value to compare to <paramref name="left"/>.
		/// </param>
		/// <returns>
		/// true if <paramref name="left"/> is not equal to <paramref name="right"/>; otherwise, false.
		/// </returns>
		public static bool operator !=(SessionState left, SessionState right)
		{
			// Defined through the equality operator so the two operators always give opposite
			// results, including for nulls.
			return !(left == right);
		}

		/// <summary>
		/// Compare <paramref name="left"/> to <paramref name="right"/> for equality.
		/// </summary>
		/// <param name="left">
		/// Value to compare to <paramref name="right"/>.
		/// </param>
		/// <param name="right">
		/// Value to compare to <paramref name="left"/>.
		/// </param>
		/// <returns>
		/// true if <paramref name="left"/> is equal to <paramref name="right"/>; otherwise, false.
		/// </returns>
		public static bool operator ==(SessionState left, SessionState right)
		{
			// Two null references count as equal and one null as unequal, so Equals is only
			// reached with both sides set.
			if (ReferenceEquals(left, null) && ReferenceEquals(right, null))
			{
				return true;
			}

			if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
			{
				return false;
			}

			return left.Equals(right);
		}

		/// <summary>
		/// Writes this instance to the stream.
		/// </summary>
		/// <param name="writer">
		/// A <see cref="BinaryWriter"/>.
		/// </param>
		public override void Save(BinaryWriter writer)
		{
			try
			{
				// Write order defines the binary layout and must match the read order in Load. Any
				// null field throws here, and parts already written stay in the stream.
				this.head.d(writer);
				this.counterSet.d(writer);
				this.activeSlot.d(writer);
				this.metaInfo.d(writer);
				this.timingInfo.d(writer);
				this.bookmarkList.d(writer);
				this.tokenSet.d(writer);
				this.extraBlock.d(writer);
				this.routeInfo.d(writer);
				this.userProfile.d(writer);
				this.timelineInfo.d(writer);
				this.prefSet.d(writer);
				this.pageItems.d(writer);
			}
			catch (Exception)
			{
				// Rethrowing keeps the original stack trace; nothing is recorded on failure,
				// unlike Load.
				throw;
			}
		}

		/// <summary>
		/// Reads this instance from the stream.
		/// </summary>
		/// <param name="reader">
		/// A <see cref="BinaryReader"/>.
		/// </param>
		/// <param name="size">
		/// A <see cref="int"/>.
		/// </param>
		public override void Load(BinaryReader reader, int size)
		{
			try
			{
				// Fields are read back in exactly the order Save writes them; reordering either
				// method without the other breaks every stored message. The size argument is not
				// consulted here, so each part must know its own length.
				ValueCodec.b<Header>(reader, out this.head);
				ValueCodec.b<CounterValue>(reader, out this.counterSet);
				ValueCodec.b<Anchor>(reader, out this.activeSlot);
				ValueCodec.b<Chunk>(reader, out this.metaInfo);
				ValueCodec.b<Slot>(reader, out this.timingInfo);
				ValueCodec.b<Bookmarks>(reader, out this.bookmarkList);
				ValueCodec.b<Digest>(reader, out this.tokenSet);
				ValueCodec.b<Scalar>(reader, out this.extraBlock);
				ValueCodec.b<Route>(reader, out this.routeInfo);
				ValueCodec.b<Bundle>(reader, out this.userProfile);
				ValueCodec.b<Footer>(reader, out this.timelineInfo);
				ValueCodec.b<Cursor>(reader, out this.prefSet);
				ValueCodec.b<ItemList<Anchor>>(reader, out this.pageItems);
				// The result is marked with Sentinel.b only after all thirteen parts have been
				// read; a throw from any part skips this line and goes to the catch instead.
				this.y = Sentinel.b;
			}
			catch (Exception)
			{
				// A failed read leaves earlier fields already overwritten and later ones
				// untouched, so the instance is marked with Sentinel.d before the exception is
				// passed on.
				this.y = Sentinel.d;
				throw;
			}
		}
	}
}
