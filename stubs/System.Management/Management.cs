// Stand-in for WMI (System.Management), a Windows service that Mono leaves unimplemented. It holds
// only the members install.aspx.cs and default.aspx.cs call, and answers each WMI class's property
// from this Linux machine (/proc/cpuinfo, /proc/meminfo, /sys/class/dmi/id, /sys/block), with an
// empty string where the machine has no such value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
	public class PropertyData
	{
		public object Value;
	}

	public class PropertyDataCollection
	{
		private readonly Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);
		public PropertyData this[string propertyName]
		{
			get
			{
				PropertyData data;
				if (!properties.TryGetValue(propertyName, out data))
					properties[propertyName] = data = new PropertyData { Value = "" };
				return data;
			}
		}
	}

	public class ManagementObject
	{
		public readonly PropertyDataCollection Properties = new PropertyDataCollection();
		public object this[string propertyName] { get { return Properties[propertyName].Value; } }
	}

	public class ManagementObjectCollection : IEnumerable
	{
		private readonly List<ManagementObject> objects = new List<ManagementObject>();

		internal ManagementObjectCollection(string className)
		{
			switch (className.ToLowerInvariant())
			{
				case "win32_processor":
					Add("ProcessorId", ProcessorId());
					break;
				case "win32_bios":
					Add("SerialNumber", ReadFile("/sys/class/dmi/id/product_serial"));
					break;
				case "win32_computersystem":
					Match total = Regex.Match(ReadFile("/proc/meminfo"), @"MemTotal:\s*(\d+)\s*kB");
					Add("TotalPhysicalMemory", total.Success ? (long.Parse(total.Groups[1].Value) * 1024).ToString() : "");
					break;
				case "win32_diskdrive":
				case "win32_physicalmedia":
					foreach (string disk in Disks())
					{
						ManagementObject drive = Add("Model", ReadFile(Path.Combine(disk, "device/model")));
						drive.Properties["SerialNumber"].Value = ReadFile(Path.Combine(disk, "device/serial"));
					}
					break;
			}
		}

		private ManagementObject Add(string propertyName, string value)
		{
			ManagementObject obj = new ManagementObject();
			obj.Properties[propertyName].Value = value;
			objects.Add(obj);
			return obj;
		}

		/// <summary>The physical disks: the entries of /sys/block that have a device.</summary>
		private static IEnumerable<string> Disks()
		{
			if (!Directory.Exists("/sys/block"))
				return new string[0];
			return Directory.GetDirectories("/sys/block").Where(d => Directory.Exists(Path.Combine(d, "device"))).OrderBy(d => d);
		}

		/// <summary>
		/// WMI's ProcessorId is the CPUID signature; it is rebuilt here from the family, model and
		/// stepping that /proc/cpuinfo gives for the first processor.
		/// </summary>
		private static string ProcessorId()
		{
			string cpuinfo = ReadFile("/proc/cpuinfo");
			Match family = Regex.Match(cpuinfo, @"cpu family\s*:\s*(\d+)");
			Match model = Regex.Match(cpuinfo, @"\nmodel\s*:\s*(\d+)");
			Match stepping = Regex.Match(cpuinfo, @"stepping\s*:\s*(\d+)");
			if (!family.Success || !model.Success || !stepping.Success)
				return "";
			int f = int.Parse(family.Groups[1].Value), m = int.Parse(model.Groups[1].Value), s = int.Parse(stepping.Groups[1].Value);
			int signature = s | (m & 0xF) << 4 | Math.Min(f, 15) << 8 | (m >> 4) << 16 | Math.Max(f - 15, 0) << 20;
			return signature.ToString("X8");
		}

		private static string ReadFile(string path)
		{
			try { return File.ReadAllText(path).Trim(); }
			catch (Exception) { return ""; }
		}

		public IEnumerator GetEnumerator() { return objects.GetEnumerator(); }
	}

	public class ManagementClass
	{
		private readonly string className;
		public ManagementClass(string path) { className = path; }
		public ManagementObjectCollection GetInstances() { return new ManagementObjectCollection(className); }
	}

	public class ManagementObjectSearcher
	{
		private readonly string className;
		/// <summary>Takes the WMI class from the query's FROM clause.</summary>
		public ManagementObjectSearcher(string queryString)
		{
			className = Regex.Match(queryString, @"\bfrom\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
		}
		public ManagementObjectCollection Get() { return new ManagementObjectCollection(className); }
	}
}
