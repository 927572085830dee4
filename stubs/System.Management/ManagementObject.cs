// Stand-in for WMI objects of System.Management: a class name and its properties, filled by
// Providers.cs from this machine (CUPS, Linux block devices) instead of the Windows WMI service.
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementBaseObject
    {
        internal string ClassName;
        internal Dictionary<string, object> Values;

        internal ManagementBaseObject(string className, Dictionary<string, object> values)
        {
            ClassName = className;
            Values = values;
        }

        internal virtual Dictionary<string, object> Load() => Values;

        public object this[string propertyName] => Load()[propertyName];

        public PropertyDataCollection Properties => new PropertyDataCollection(Load());
    }

    /// <summary>
    /// A class instance. Made from a path such as Win32_PhysicalMedia.Tag='/dev/sdb', it is looked
    /// up when a property is first read, as WMI binds it.
    /// </summary>
    public class ManagementObject : ManagementBaseObject
    {
        readonly string path;

        internal ManagementObject(string className, Dictionary<string, object> values) : base(className, values) { }

        public ManagementObject(string path) : base(null, null)
        {
            this.path = path;
        }

        internal override Dictionary<string, object> Load()
        {
            if (Values == null)
            {
                var match = Text.RegularExpressions.Regex.Match(path, @"^\s*(\w+)\.(\w+)\s*=\s*'(.*)'\s*$");
                if (!match.Success)
                    throw new ArgumentException("Invalid object path: " + path);
                foreach (ManagementObject found in Providers.Select(match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Value))
                {
                    ClassName = found.ClassName;
                    return Values = found.Values;
                }
                throw new Exception("Not found: " + path);
            }
            return Values;
        }

        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            Load();
            return Providers.Invoke(this, methodName);
        }
    }

    public class InvokeMethodOptions { }

    public class PropertyDataCollection
    {
        readonly Dictionary<string, object> values;

        internal PropertyDataCollection(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public PropertyData this[string propertyName] => new PropertyData(values[propertyName]);
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
