using System;

namespace Common
{
    /// <summary>
    /// A property saved as one plain key=value line of its section.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IniConventionalAttributes : Attribute
    {
    }

    /// <summary>
    /// A property saved as one key whose value is the property's JSON text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IniJsonSerializeAttributes : Attribute
    {
    }

    /// <summary>
    /// A property that the owner saves and loads itself, through the callbacks handed to
    /// IniAttribute.SaveIniConfig and LoadIniConfig.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IniSpecialAttributes : Attribute
    {
    }
}
