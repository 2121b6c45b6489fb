<%@ WebService Language="C#" Class="DataService" %>
// Stand-in for the data service: it keeps each computer's inventory as App_Data/<UUID>.xml.
using System;
using System.Data;
using System.IO;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class DataService : WebService
{
	/// <summary>
	/// The store's layout: each table's name, then its columns.
	/// </summary>
	static readonly string[] Layout =
	{
		"ComputerSystemProduct UUID IdentifyingNumber Name Vendor Version",
		"ComputerSystem UUID Name Domain Model NumberOfProcessors UserName CustomerID DateInvented",
		"NetworkAdapterConfiguration UUID Description DNSHostName MACAddress IPAddress IPSubnet",
		"NTDomain UUID DomainControllerName DomainControllerAddress",
		"SystemEnclosure UUID ChassisTypes",
		"TimeZone UUID DaylightName Caption",
		"OperatingSystem UUID OSType ServicePackMajorVersion OSLanguage BuildNumber InstallDate Version Description RegisteredUser WindowsDirectory Organization CountryCode SerialNumber ServicePackMinorVersion BootDevice Caption",
		"Bios UUID Manufacturer ReleaseDate SerialNumber SMBIOSBIOSVersion Version",
		"Processor UUID Caption CurrentClockSpeed CurrentVoltage DeviceID ExtClock L2CacheSize MaxClockSpeed Manufacturer PowerManagementSupported SocketDesignation",
		"VideoController UUID AdapterRAM Caption CurrentHorizontalResolution CurrentNumberOfColors CurrentRefreshRate CurrentVerticalResolution Description DeviceID DriverVersion MaxRefreshRate MinRefreshRate",
		"PhysicalMemory UUID Capacity DeviceLocator Speed FormFactor MemoryType TypeDetail"
	};

	string PathOf(string UUID)
	{
		return Path.Combine(Server.MapPath("~/App_Data"), UUID + ".xml");
	}

	/// <summary>
	/// Returns the computer's stored inventory, or the empty layout for a computer not seen yet.
	/// </summary>
	[WebMethod]
	public DataSet GetComputerData(string UUID)
	{
		DataSet dsComputerData = new DataSet("ComputerData");
		string path = PathOf(UUID);
		if (File.Exists(path))
		{
			dsComputerData.ReadXml(path);
			return dsComputerData;
		}
		foreach (string table in Layout)
		{
			string[] names = table.Split(' ');
			DataTable dtTable = dsComputerData.Tables.Add(names[0]);
			for (int i = 1; i < names.Length; i++)
				dtTable.Columns.Add(names[i], names[i] == "DateInvented" ? typeof(DateTime) : typeof(string));
		}
		return dsComputerData;
	}

	/// <summary>
	/// Stores the computer's inventory, with its schema.
	/// </summary>
	[WebMethod]
	public bool UpdateComputerData(string UUID, DataSet dsComputerData)
	{
		Directory.CreateDirectory(Server.MapPath("~/App_Data"));
		dsComputerData.WriteXml(PathOf(UUID), XmlWriteMode.WriteSchema);
		return true;
	}
}
