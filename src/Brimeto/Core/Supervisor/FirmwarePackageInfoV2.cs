/*
 * Holds one firmware package record as variable 65287. The record has the previous and current
 * package versions and builds, the times a load started and completed, a validity flag and a
 * comment. Fields are either fresh empty values or the references passed to the second
 * constructor, and each is exposed through a plain get/set property. Equals compares the fields
 * one by one and both equality operators rely on it. ParseBinaryStream fills the eight fields from
 * a reader in declaration order and records the outcome in Parsed.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    [Variable()]
    internal class FirmwarePackageInfoV2 : Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// The public constant and the Variable_Id override repeat the same number, so change both
        /// together. Otherwise code that uses the constant and code that asks an instance for its
        /// id will disagree.
        /// </summary>
        public const ushort VariableId = 65287;
        public override ushort Variable_Id { get { return 65287; } }
        /// <summary>
        /// Category and Func_InterfaceId return fixed values for the type and do not depend on any
        /// field.
        /// </summary>
        public override ushort Category { get { return 2; } }
        public override byte Func_InterfaceId { get { return 255; } }
        #region Private Members
        /// <summary>
        /// Every field is a library wrapper object rather than a primitive. The default constructor
        /// gives each one a new instance, so Equals can call into every field without first
        /// checking for null.
        /// </summary>
        private Brimeto.Core.CommonTypes.PackageVersion _previousVersion;
        private Brimeto.Core.CommonTypes.VersionNumber _previousBuild;
        private Brimeto.Core.CommonTypes.PackageVersion _currentVersion;
        private Brimeto.Core.CommonTypes.VersionNumber _currentBuild;
        private Brimeto.Core.CommonTypes.TSyncTime _loadCompleted;
        private Brimeto.Core.CommonTypes.TSyncTime _loadStarted;
        private Brimeto.Types.TBool _valid;
        private Brimeto.Types.TStringA _comment;
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public FirmwarePackageInfoV2()
        {
            _previousVersion = new Brimeto.Core.CommonTypes.PackageVersion();
            _previousBuild = new Brimeto.Core.CommonTypes.VersionNumber();
            _currentVersion = new Brimeto.Core.CommonTypes.PackageVersion();
            _currentBuild = new Brimeto.Core.CommonTypes.VersionNumber();
            _loadCompleted = new Brimeto.Core.CommonTypes.TSyncTime();
            _loadStarted = new Brimeto.Core.CommonTypes.TSyncTime();
            _valid = new Brimeto.Types.TBool();
            _comment = new Brimeto.Types.TStringA();
        }

        /// <summary>
        /// Convience constructor
        /// </summary>
        public FirmwarePackageInfoV2(Brimeto.Core.CommonTypes.PackageVersion previousVersion, 
Brimeto.Core.CommonTypes.VersionNumber previousBuild, 
Brimeto.Core.CommonTypes.PackageVersion currentVersion, 
Brimeto.Core.CommonTypes.VersionNumber currentBuild, 
Brimeto.Core.CommonTypes.TSyncTime loadCompleted, 
Brimeto.Core.CommonTypes.TSyncTime loadStarted, 
Brimeto.Types.TBool valid, 
Brimeto.Types.TStringA comment)
        {
            // The arguments are stored as given, with no copy and no null check. A null argument
            // leaves that field null, and a later Equals or parse-free use of this instance throws
            // when it calls into that field.
            _previousVersion = previousVersion;
            _previousBuild = previousBuild;
            _currentVersion = currentVersion;
            _currentBuild = currentBuild;
            _loadCompleted = loadCompleted;
            _loadStarted = loadStarted;
            _valid = valid;
            _comment = comment;
        }
        #region Public Accessors
        /// <summary>
        ///  Firmware package version of the firmware before a firmware replace
        /// </summary>
        public Brimeto.Core.CommonTypes.PackageVersion PreviousVersion { get { return _previousVersion; } set { _previousVersion = value; } }
        /// <summary>
        ///  Firmware build number of the firmware before a firmware replace
        /// </summary>
        public Brimeto.Core.CommonTypes.VersionNumber PreviousBuild { get { return _previousBuild; } set { _previousBuild = value; } }
        /// <summary>
        ///  Firmware package version on the instrument
        /// </summary>
        public Brimeto.Core.CommonTypes.PackageVersion CurrentVersion { get { return _currentVersion; } set { _currentVersion = value; } }
        /// <summary>
        ///  Firmware build number on the instrument
        /// </summary>
        public Brimeto.Core.CommonTypes.VersionNumber CurrentBuild { get { return _currentBuild; } set { _currentBuild = value; } }
        /// <summary>
        ///  Time at which the new firmware package was last loaded
        /// </summary>
        public Brimeto.Core.CommonTypes.TSyncTime LoadCompleted { get { return _loadCompleted; } set { _loadCompleted = value; } }
        /// <summary>
        ///  Time at which the new firmware package was started to load
        /// </summary>
        public Brimeto.Core.CommonTypes.TSyncTime LoadStarted { get { return _loadStarted; } set { _loadStarted = value; } }
        /// <summary>
        ///  Is firmware loaded correctly
        /// </summary>
        public Brimeto.Types.TBool Valid { get { return _valid; } set { _valid = value; } }
        /// <summary>
        ///  Comment or name of the firmware package
        /// </summary>
        public Brimeto.Types.TStringA Comment { get { return _comment; } set { _comment = value; } }
        #endregion

        /// <summary>
        /// Default Hash Code
        /// </summary>
        public override int GetHashCode() { return 0; }

        /// <summary>
        /// Check equality with another object
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null argument is never equal. Because the operator below calls Equals, this is
            // also why a == b is false when only b is null.
            if (obj == null)
                return false;
            // Any other runtime type, including a subclass, goes to the base comparison instead of
            // the field-by-field check. The exact type match also guarantees that the cast on the
            // next step cannot fail.
            if(obj.GetType() != typeof(FirmwarePackageInfoV2))
                return (base.Equals(obj));

            FirmwarePackageInfoV2 temp = (FirmwarePackageInfoV2)obj;
            // Fields are compared in declaration order through each field type's own Equals, and
            // the first mismatch returns false. All eight must match for a true result.
            if (!_previousVersion.Equals(temp._previousVersion)) return false;
            if (!_previousBuild.Equals(temp._previousBuild)) return false;
            if (!_currentVersion.Equals(temp._currentVersion)) return false;
            if (!_currentBuild.Equals(temp._currentBuild)) return false;
            if (!_loadCompleted.Equals(temp._loadCompleted)) return false;
            if (!_loadStarted.Equals(temp._loadStarted)) return false;
            if (!_valid.Equals(temp._valid)) return false;
            if (!_comment.Equals(temp._comment)) return false;
            return true;
        }

        /// <summary>
        /// Check equality with another object
        /// </summary>
        public static bool operator==(FirmwarePackageInfoV2 a, FirmwarePackageInfoV2 b)
        {
            // Casting to object gives a reference null check and keeps this operator from calling
            // itself. If both sides are null the result is true. If only a is null it is false.
            // Otherwise Equals decides, and it returns false for a null b.
            if ((object)a == null)
                return (object)b == null;
            return(a.Equals(b));
        }

        /// <summary>
        /// Check inequality with another object
        /// </summary>
        public static bool operator!=(FirmwarePackageInfoV2 a, FirmwarePackageInfoV2 b)
        {
            // This is defined as the negation of ==, so the two operators always give opposite
            // answers.
            return !(a == b);
        }

        /// <summary>
        /// Parse contents from Binary data
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack consumes its own part of the stream, so this fixed order is the
                // binary layout. Swapping two lines would hand the wrong bytes to that field and
                // to every field read after it.
                Brimeto.Types.Globals.UnPack(reader, out _previousVersion);
                Brimeto.Types.Globals.UnPack(reader, out _previousBuild);
                Brimeto.Types.Globals.UnPack(reader, out _currentVersion);
                Brimeto.Types.Globals.UnPack(reader, out _currentBuild);
                Brimeto.Types.Globals.UnPack(reader, out _loadCompleted);
                Brimeto.Types.Globals.UnPack(reader, out _loadStarted);
                Brimeto.Types.Globals.UnPack(reader, out _valid);
                Brimeto.Types.Globals.UnPack(reader, out _comment);
                // Complete is set only after all eight reads have succeeded.
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // On any exception the status becomes Failed and the same exception is rethrown to
                // the caller. Fields read before the failing one already hold their newly parsed
                // values.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
