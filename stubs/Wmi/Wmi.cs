// Stand-in for System.Management (Windows Management Instrumentation), which Linux lacks: it answers
// the launcher's video-controller query with the display controllers that Linux lists in sysfs.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        const string PciDevices = "/sys/bus/pci/devices";
        readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        /// <summary>
        /// One object per PCI device whose class is a display controller (0x03....), named by its
        /// own vendor and device ids.
        /// </summary>
        public IEnumerable<ManagementObject> Get()
        {
            if (queryString.IndexOf("win32_videocontroller", StringComparison.OrdinalIgnoreCase) < 0)
                throw new NotSupportedException(queryString);
            if (!Directory.Exists(PciDevices))
                yield break;
            foreach (string device in Directory.GetDirectories(PciDevices))
            {
                if (!ReadId(device, "class").StartsWith("03"))
                    continue;
                var name = $"PCI {ReadId(device, "vendor")}:{ReadId(device, "device")}";
                yield return new ManagementObject(new Dictionary<string, object> { { "Name", name } });
            }
        }

        static string ReadId(string device, string file)
        {
            string id = File.ReadAllText(Path.Combine(device, file)).Trim();
            return id.StartsWith("0x") ? id.Substring(2) : id;
        }
    }

    public class ManagementObject
    {
        readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName] => properties[propertyName];
    }
}
