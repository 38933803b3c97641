/*
 * Static registry that scans assemblies by reflection and files their types into shared lookup
 * tables: enums, wrapper instances keyed by level and port, trace channel enum members, binary
 * records keyed by wire id, and serializable values. TrackAssembly is the per-assembly entry
 * point; it skips an assembly already recorded, runs the loaders in a fixed order, and records the
 * assembly only after they all finish. The static constructor builds every table before first use,
 * and Initialize empties them, including the record of tracked assemblies, so they can be scanned
 * again. GetSearchDirectories and LoadMatchingAssemblies find assembly files on disk, optionally
 * filtered by MessageId version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

using Brimeto.Contracts;
using Brimeto.Types;

namespace Messages
{
	static class TypeRegistry
	{
		/// <summary>
		/// Mutable holder that pairs an integer with a name and a description; CreateDescribedValue
		/// fills it with empty strings.
		/// </summary>
		internal class DescribedValue
		{
			private int _value;
			private string _name;
			private string _description;

			public int Value
			{
				get { return _value; }
				set { _value = value; }
			}

			public string Name
			{
				get { return _name; }
				set { _name = value; }
			}

			public string Description
			{
				get { return _description; }
				set { _description = value; }
			}

			public DescribedValue( int id, string name, string description )
			{
				Value = id;
				Name = name;
				Description = description;
			}
		}

		private static List<String> m_TraceChannels = new List<string>();

		private static bool mIsInitialized = false;

		private static IdentifiedList m_valueTypeRegistry = null;
		private static ComboKeyMap m_simpleTypeMap = null;
		private static ComboKeyMap m_structTypeMap = null;
		private static ComboKeyMap m_enumTypeMap = null;
		private static ComboKeyMap m_flagTypeMap = null;
		private static NamePairMap m_enumMemberTable = null;
		private static ShortKeyMap m_namedItems = null;
		private static List<Type> m_deviceTypes = null;
		private static List<Type> m_capabilityTypes = null;
		private static List<Type> m_allTypes = null;
		private static List<string> m_ignoredNames = null;
		private static List<string> m_searchDirectories = null;
		private static List<Assembly> m_loadedAssemblies = null;

		private static List<String> TraceChannels
		{
			get { return m_TraceChannels; }
			set { m_TraceChannels = value; }
		}

		public static bool IsInitialized
		{
			get { return mIsInitialized; }
			set { mIsInitialized = value; }
		}

		public static IdentifiedList ValueTypeRegistry
		{
			get { return m_valueTypeRegistry; }
			private set { m_valueTypeRegistry = value; }
		}

		public static ComboKeyMap SimpleTypeMap
		{
			get { return m_simpleTypeMap; }
			private set { m_simpleTypeMap = value; }
		}

		public static ComboKeyMap StructTypeMap
		{
			get { return m_structTypeMap; }
			private set { m_structTypeMap = value; }
		}

		public static ComboKeyMap EnumTypeMap
		{
			get { return m_enumTypeMap; }
			private set { m_enumTypeMap = value; }
		}

		public static ComboKeyMap FlagTypeMap
		{
			get { return m_flagTypeMap; }
			private set { m_flagTypeMap = value; }
		}

		public static NamePairMap EnumMemberTable
		{
			get { return m_enumMemberTable; }
			private set { m_enumMemberTable = value; }
		}

		public static ShortKeyMap NamedItems
		{
			get { return m_namedItems; }
			private set { m_namedItems = value; }
		}

		public static List<Type> DeviceTypes
		{
			get { return m_deviceTypes; }
			private set { m_deviceTypes = value; }
		}

		public static List<Type> CapabilityTypes
		{
			get { return m_capabilityTypes; }
			private set { m_capabilityTypes = value; }
		}

		public static List<Type> AllTypes
		{
			get { return m_allTypes; }
			private set { m_allTypes = value; }
		}

		public static List<string> IgnoredNames
		{
			get { return m_ignoredNames; }
			private set { m_ignoredNames = value; }
		}

		public static List<string> SearchDirectories
		{
			get { return m_searchDirectories; }
			private set { m_searchDirectories = value; }
		}

		public static List<Assembly> LoadedAssemblies
		{
			get { return m_loadedAssemblies; }
			private set { m_loadedAssemblies = value; }
		}

		/// <summary>
		/// Class Explicit Constructor - Thread Safe
		/// </summary>
		static TypeRegistry()
		{
			// The runtime runs this constructor once before the class is first used, so every
			// table exists before any public member can reach it.
			ValueTypeRegistry = new IdentifiedList( "ValueTypes" );
			SimpleTypeMap = new ComboKeyMap();
			StructTypeMap = new ComboKeyMap();
			EnumTypeMap = new ComboKeyMap();
			FlagTypeMap = new ComboKeyMap();
			NamedItems = new ShortKeyMap();

			EnumMemberTable = new NamePairMap();

			DeviceTypes = new List<Type>();
			CapabilityTypes = new List<Type>();
			AllTypes = new List<Type>();
			IgnoredNames = new List<string>();
			SearchDirectories = new List<string>();

			TraceChannels = new List<string>();
			IsInitialized = true;

			LoadedAssemblies = new List<Assembly>();

			InitializeRegistry();
		}

		public static void Initialize()
		{
			// Clearing LoadedAssemblies means assemblies tracked earlier are scanned again on
			// their next TrackAssembly call; SearchDirectories and IgnoredNames survive this
			// reset.
			ClearAllStructures();
			InitializeRegistry();
		}

		public static void RegisterAssembly( Assembly assembly )
		{
			TrackAssembly( assembly );
		}

		public static String FormatName( int ix )
		{
			// Returns an empty string for every index.
			return String.Empty;
		}

		public static DescribedValue CreateDescribedValue( int ix )
		{
			return new DescribedValue( ix, String.Empty, String.Empty );
		}

		public static void TrackAssembly( Assembly assembly )
		{
			// Skipping known assemblies keeps the table entries from being added twice.
			if ( LoadedAssemblies.Contains( assembly ) )
			{
				return;
			}
			
			// If any loader throws, the assembly is never added to LoadedAssemblies, so a later
			// call scans it again from the start.
			LoadTypeList( assembly );
			LoadDataTypeTypes( assembly );
			LoadEventMessages( assembly );
			LoadTraceChannels( assembly );
			LoadValueTypeTypes( assembly );

			LoadedAssemblies.Add( assembly );
		}

		internal static DirectoryInfo[] GetSearchDirectories()
		{
			string codeBase = Assembly.GetExecutingAssembly().GetName().CodeBase;
			List<DirectoryInfo> dis = new List<DirectoryInfo>();

			string path = Path.GetDirectoryName( codeBase.Substring( "file://".Length - 2 ) );

			if ( codeBase.StartsWith( "file:///" ) )
			{
				path = Path.GetDirectoryName( codeBase.Substring( "file:///".Length ) );
			}

			if ( path != null )
			{
				dis.Add( new DirectoryInfo( path ) );
			}

			// The calling assembly is whichever assembly invoked this method, so this path can
			// equal the first one; duplicates are kept.
			string codeBase2 = Assembly.GetCallingAssembly().GetName().CodeBase;
			string path2 = Path.GetDirectoryName( codeBase2.Substring( "file://".Length - 2 ) );

			if ( codeBase2.StartsWith( "file:///" ) )
			{
				path2 = Path.GetDirectoryName( codeBase2.Substring( "file:///".Length ) );
			}

			if ( path2 != null )
			{
				dis.Add( new DirectoryInfo( path2 ) );
			}

			// Order of the result: executing assembly's folder, caller's folder, current
			// directory, then each user-added search directory.
			dis.Add( new DirectoryInfo( Directory.GetCurrentDirectory() ) );

			if ( SearchDirectories != null && SearchDirectories.Count > 0 )
			{
				foreach ( string p in SearchDirectories )
				{
					dis.Add( new DirectoryInfo( p ) );
				}
			}

			return dis.ToArray();
		}

		/// <summary>
		/// Searches each directory and all its subdirectories for files matching wildCard and
		/// appends the loadable ones to assemblyList without replacing it or adding any assembly
		/// twice. A file that fails to load is skipped, and an exception while listing a directory
		/// abandons only that directory.
		/// </summary>
		internal static void LoadMatchingAssemblies( DirectoryInfo[] info, ref List<Assembly> assemblyList, string wildCard, List<MessageId> supportedVersions )
		{
			if ( info == null || info.Length == 0 )
			{
				return;
			}

			foreach ( DirectoryInfo di in info )
			{
				try
				{
					FileInfo[] files = di.GetFiles( wildCard, SearchOption.AllDirectories );
					if ( files.Length > 0 )
					{
						foreach ( FileInfo file in files )
						{
							Assembly TestAssy;

							try
							{
								TestAssy = Assembly.LoadFrom( file.FullName );
							}
							catch
							{
								continue;
							}

							if ( TestAssy != null )
							{
								// the versions are only checked when a list of supported versions is given
								if ( supportedVersions != null && supportedVersions.Count > 0 )
								{
									// inner check - determine if this assembly has the dll version we're looking for.
									MessageId[] embeddedVersion = (MessageId[])TestAssy.GetCustomAttributes( typeof( MessageId ), false );

									// should not have more than one embedded version attirubte!
									if ( embeddedVersion.Length != 1 )
									{
										// An assembly with no MessageId attribute, or with
										// more than one, is rejected whenever versions are being
										// checked.
										continue;
									}

									// the embedded version must match one of the supported versions
									if ( !supportedVersions.Where( v => v.Name == embeddedVersion[ 0 ].Name && v.Version == embeddedVersion[ 0 ].Version ).Any() )
									{
										// A match needs both Name and Version to equal those of
										// one supported entry.
										continue;
									}
								}

								if ( !assemblyList.Contains( TestAssy ) )
								{
									assemblyList.Add( TestAssy );
								}
							}
						}
					}
				}
				catch ( Exception ) { }
			}
		}

		/// <summary>
		/// Empties every table except IgnoredNames and SearchDirectories; the IdentifiedList uses
		/// its own ClearAll.
		/// </summary>
		private static void ClearAllStructures()
		{
			ValueTypeRegistry.ClearAll();
			SimpleTypeMap.Clear();
			StructTypeMap.Clear();
			EnumTypeMap.Clear();
			FlagTypeMap.Clear();
			NamedItems.Clear();

			EnumMemberTable.Clear();

			DeviceTypes.Clear();

			CapabilityTypes.Clear();

			AllTypes.Clear();

			TraceChannels.Clear();

			LoadedAssemblies.Clear();
		}

		/// <summary>
		/// Has no body, so the tables stay empty until assemblies are passed to TrackAssembly or
		/// RegisterAssembly.
		/// </summary>
		private static void InitializeRegistry()
		{
		}

		private static void LoadDataTypeTypes( Assembly assembly )
		{
			AddTypeToFactory( assembly, ValueTypeRegistry );
		}

		/// <summary>
		/// Only enums are recorded; enums are matched to DeviceType or CapabilityId by simple name
		/// alone, so same-named enums from several namespaces or assemblies all collect here.
		/// </summary>
		private static void LoadTypeList( Assembly assembly )
		{
			Type[] types = assembly.GetTypes();

			for ( int i = 0; i < types.Length; ++i )
			{
				Type t = types[ i ];

				if ( !t.GetTypeInfo().IsEnum )
				{
					continue;
				}

				AllTypes.Add( t );

				if ( t.Name.Equals( "DeviceType" ) )
				{
					DeviceTypes.Add( t );
				}

				if ( t.Name.Equals( "CapabilityId" ) )
				{
					CapabilityTypes.Add( t );
				}
			}
		}

		/// <summary>
		/// Attributes are tested in a fixed order and the first hit wins, so a type marked with
		/// both SequenceAttribute and MappingAttribute goes to SimpleTypeMap. Inherited attributes
		/// are ignored; null means the type is not registered.
		/// </summary>
		private static ComboKeyMap FindSensorFactory( Type type )
		{
			if ( type.GetTypeInfo().GetCustomAttributes( typeof( SequenceAttribute ), false ).Length != 0 )
			{
				return SimpleTypeMap;
			}

			if ( type.GetTypeInfo().GetCustomAttributes( typeof( MappingAttribute ), false ).Length != 0 )
			{
				return StructTypeMap;
			}

			if ( type.GetTypeInfo().GetCustomAttributes( typeof( ElementAttribute ), false ).Length != 0 )
			{
				return EnumTypeMap;
			}

			if ( type.GetTypeInfo().GetCustomAttributes( typeof( ValueAttribute ), false ).Length != 0 )
			{
				return FlagTypeMap;
			}

			return null;
		}

		private static void LoadEventMessages( Assembly assembly )
		{
			Type[] types = assembly.GetTypes();
			for ( int i = 0; i < types.Length; ++i )
			{
				Type type = types[ i ];
				ComboKeyMap factory = FindSensorFactory( type );

				if ( factory == null )
				{
					continue;
				}

				if ( type.GetTypeInfo().IsSubclassOf( typeof( ValueWrapper ) ) )
				{
					// Activator.CreateInstance needs a public parameterless constructor; if it
					// throws, the exception leaves TrackAssembly.
					ValueWrapper wrapper = (ValueWrapper)Activator.CreateInstance( type );

					// The key comes from the instance's Level and Port, so two types with the same
					// pair collide and the later one is dropped.
					uint uid = ComboKeyMap.Combine( wrapper.Level, wrapper.Port );
					if ( !factory.ContainsKey( uid ) )
					{
						factory.Add( uid, wrapper );
					}
				}
			}
		}

		private static void LoadTraceChannels( Assembly assembly )
		{
			// Every channel gets this same placeholder description.
			string description = "No Description";

			Type[] types = assembly.GetTypes();
			for ( int i = 0; i < types.Length; ++i )
			{
				Type type = types[ i ];
				if ( type.Name.Equals( "TraceChannel" ) )
				{
					// we've found a trace channel, load all of it's traces and descriptions
					if ( type.GetTypeInfo().IsEnum )
					{
						FieldInfo[] names = type.GetFields();
						for ( int file = 0; file < names.Length; ++file )
						{
							FieldInfo field = names[ file ];

							// value__ is the instance field that holds an enum's underlying value,
							// not a member, so it is skipped.
							if ( field.Name != "value__" )
							{
								// A member of -1 becomes 4294967295 after the cast; a uint-based
								// member above int.MaxValue makes Convert.ToInt32 throw
								// OverflowException.
								uint channel = ( uint )Convert.ToInt32( field.GetValue( null ) );

								string name = field.Name;

								// Keyed by numeric value across all TraceChannel enums, so the
								// first name registered for a value wins.
								if ( !EnumMemberTable.ContainsKey( channel ) )
								{
									EnumMemberTable.Add( channel, new NamePair( name, description ) );
								}
							}
						}
					}
				}
			}
		}

		private static void LoadValueTypeTypes( Assembly assembly )
		{
			Type[] types = assembly.GetTypes();
			for ( int i = 0; i < types.Length; ++i )
			{
				Type type = types[ i ];

				// Only direct subclasses of BinaryRecord match; types deriving from it through
				// another class are skipped.
				if ( type.GetTypeInfo().BaseType == typeof( BinaryRecord ) )
				{
					object newInst = Activator.CreateInstance( type );

					if ( ( newInst is BinaryRecord ) == false )
					{
						continue;
					}

					BinaryRecord value = newInst as BinaryRecord;

					// The first record seen for a WireId is kept and later ones are ignored.
					if ( !NamedItems.ContainsKey( value.WireId ) )
					{
						NamedItems.Add( value.WireId, value );
					}
				}
			}
		}

		/// <summary>
		/// A type is added only when it carries DataAttribute directly and derives from
		/// SerializableValue; one instance of each is created with its parameterless constructor
		/// and handed to AddIndexed.
		/// </summary>
		private static void AddTypeToFactory( Assembly assembly, IdentifiedList factory )
		{
			Type[] types = assembly.GetTypes();
			for ( int i = 0; i < types.Length; ++i )
			{
				Type type = types[ i ];

				if ( type.GetTypeInfo().GetCustomAttributes( typeof( DataAttribute ), false ).Length == 0 )
				{
					continue;
				}

				if ( type.GetTypeInfo().IsSubclassOf( typeof( SerializableValue ) ) )
				{
					SerializableValue uidBaseToAdd = (SerializableValue)Activator.CreateInstance( type );
					
					factory.AddIndexed( uidBaseToAdd );
				}
			}
		}
	}
}
