// Stand-in for WMI's System.Management: Mono leaves WMI unimplemented (its ManagementClass throws
// NotImplementedException). Only the members Function.GetSystemType calls. Win32_ComputerSystem's
// SystemType tells a 64-bit Windows from a 32-bit one, worded as WMI words it.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection instances = new ManagementObjectCollection();
            if (path == "Win32_ComputerSystem")
            {
                ManagementObject system = new ManagementObject();
                system.properties["SystemType"] = Environment.Is64BitOperatingSystem ? "x64-based PC" : "X86-based PC";
                instances.objects.Add(system);
            }
            return instances;
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        internal readonly List<ManagementObject> objects = new List<ManagementObject>();

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
