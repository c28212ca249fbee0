// 替身：WMI（System.Management）的小型替代，只在非 Windows 下编译进程序，只有 Program.GetMac 用到的成员。
// Win32_NetworkAdapterConfiguration 列出本机真实网卡（NetworkInterface，不含回环）。
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass
    {
        string path;
        public ManagementClass(string path) { this.path = path; }

        public ManagementObjectCollection GetInstances()
        {
            if (path != "Win32_NetworkAdapterConfiguration") throw new NotSupportedException(path);
            ManagementObjectCollection moc = new ManagementObjectCollection();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                ManagementObject mo = new ManagementObject();
                // True here whenever the link is up, whereas in WMI IPEnabled means TCP/IP is
                // bound and enabled.
                mo["IPEnabled"] = ni.OperationalStatus == OperationalStatus.Up;
                // WMI 的写法：大写十六进制，冒号分隔
                mo["MacAddress"] = string.Join(":", ni.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
                moc.Add(mo);
            }
            return moc;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject> { }

    public class ManagementObject : Dictionary<string, object> { }
}
