/*
 * Defines three message records that each hold a fixed list of typed value fields. Write sends the
 * fields to a BinaryWriter in declaration order, and Read fills them back from a BinaryReader in
 * the same order through TypeCodes.ReadInto. Read sets the inherited Kind to Loaded only after
 * every field is read, and sets it to Faulted before rethrowing any failure. Equality compares the
 * fields one by one, and GetHashCode returns a constant so it always agrees with Equals. Each
 * record also reports a fixed WireId, PayloadSize and Version through BinaryRecord overrides.
 */
using System;
using System.IO;

namespace Messages
{
    #region MessageEnvelope
    /// <summary>
    /// Holds five DoubleValue fields, and the order Origin, Target, Relay, Payload, Trailer is used
    /// by Write, Read and Equals alike.
    /// </summary>
    [RootAttribute]
    internal class MessageEnvelope : BinaryRecord
    {
        private DoubleValue mOrigin;
        private DoubleValue mTarget;
        private DoubleValue mRelay;
        private DoubleValue mPayload;
        private DoubleValue mTrailer;

        /// <summary>
        /// Every field gets its own new instance, so a default-built envelope can be written or
        /// compared without meeting a null field.
        /// </summary>
        public MessageEnvelope()
        {
            mOrigin = new DoubleValue();
            mTarget = new DoubleValue();
            mRelay = new DoubleValue();
            mPayload = new DoubleValue();
            mTrailer = new DoubleValue();
        }

        /// <summary>
        /// The given references are stored as they are, with no copy and no null check; a null
        /// argument leaves that field null, and Equals or Write would then throw when they call a
        /// method on it.
        /// </summary>
        public MessageEnvelope(DoubleValue aOrigin, DoubleValue aTarget, DoubleValue aRelay, DoubleValue aPayload, DoubleValue aTrailer)
        {
            mOrigin = aOrigin;
            mTarget = aTarget;
            mRelay = aRelay;
            mPayload = aPayload;
            mTrailer = aTrailer;
        }

        public DoubleValue Origin
        {
            get { return mOrigin; }
            set { mOrigin = value; }
        }
        public DoubleValue Target
        {
            get { return mTarget; }
            set { mTarget = value; }
        }
        public DoubleValue Relay
        {
            get { return mRelay; }
            set { mRelay = value; }
        }
        public DoubleValue Payload
        {
            get { return mPayload; }
            set { mPayload = value; }
        }
        public DoubleValue Trailer
        {
            get { return mTrailer; }
            set { mTrailer = value; }
        }
        /// <summary>
        /// A fixed identifier reported to BinaryRecord callers; each of the three classes in this
        /// file returns a different value.
        /// </summary>
        public override ushort WireId
        {
            get { return 0x160B; }
        }
        /// <summary>
        /// All three records in this file report 1 here, whatever the number of fields they write.
        /// </summary>
        public override ushort PayloadSize
        {
            get { return 0x01; }
        }
        /// <summary>
        /// The version reported for this record type; Read receives its version as a separate
        /// argument.
        /// </summary>
        public override byte Version
        {
            get { return 22; }
        }

        /// <summary>
        /// Equal records must have equal hashes, and a constant meets that for any field values.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The test is on the exact type, so an instance of a derived class, or any other
            // object, goes to base.Equals instead of being compared field by field.
            if (obj.GetType() != typeof(MessageEnvelope))
            {
                return base.Equals(obj);
            }

            MessageEnvelope rhs = (MessageEnvelope)obj;


            // Each field is compared through its own Equals, and the first mismatch returns false;
            // two envelopes that differ only in Trailer pass four checks and fail at the fifth.
            if (!this.mOrigin.Equals(rhs.mOrigin))
            {
                return false;
            }


            if (!this.mTarget.Equals(rhs.mTarget))
            {
                return false;
            }


            if (!this.mRelay.Equals(rhs.mRelay))
            {
                return false;
            }


            if (!this.mPayload.Equals(rhs.mPayload))
            {
                return false;
            }


            if (!this.mTrailer.Equals(rhs.mTrailer))
            {
                return false;
            }


