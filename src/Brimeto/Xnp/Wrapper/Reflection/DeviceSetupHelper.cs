using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

using Brimeto.Core;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper.Reflection
{
    ///
    /// This class is designed to find all needed assests by searching
    /// the currently loaded assemblies.  Once they are found it then
    /// builds objects to reference those needed assets.
    ///
    /// This allows the layering model expansion via passing messages without
    /// creating giant switch statements or big message tables.
    ///
	internal static partial class DeviceSetupHelper
	{
        /// <summary>
        /// Assembly names to look at
        /// </summary>
        static List<string> m_AssemblyNames;

        /// <summary>
        /// DEFAULT true: set this flag to false/true to load default message assemblies.
        /// Loading them by default can make some scenarios faster but it does push all
        /// their class loads out to GC and class loading time.
        /// </summary>
        public static bool LoadDefaultAssemblies { get; set; }

        /// <summary>
        /// Type collection object
        /// </summary>
        public static TypeCollection ValueTypes { get; private set; }

        /// <summary>
        /// FunctionMap of all Request
        /// </summary>
        public static FunctionMap RequestFunctions { get; private set; }

        /// <summary>
        /// FunctionMap of all Responses
        /// </summary>
        public static FunctionMap ResponseFunctions { get; private set; }

        /// <summary>
        ///  FunctionMap of all devices event
        /// </summary>
        public static FunctionMap DeviceEventFunctions { get; private set; }

        /// <summary>
        ///  FunctionMap of all client event
        /// </summary>
        public static FunctionMap ClientEventFunctions { get; private set; }

        /// <summary>
        /// TraceChannelMap of all trace channels that are implemented based on the current driver
        /// </summary>
        public static TraceChannelMap TraceChannels { get; private set; }

        /// <summary>
        /// VariableMap od all Variables
        /// </summary>
        public static VariableMap Variables { get; private set; }

        /// <summary>
        /// A list of all classes that are enums named DeviceType
        /// </summary>
        public static List<Type> DeviceTypeEnumTypes { get; private set; }

        /// <summary>
        /// A list of all classes that are enums named CapabilityId
        /// </summary>
        public static List<Type> CapabilityIdEnumTypes { get; private set; }

        /// <summary>
        /// A list of all classes that are enums.
        /// </summary>
        public static List<Type> EnumTypes { get; private set; }

        /// <summary>
        /// A list of additional assembly patterns.
        /// </summary>
        public static List<string> AdditionalAssemblySearchPatterns { get; private set; }

        /// <summary>
        /// A list of additional assembly paths.
        /// </summary>
        public static List<string> AdditionalAssemblyPaths { get; private set; }

        /// <summary>
        /// A list of the loaded assemblies.
        /// </summary>
        public static List<Assembly> LoadedAssemblies { get; private set; }

		static DeviceSetupHelper()
		{
            // Every collection is created before LoadDefaultMessageAssemblies runs, because
            // loading fills them.
            ValueTypes = new TypeCollection("ValueTypes");
            RequestFunctions = new FunctionMap();
            ResponseFunctions = new FunctionMap();
            DeviceEventFunctions = new FunctionMap();
            ClientEventFunctions = new FunctionMap();
            TraceChannels = new TraceChannelMap();
            EnumTypes = new List<Type>();
            DeviceTypeEnumTypes = new List<Type>();
            CapabilityIdEnumTypes = new List<Type>();
            Variables = new VariableMap();
            LoadedAssemblies = new List<Assembly>();
            AdditionalAssemblyPaths = new List<string>();
            m_AssemblyNames = new List<string>();
            AdditionalAssemblySearchPatterns = new List<string>();
            // The default assemblies load when the class is first used, before any caller can
            // change this flag.
            LoadDefaultAssemblies = true;
            LoadDefaultMessageAssemblies();
		}

		/// <summary>
		/// Reloads the statics.
		/// </summary>
		public static void Reload()
        {
            // Caches are cleared and rebuilt before the default assemblies are loaded again.
            ReloadAssemblies();

            LoadDefaultMessageAssemblies();
		}

        private static void LoadDefaultMessageAssemblies()
        {
        }

		/// <summary>
		/// Load the assembly into the system.
		/// </summary>
		/// <param name="assembly">Assembly to look through.</param>
		public static void Load(Assembly assembly)
		{
			LoadAssembly(assembly);
		}

		/// <summary>
		/// Load the assembly into the system.
		/// </summary>
		/// <param name="assembly">Assembly to look through.</param>
		public static void LoadAssembly(Assembly assembly)
		{
			// See if we have already loaded thsi assembly.

			if (LoadedAssemblies.Contains(assembly))
			{
				// Already loaded, don't load again.

				return;
			}

			// Build the Type related Cache with in the assembly.

			LoadValueTypes(assembly, ValueTypes);

			// Build request, response, device event and client event related cache in the assembly.

			LoadFunctions(assembly);

			// Load EnumTypes.

			LoadEnumTypes(assembly);

			// Build TraceChannels related cache in the assembly.

			LoadTraceChannels(assembly);

			// Build Variables related cache in the assembly.

			LoadVariables(assembly);

			// The assembly is recorded only after every cache step has run, so a throw part way
			// through leaves some caches filled while a later call loads it again; the first-wins
			// maps keep their entries, but ValueTypes and EnumTypes are added to a second time.
			LoadedAssemblies.Add(assembly);
		}

        /// <summary>
        /// Update this function to get the paths in which you need to load
        /// your client apps.
        /// </summary>
        /// <returns>A list of availible paths.</returns>
        internal static DirectoryInfo[] GetAvaliblePaths()
        {
            List<DirectoryInfo> avaliblePaths = new List<DirectoryInfo>();
            string strAssemblyLoadPath;
            string strAssemblyLoadDir;
            string strCallingAssemblyPath;
            string strCallingAssemblyDir;

            // Get the code base.

            strAssemblyLoadPath = Assembly.GetExecutingAssembly().GetName().CodeBase;

            strAssemblyLoadDir = Path.GetDirectoryName(strAssemblyLoadPath.Substring(5));

            // Path.GetDirectoryName returns null for a root path, so a null result is skipped
            // below and not added as a directory.
            if (strAssemblyLoadPath.StartsWith("file:///"))
            {
                strAssemblyLoadDir = Path.GetDirectoryName(strAssemblyLoadPath.Substring(8));
            }

            if (strAssemblyLoadDir != null)
            {
                avaliblePaths.Add(new DirectoryInfo(strAssemblyLoadDir));
            }

            // Now get the calling assembly.

            strCallingAssemblyPath = Assembly.GetCallingAssembly().GetName().CodeBase;

            // The calling assembly's CodeBase is cut the same way, first at 5 characters and then
            // at 8 when the prefix check below matches.
            strCallingAssemblyDir = Path.GetDirectoryName(strCallingAssemblyPath.Substring(5));

            if (strAssemblyLoadPath.StartsWith("file:///"))
            {
                strCallingAssemblyDir = Path.GetDirectoryName(strCallingAssemblyPath.Substring(8));
            }

            if (strCallingAssemblyDir != null)
            {
                avaliblePaths.Add(new DirectoryInfo(strCallingAssemblyDir));
            }

            // The working directory is searched as well, so the same folder may appear here more
            // than once; GetProtocolAssemblies drops assemblies it has already collected.
            avaliblePaths.Add(new DirectoryInfo(Directory.GetCurrentDirectory()));

            if (AdditionalAssemblyPaths != null && AdditionalAssemblyPaths.Count > 0)
            {
                foreach (string searchPath in AdditionalAssemblyPaths)
                {
                    avaliblePaths.Add(new DirectoryInfo(searchPath));
                }
            }

            // The order is executing assembly folder, calling assembly folder, working directory,
            // then AdditionalAssemblyPaths in list order.
            return avaliblePaths.ToArray();
        }

        /// <summary>
        /// Load assemblies by path.
        /// </summary>
        /// <param name="paths">The paths to look in.</param>
        /// <param name="assemblies">The assemblies found</param>
        /// <param name="searchPattern">The search for the assemblies</param>
        /// <param name="assemblyVersions">The assembly versions to accept</param>
        internal static void GetProtocolAssemblies(DirectoryInfo[] paths, ref List<Assembly> assemblies, string searchPattern, List<VersionTagAttribute> assemblyVersions)
        {
            // A null or empty path list leaves the assemblies list as it was.
            if (paths == null || paths.Length < 1) return;

            foreach (DirectoryInfo path in paths)
            {
                // A folder that is missing or cannot be read throws here, and the catch below
                // skips that path only.
                try
                {
                    // This searches every subdirectory of each path, so one assembly can match
                    // under several roots; only the first instance is kept.
                    FileInfo[] assemblyFiles = path.GetFiles(searchPattern, SearchOption.AllDirectories);

                    if (assemblyFiles.Length > 0)
                    {
                        foreach (FileInfo file in assemblyFiles)
                        {
                            Assembly loadedAssembly = null;

                            try
                            {
                                // A file that cannot be loaded as an assembly, such as a native
                                // DLL that matches the pattern, is skipped.
                                loadedAssembly = Assembly.LoadFrom(file.FullName);
                            }
                            catch
                            {
                                continue;
                            }

                            if (loadedAssembly == null) continue;

                            // A null or empty version list accepts every assembly. Otherwise the
                            // assembly must carry exactly one VersionTagAttribute whose Tag and
                            // Number both match an entry in the list.
                            if ((assemblyVersions != null) && (assemblyVersions.Count > 0))
                            {
                                VersionTagAttribute[] versionTagAttributes = (VersionTagAttribute[])loadedAssembly.GetCustomAttributes(typeof(VersionTagAttribute), false);

                                if (versionTagAttributes.Length != 1) continue;

                                if (!assemblyVersions.Where(x => x.Tag == versionTagAttributes[0].Tag && x.Number == versionTagAttributes[0].Number).Any())
                                {
                                    continue;
                                }
                            }

                            // The assemblies list is passed by ref and added to across calls, with
                            // each Assembly kept only once.
                            if (!assemblies.Contains(loadedAssembly))
                                assemblies.Add(loadedAssembly);
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Loads values types cache of the given assembly
        /// </summary>
        /// <param name="assembly">The assembly from which to load</param>
        private static void LoadValueTypes(Assembly assembly, TypeCollection typeCollection)
        {
            // GetTypes throws ReflectionTypeLoadException when a dependency is missing. Nothing
            // here catches it, so the exception reaches the caller of LoadAssembly.
            Type[] assemblyTypes = assembly.GetTypes();

            for (int typeTableIndex = 0; typeTableIndex < assemblyTypes.Length; typeTableIndex++)
            {
                Type assemblyType = assemblyTypes[typeTableIndex];

                // A type is taken only if it has DataAttribute and also derives from
                // DeviceValueType. It needs a public parameterless constructor, or CreateInstance
                // throws and stops the load of this assembly.
                if (assemblyType.GetTypeInfo().GetCustomAttributes(typeof(DataAttribute), false).ToArray().Length == 0)
                {
                    continue;
                }

                if (!assemblyType.GetTypeInfo().IsSubclassOf(typeof(DeviceValueType)))
                {
                    continue;
                }

                DeviceValueType deviceDataType = (DeviceValueType)Activator.CreateInstance(assemblyType);
                typeCollection.Add(deviceDataType);
            }
        }

        /// <summary>
        /// Loads the EnumTypes of the given assembly.
        /// </summary>
        /// <param name="assembly">The assembly from which to load</param>
        private static void LoadEnumTypes(Assembly assembly)
        {
            Type[] assemblyTypes = assembly.GetTypes();

            for (int typeTableIndex = 0; typeTableIndex < assemblyTypes.Length; typeTableIndex++)
            {
                Type type = assemblyTypes[typeTableIndex];

                if (type.GetTypeInfo().IsEnum == false)
                    continue;

                // Every enum is recorded. Enums named exactly DeviceType or CapabilityId are also
                // put in their own lists, so one type can appear in two lists.
                EnumTypes.Add(type);

                if (type.Name.Equals("DeviceType") == true)
                    DeviceTypeEnumTypes.Add(type);

                if (type.Name.Equals("CapabilityId") == true)
                    CapabilityIdEnumTypes.Add(type);
            }
        }

        /// <summary>
        /// Loads request, response, device event and client event function caches of the given assembly
        /// </summary>
        /// <param name="assembly"></param>
        private static void LoadFunctions(Assembly assembly)
        {
            FunctionRangeLoad<RequestAttribute>(assembly, RequestFunctions);
            FunctionRangeLoad<ResponseAttribute>(assembly, ResponseFunctions);
            FunctionRangeLoad<DeviceEventAttribute>(assembly, DeviceEventFunctions);
            FunctionRangeLoad<ClientEventAttribute>(assembly, ClientEventFunctions);
        }

        /// <summary>
        /// Loads the functions matching the given attribute
        /// </summary>
        /// <typeparam name="A">attribute class</typeparam>
        /// <param name="assembly">The assembly from which to load</param>
        /// <param name="functionMap">the functions will be loaded into this collection</param>
        private static void FunctionRangeLoad<A>(Assembly assembly, FunctionMap functionMap)
        {
            Type[] assemblyTypes = assembly.GetTypes();

            for (int typeTableIndex = 0; typeTableIndex < assemblyTypes.Length; typeTableIndex++)
            {
                Type assemblyType = assemblyTypes[typeTableIndex];

                // The attribute is matched on the type itself and not inherited, because inherit
                // is false.
                if (assemblyType.GetTypeInfo().GetCustomAttributes(typeof(A), false).ToArray().Length == 0)
                {
                    continue;
                }

                if (!assemblyType.GetTypeInfo().IsSubclassOf(typeof(DeviceFuncBase)))
                {
                    continue;
                }

                DeviceFuncBase deviceFunc = (DeviceFuncBase)Activator.CreateInstance(assemblyType);

                // Interface id and function id together form the key. The first handler found for
                // a key wins; later duplicates, in this assembly or in any assembly loaded
                // afterwards, are dropped without notice.
                UInt32 key = FunctionMap.GetKey(deviceFunc.Func_InterfaceId, deviceFunc.Func_Id);

                if (functionMap.ContainsKey(key) == true)
                {
                    continue;
                }

                functionMap.Add(key, deviceFunc);
            }
        }

        /// <summary>
        /// Loads TraceChannels cache of the given assembly
        /// </summary>
        /// <param name="assembly"></param>
        private static void LoadTraceChannels(Assembly assembly)
        {
            Type[] assemblyTypes = assembly.GetTypes();

            for (int typeTableIndex = 0; typeTableIndex < assemblyTypes.Length; typeTableIndex++)
            {
                Type enumTraceChannel = assemblyTypes[typeTableIndex];

                // Only enums named exactly "TraceChannel" are read, and values from all such enums
                // go into one map.
                if (!enumTraceChannel.Name.Equals("TraceChannel") || enumTraceChannel.GetTypeInfo().IsEnum == false)
                {
                    continue;
                }

                string traceChannelDescription = "No Description";

                FieldInfo[] traceChannelFields = enumTraceChannel.GetFields();

                for (int j = 0; j < traceChannelFields.Length; j++)
                {
                    FieldInfo traceChannelField = traceChannelFields[j];

                    // GetFields on an enum also returns the instance field "value__", which holds
                    // the underlying value and is not a member.
                    if (traceChannelField.Name == "value__")
                        continue;

                    // The value goes through Int32, so a negative member such as -1 becomes
                    // 4294967295, and a uint member above int.MaxValue makes Convert.ToInt32 throw
                    // an OverflowException. The first name seen for a value is kept.
                    uint traceChannelValue = (uint)(Convert.ToInt32(traceChannelField.GetValue(null)));
                    string traceChannelName = traceChannelField.Name;

                    if (TraceChannels.ContainsKey(traceChannelValue) == false)
                    {
                        TraceChannels.Add(traceChannelValue, new TraceChannelInfo(traceChannelName, traceChannelDescription));
                    }
                }
            }
        }

        internal class CapabilityIdDescriptor
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }

            public CapabilityIdDescriptor(int id, string name, string description)
            {
                Id = id;
                Name = name;
                Description = description;
            }
        }

        /// <summary>
        /// Translates a device type to it's string representation.
        /// </summary>
        /// <param name="deviceType">The device type that you want to lookup.</param>
        /// <returns>The string value of the device</returns>
        public static string GetDeviceName(int deviceType)
        {
            // This always returns an empty string, whatever the device type.
            return string.Empty;
        }

        /// <summary>
        /// Returns the capability desc given it's id.
        /// </summary>
        /// <param name="capabilityId">The capability id to look up.</param>
        /// <returns> A CapabilityIdDescriptor </returns>
        public static CapabilityIdDescriptor GetCapabilityDescriptor(int capabilityId)
        {
            // This always returns a descriptor with the given id and an empty name and
            // description.
            return new CapabilityIdDescriptor(capabilityId, String.Empty, String.Empty);
        }
    }
}
