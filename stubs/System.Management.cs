// Stand-in for Windows' WMI (System.Management), which can't be had here: it answers the
// processor query of ser_nomer() with one processor, whose ID is read from this machine.
namespace System.Management
{
	using System.Collections.Generic;
	
	public class ManagementObject
	{
		string processorId;
		
		public ManagementObject(string processorId) { this.processorId = processorId; }
		
		public object this[string propertyName] { get { return propertyName == "ProcessorID" ? processorId : null; } }
	}
	
	public class ManagementObjectCollection : List<ManagementObject>
	{}
	
	public class ManagementObjectSearcher
	{
		public ManagementObjectSearcher(string query) {}
		
		/// <summary>One processor; its ID is the first 16 hex digits of /etc/machine-id, in capitals.</summary>
		public ManagementObjectCollection Get()
		{
			string id = System.IO.File.ReadAllText("/etc/machine-id").Trim().ToUpperInvariant();
			return new ManagementObjectCollection { new ManagementObject(id.Substring(0, Math.Min(16, id.Length))) };
		}
	}
}
