/*
 * Holds descriptive text fields gathered about a device, each kept as a string.
 */
namespace WelnoRel.CALDEMEX.Snmpbrowser
{
	//Information about the device.
	public struct SystemDescription
	{
		public string sysdes;
		public string sysuptime;
		public string sysname;
		public string sysservices;
		public string sysprocesses;
		public string sysmemory;
	}
}
