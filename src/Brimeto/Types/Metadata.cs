/*
 * Declares the custom attributes that mark assemblies, classes and properties. The assembly-level
 * ones record protocol name and type pairs, protocol interface names with ids, one framework
 * platform, the assembly's own version tag, and the version tags of referenced assemblies.
 * ProtocolDefinitionAttribute names a protocol class. The other class-level attributes are
 * data-free markers that classify a class, for example as a device, request, response, event, data
 * or variable type; TU8 and TBlob, for instance, carry Data. The property-level ones carry a
 * mapping symbol or the name of a linked property, with a checksum variant of the data link.
 */
using System;

namespace Brimeto.Types
{
    /// <summary>
    /// Defines a Xnp protocol 
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class ProtocolAttribute : Attribute
    {
        #region Properties
        /// <summary>
        /// With the parameterless constructor both fields stay null unless Name and ProtocolType
        /// are set as named arguments, which their public setters allow.
        /// </summary>
        string m_strName;
        Type m_typeProtocolType;

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        public Type ProtocolType
        {
            get { return m_typeProtocolType; }
            set { m_typeProtocolType = value; }
        }

        #endregion

        #region Constructors
        public ProtocolAttribute()
        {
        }

        public ProtocolAttribute(string name, Type protocolType)
        {
            Name = name;
            ProtocolType = protocolType;
        }
	    #endregion
    }

    /// <summary>
    /// Indicates the framework  platform that the assembly is designed for
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class FrameworkPlatformAttribute : Attribute
    {
        #region Properties
        /// <summary>
        /// The parameterless constructor leaves this at the enum's default value until Platform is
        /// set.
        /// </summary>
        FrameworkPlatforms m_theFrameworkPlatform;
        public FrameworkPlatforms Platform
        {
            get { return m_theFrameworkPlatform; }
            set { m_theFrameworkPlatform = value; }
        }

        #endregion

        #region Constructors
        public FrameworkPlatformAttribute()
        {
        }

        public FrameworkPlatformAttribute(FrameworkPlatforms platform)
        {
            Platform = platform;
        }
	
        #endregion
    }

    /// <summary>
    /// Associates an interface with a protocol.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class ProtocolInterfaceAttribute : Attribute
    {
        #region Properties
        int m_nId;
        string m_strName;

        /// <summary>
        /// Both setters are protected, and named arguments in attribute usage need public setters,
        /// so Id and Name can only be supplied through the constructor.
        /// </summary>
        public int Id
        {
            get { return m_nId; }
            protected set { m_nId = value; }
        }
        public string Name
        {
            get { return m_strName; }
            protected set { m_strName = value; }
        }
        #endregion

        #region Constructors
        public ProtocolInterfaceAttribute(string name, int id)
        {
            Name = name;
            Id = id;
        }
        #endregion
    }

    /// <summary>
    /// Version Tag attribute of this assembly
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class VersionTagAttribute : Attribute
    {
        #region Poperties
        /// <summary>
        /// Because AllowMultiple is false, an assembly can carry at most one own version tag, while
        /// ReferenceVersionTagAttribute may appear many times.
        /// </summary>
        string m_strTag;
        int m_nNumber;

        public string Tag
        {
            get { return m_strTag; }
            protected set { m_strTag = value; }
        }
        public int Number
        {
            get { return m_nNumber; }
            protected set { m_nNumber = value; }
        }
        #endregion

        #region Constructors
        public VersionTagAttribute(string tag, int number)
        {
            Tag = tag;
            Number = number;
        }
	
        #endregion
    }

    /// <summary>
    /// Version Tag attribute of a referenced assembly
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class ReferenceVersionTagAttribute : Attribute
    {
        #region Properties
        /// <summary>
        /// Builds a new VersionTagAttribute from the stored tag and number on every read instead of
        /// holding one.
        /// </summary>
        public VersionTagAttribute VersionTag
        {
            get { return new VersionTagAttribute(Tag, Number); }
        }

        string m_strTag;
        int m_nNumber;

        public string Tag
        {
            get { return m_strTag; }
            protected set { m_strTag = value; }
        }
        public int Number
        {
            get { return m_nNumber; }
            protected set { m_nNumber = value; }
        }
        #endregion

        #region Constructors
        public ReferenceVersionTagAttribute(string tag, int number)
        {
            Tag = tag;
            Number = number;
        }
        /// <summary>
        /// Copies the tag and number out of the given attribute; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public ReferenceVersionTagAttribute(VersionTagAttribute versionTag)
        {
            Tag = versionTag.Tag;
            Number = versionTag.Number;
        }
	
        #endregion
    }

    /// <summary>
    /// Class definition of a protocol
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal class ProtocolDefinitionAttribute : Attribute
    {
        /// <summary>
        /// Starts as an empty string instead of null, so the parameterless form still gives a
        /// usable Name.
        /// </summary>
        public string Name = string.Empty;

        public ProtocolDefinitionAttribute()
        {
        }

        public ProtocolDefinitionAttribute(string name)
        {
            this.Name = name;
        }
    }

    /// <summary>
    /// Specifies that a class is a device object
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal class DeviceAttribute : Attribute
    {


        /// <summary>
        /// Holds no data, so the only thing that can be read from it is whether a class carries it;
        /// the same is true of the other marker attributes below.
        /// </summary>
        public DeviceAttribute()
        {
        }
    }

    /// <summary>
    /// Identifies the Class as a Request object
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal class RequestAttribute : Attribute
    {
        public RequestAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    internal class ResponseAttribute : Attribute
    {
        public ResponseAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    internal class ClientEventAttribute : Attribute
    {
        public ClientEventAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    internal class DeviceEventAttribute : Attribute
    {
        public DeviceEventAttribute()
        {
        }
    }

    /// <summary>
    /// Public, unlike most attributes here; it marks value classes such as TU8 and TBlob.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DataAttribute : Attribute
    {
        public DataAttribute()
        {
        }
    }


    [AttributeUsage(AttributeTargets.Class)]
    internal class VariableAttribute : Attribute
    {
        public VariableAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class UsesMappingAttribute : Attribute
    {
        public UsesMappingAttribute()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    internal class MappingAttribute : Attribute
    {
        /// <summary>
        /// Defaults to an empty string. Symbol has no setter, so a symbol can only be given through
        /// the constructor.
        /// </summary>
        string m_strSymbol = string.Empty;
        public MappingAttribute()
        {
        }

        public MappingAttribute(string symbol)
        {
            m_strSymbol = symbol;
        }

        public string Symbol
        {
            get { return m_strSymbol; }
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    internal class DataLinkAttribute : Attribute
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, unless it is set as a named
        /// argument.
        /// </summary>
        string m_strPropertyName;

        public string PropertyName
        {
            get { return m_strPropertyName; }
            set { m_strPropertyName = value; }
        }
    
        public DataLinkAttribute()
        {
        }

        public DataLinkAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }
    }

    /// <summary>
    /// Derives from DataLinkAttribute, so a reflection query for DataLinkAttribute also returns
    /// these, with the inherited PropertyName.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    internal class ChecksumDataLinkAttribute : DataLinkAttribute
    {
        public ChecksumDataLinkAttribute()
        {
        }

        public ChecksumDataLinkAttribute(string propertyName) : base(propertyName)
        {

        }
    }
}
