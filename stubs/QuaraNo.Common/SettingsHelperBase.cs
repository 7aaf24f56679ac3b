/*
 * Stand-in for the maker's common library QuaraNo.Common, which no registry serves: sets each
 * [ConfigurationSetting] property of the derived class from its key in one configuration section.
 * An absent key leaves the property's initializer value.
 */
using System.ComponentModel;
using System.Reflection;

using Microsoft.Extensions.Configuration;

using QuaraNo.Common.Configuration;

namespace QuaraNo.Common
{
    public abstract class SettingsHelperBase
    {
        protected SettingsHelperBase(string section, IConfiguration configuration)
        {
            var values = configuration.GetSection(section);

            foreach (var property in GetType().GetProperties())
            {
                var setting = property.GetCustomAttribute<ConfigurationSettingAttribute>();
                var value = setting == null ? null : values[setting.Name];

                if (value != null)
                {
                    var converter = TypeDescriptor.GetConverter(property.PropertyType);
                    property.SetValue(this, converter.ConvertFromInvariantString(value));
                }
            }
        }
    }
}
