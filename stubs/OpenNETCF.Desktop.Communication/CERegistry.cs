// Stand-in for OpenNETCF.Desktop.Communication.CERegistry and CERegistryKey: the device's
// registry holds only Ident\Name, the device's name, read from the environment variable
// RAPI_DEVICE_NAME (empty where it is not set).
using System;

namespace OpenNETCF.Desktop.Communication
{
	public class CERegistryKey
	{
		private string name;

		public CERegistryKey(string name)
		{
			this.name = name;
		}

		public CERegistryKey OpenSubKey(string subKey)
		{
			return new CERegistryKey(name + "\\" + subKey);
		}

		public object GetValue(string valueName)
		{
			if (name == "HKEY_LOCAL_MACHINE\\Ident" && valueName == "Name")
			{
				return Environment.GetEnvironmentVariable("RAPI_DEVICE_NAME") ?? "";
			}
			return null;
		}

		/// <summary>Nothing to release: the stand-in holds no handle.</summary>
		public void Close()
		{
		}
	}

	public class CERegistry
	{
		public static readonly CERegistryKey LocalMachine = new CERegistryKey("HKEY_LOCAL_MACHINE");
	}
}
