using System.Configuration;
using System.Xml;
using System.Xml.Serialization;

namespace Sunny.Lib
{
    /// <summary>
    /// Section handler that makes a T from its section's XML: each child element sets the
    /// property of that name.
    /// </summary>
    public class CustomerConfigurationSectionHandler<T> : IConfigurationSectionHandler where T : class
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            var serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(section.Name));
            using (var reader = new XmlNodeReader(section))
            {
                return serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// The T of the section sectionGroupName/sectionName, null where the section is missing.
        /// </summary>
        public static T GetConfigurationObject(string sectionGroupName, string sectionName)
        {
            return ConfigurationManager.GetSection(sectionGroupName + "/" + sectionName) as T;
        }
    }
}
