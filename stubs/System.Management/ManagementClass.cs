// Stand-in for Windows Management Instrumentation, which Mono lacks: the one instance it gives
// describes the running system through Environment.OSVersion.
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementClass
    {
        public ManagementClass(string path)
        {
        }

        public IEnumerable<ManagementObject> GetInstances()
        {
            yield return new ManagementObject();
        }
    }

    public class ManagementObject
    {
        public Dictionary<string, PropertyData> Properties { get; } = new Dictionary<string, PropertyData>
        {
            ["Caption"] = new PropertyData { Value = Environment.OSVersion.Platform },
            ["Version"] = new PropertyData { Value = Environment.OSVersion.Version }
        };
    }

    public class PropertyData
    {
        public object Value { get; set; }
    }
}
