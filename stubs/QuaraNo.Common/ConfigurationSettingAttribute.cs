/*
 * Stand-in for the maker's common library QuaraNo.Common, which no registry serves: marks a
 * settings property with the configuration key that SettingsHelperBase reads into it.
 */
using System;

namespace QuaraNo.Common.Configuration
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ConfigurationSettingAttribute : Attribute
    {
        // Name is the key of the value within the settings' configuration section.
        public string Name { get; }

        public ConfigurationSettingAttribute(string name)
        {
            Name = name;
        }
    }
}