            return true;
        }
        /// <summary>
        /// The casts to object below make the null tests compare references rather than call this
        /// operator again, which would recurse without end.
        /// </summary>
        public static bool operator ==(MessageEnvelope a, MessageEnvelope b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }
        public static bool operator !=(MessageEnvelope a, MessageEnvelope b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The fields are written back to back with no tag or count added here, so Read must take
        /// them in exactly this order; the catch passes the original exception on unchanged.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            try
            {
                mOrigin.Write(bw);
                mTarget.Write(bw);
                mRelay.Write(bw);
                mPayload.Write(bw);
                mTrailer.Write(bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each ReadInto call puts a newly read value in place of the field. If one call throws,
        /// the fields read before it already hold new values and the rest keep their old ones. Kind
        /// = Faulted marks that mixed state before the exception leaves.
        /// </summary>
        public override void Read(BinaryReader br, int version)
        {
            try
            {
                TypeCodes.ReadInto(br, out mOrigin);
                TypeCodes.ReadInto(br, out mTarget);
                TypeCodes.ReadInto(br, out mRelay);
                TypeCodes.ReadInto(br, out mPayload);
                TypeCodes.ReadInto(br, out mTrailer);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    #endregion

    #region BatchMessage
    /// <summary>
    /// Holds eight MeasureGroups fields, ordered Primary through Octonary for Write, Read and
    /// Equals.
    /// </summary>
    [RootAttribute]
    internal class BatchMessage : BinaryRecord
    {
        private MeasureGroups mPrimary;
        private MeasureGroups mSecondary;
        private MeasureGroups mTertiary;
        private MeasureGroups mQuaternary;
        private MeasureGroups mQuinary;
        private MeasureGroups mSenary;
        private MeasureGroups mSeptenary;
        private MeasureGroups mOctonary;

        /// <summary>
        /// Fresh instances keep every field non-null until a setter or the other constructor puts
        /// in a different reference.
        /// </summary>
        public BatchMessage()
        {
            mPrimary = new MeasureGroups();
            mSecondary = new MeasureGroups();
            mTertiary = new MeasureGroups();
            mQuaternary = new MeasureGroups();
            mQuinary = new MeasureGroups();
            mSenary = new MeasureGroups();
            mSeptenary = new MeasureGroups();
            mOctonary = new MeasureGroups();
        }

        /// <summary>
        /// The arguments are stored by reference in the same order as the fields, so a caller that
        /// later changes one of these objects also changes this message.
        /// </summary>
        public BatchMessage(MeasureGroups aPrimary, MeasureGroups aSecondary, MeasureGroups aTertiary, MeasureGroups aQuaternary, MeasureGroups aQuinary, MeasureGroups aSenary, MeasureGroups aSeptenary, MeasureGroups aOctonary)
        {
            mPrimary = aPrimary;
            mSecondary = aSecondary;
            mTertiary = aTertiary;
            mQuaternary = aQuaternary;
            mQuinary = aQuinary;
            mSenary = aSenary;
            mSeptenary = aSeptenary;
            mOctonary = aOctonary;
        }

        public MeasureGroups Primary
        {
            get { return mPrimary; }
            set { mPrimary = value; }
        }
        public MeasureGroups Secondary
        {
            get { return mSecondary; }
            set { mSecondary = value; }
        }
        public MeasureGroups Tertiary
        {
            get { return mTertiary; }
            set { mTertiary = value; }
        }
        public MeasureGroups Quaternary
        {
            get { return mQuaternary; }
            set { mQuaternary = value; }
        }
        public MeasureGroups Quinary
        {
            get { return mQuinary; }
            set { mQuinary = value; }
        }
        public MeasureGroups Senary
        {
            get { return mSenary; }
            set { mSenary = value; }
        }
        public MeasureGroups Septenary
        {
            get { return mSeptenary; }
            set { mSeptenary = value; }
        }
        public MeasureGroups Octonary
        {
            get { return mOctonary; }
            set { mOctonary = value; }
        }
        public override ushort WireId
        {
            get { return 0x0E02; }
        }
        public override ushort PayloadSize
        {
            get { return 0x01; }
        }
        public override byte Version
        {
            get { return 14; }
        }

        /// <summary>
        /// The same constant as in the other records, so any two BatchMessage objects that compare
        /// equal also hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // An object of a different exact type, including a subclass, is not compared by groups
            // but handed to the base comparison.
            if (obj.GetType() != typeof(BatchMessage))
            {
                return base.Equals(obj);
            }

            BatchMessage rhs = (BatchMessage)obj;


            // The groups are checked in wire order and the loop stops at the first group whose
            // Equals returns false.
            if (!this.mPrimary.Equals(rhs.mPrimary))
            {
                return false;
            }


            if (!this.mSecondary.Equals(rhs.mSecondary))
            {
                return false;
            }


            if (!this.mTertiary.Equals(rhs.mTertiary))
            {
                return false;
            }


            if (!this.mQuaternary.Equals(rhs.mQuaternary))
            {
                return false;
            }


            if (!this.mQuinary.Equals(rhs.mQuinary))
            {
                return false;
            }


            if (!this.mSenary.Equals(rhs.mSenary))
            {
                return false;
            }


            if (!this.mSeptenary.Equals(rhs.mSeptenary))
            {
                return false;
            }


            if (!this.mOctonary.Equals(rhs.mOctonary))
            {
                return false;
            }


            return true;
        }
        public static bool operator ==(BatchMessage a, BatchMessage b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }
        public static bool operator !=(BatchMessage a, BatchMessage b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The eight groups go out in declaration order; swapping any two lines here needs the same
        /// swap in Read, or values would come back in the wrong fields.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            try
            {
                mPrimary.Write(bw);
                mSecondary.Write(bw);
                mTertiary.Write(bw);
                mQuaternary.Write(bw);
                mQuinary.Write(bw);
                mSenary.Write(bw);
                mSeptenary.Write(bw);
                mOctonary.Write(bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Kind becomes Loaded only after all eight groups are read; a failure at any group leaves
        /// the earlier groups replaced and sets Faulted before rethrowing.
        /// </summary>
        public override void Read(BinaryReader br, int version)
        {
            try
            {
                TypeCodes.ReadInto(br, out mPrimary);
                TypeCodes.ReadInto(br, out mSecondary);
                TypeCodes.ReadInto(br, out mTertiary);
                TypeCodes.ReadInto(br, out mQuaternary);
                TypeCodes.ReadInto(br, out mQuinary);
                TypeCodes.ReadInto(br, out mSenary);
                TypeCodes.ReadInto(br, out mSeptenary);
                TypeCodes.ReadInto(br, out mOctonary);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    #endregion

    #region ControlFrame
    /// <summary>
    /// Mixes types on the wire: a DoubleValue, then an Int16Value, then an Int32Value, then another
    /// DoubleValue, in the order Head, Detail, Stamp, Tail.
    /// </summary>
    [RootAttribute]
    internal class ControlFrame : BinaryRecord
    {
        private DoubleValue mHead;
        private Int16Value mDetail;
        private Int32Value mStamp;
        private DoubleValue mTail;

        /// <summary>
        /// Unlike the other two records, the default constructor builds each field from an explicit
        /// zero of its own type.
        /// </summary>
        public ControlFrame()
        {
            mHead = new DoubleValue(0d);
            mDetail = new Int16Value(0);
            mStamp = new Int32Value(0);
            mTail = new DoubleValue(0d);
        }

        /// <summary>
        /// The references are kept as given; a null argument stays null until a setter replaces it.
        /// </summary>
        public ControlFrame(DoubleValue aHead, Int16Value aDetail, Int32Value aStamp, DoubleValue aTail)
        {
            mHead = aHead;
            mDetail = aDetail;
            mStamp = aStamp;
            mTail = aTail;
        }

        public DoubleValue Head
        {
            get { return mHead; }
            set { mHead = value; }
        }
        public Int16Value Detail
        {
            get { return mDetail; }
            set { mDetail = value; }
        }
        public Int32Value Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }
        public DoubleValue Tail
        {
            get { return mTail; }
            set { mTail = value; }
        }
        public override ushort WireId
        {
            get { return 0x1101; }
        }
        public override ushort PayloadSize
        {
            get { return 0x01; }
        }
        public override byte Version
        {
            get { return 17; }
        }

        /// <summary>
        /// A constant hash agrees with Equals for every possible Head, Detail, Stamp and Tail.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Only an exact ControlFrame gets the field-by-field comparison below.
            if (obj.GetType() != typeof(ControlFrame))
            {
                return base.Equals(obj);
            }

            ControlFrame rhs = (ControlFrame)obj;


            // Comparison follows wire order; for example, frames equal in Head and Detail but with
            // Stamp 5 against 6 return false at the third check and never look at Tail.
            if (!this.mHead.Equals(rhs.mHead))
            {
                return false;
            }


            if (!this.mDetail.Equals(rhs.mDetail))
            {
                return false;
            }


            if (!this.mStamp.Equals(rhs.mStamp))
            {
                return false;
            }


            if (!this.mTail.Equals(rhs.mTail))
            {
                return false;
            }


            return true;
        }
        public static bool operator ==(ControlFrame a, ControlFrame b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Equals(b);
        }
        public static bool operator !=(ControlFrame a, ControlFrame b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Because the field types differ, this order fixes which encoding sits at each position,
        /// and Read must expect the same sequence of types.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
            try
            {
                mHead.Write(bw);
                mDetail.Write(bw);
                mStamp.Write(bw);
                mTail.Write(bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The out arguments fix which type ReadInto reads at each step, matching the order Write
        /// used; Loaded is set only after Tail is read, and Faulted is set before any exception is
        /// rethrown.
        /// </summary>
        public override void Read(BinaryReader br, int version)
        {
            try
            {
                TypeCodes.ReadInto(br, out mHead);
                TypeCodes.ReadInto(br, out mDetail);
                TypeCodes.ReadInto(br, out mStamp);
                TypeCodes.ReadInto(br, out mTail);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    #endregion
}
