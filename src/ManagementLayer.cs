/*
 * Fills a DataSet supplied by the caller with hardware and operating-system inventory read from
 * WMI classes in the root\CIMV2 namespace. CollectComputerData runs eleven sections in a fixed
 * order. Each section queries one Win32 class and writes into the table named after it; the BIOS
 * section writes to "Bios". The DataSet must already define these tables and their columns. Every
 * section except ComputerSystemProduct stamps its rows with Computer.uuid. Numeric chassis and
 * memory codes are turned into readable names before they are stored.
 */
using System;
using System.Data;
using System.Management;

namespace Serenade.Windows.Inventory
{
	/// <summary>
	/// Management layer provides wrapper for Windows Management Instrumentation (WMI)
	/// functionality. 
	/// </summary>
	internal class ManagementLayer
	{
		bool DebugMe = Serenade.Windows.Inventory.Properties.Settings.Default.DebugMe;

			
		/// <summary>
		/// Collects inventory data using Windows Management Framework
		/// </summary>
		/// <remarks>
		/// This function collects inventory data and inserts them into respective
		/// system tables.
		/// </remarks>
		/// <param name="dsComputerData">Dataset into which the collected data will be inserted into.</param>
		/// <returns>DataSet that has been populated with computer inventory data.</returns>
		public static DataSet CollectComputerData(DataSet dsComputerData)
		{
		
			// The method is static, so it reads the debug setting into a local. That flag gates
			// every progress line and every exception dump below. With the flag off, a failed
			// section leaves no trace beyond its missing row.
			bool DebugMe = Serenade.Windows.Inventory.Properties.Settings.Default.DebugMe;

			#region Computer System Product Class
			if (DebugMe) Console.WriteLine(DateTime.Now + " " + "Collecting Win32_ComputerSystemProduct data");
			// Each section has its own try block. A failure in one section skips only that
			// section, and the rest still run. Failures include a table missing from the DataSet,
			// which makes the name lookup return null, an unknown column name, or a WMI error. The
			// method still returns the DataSet.
			try
			{
				// A class that describes the computer as a whole gets at most one row per call. The
				// row is created before the query and added after the loop, so every matching WMI
				// instance writes into the same row. When the loop runs several times, the row keeps
				// the last instance's values. Adapters, processors, video controllers and memory
				// modules get a row each.
				DataRow objRow = dsComputerData.Tables["ComputerSystemProduct"].NewRow();
		
				// The searcher holds a WQL query. Get() runs it, and the foreach enumerates the
				// returned instances. Every section below repeats this pattern with its own class
				// name.
				ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_ComputerSystemProduct");

				foreach (ManagementObject queryObj in searcher.Get())
				{
					// ToString() is called on each value here. If any of these five properties
					// comes back null, the section throws and is caught, and no
					// ComputerSystemProduct row is added. Values already written to the row are
					// then lost with it.
					objRow["UUID"] = queryObj["UUID"].ToString();
					objRow["IdentifyingNumber"] = queryObj["IdentifyingNumber"].ToString();
					objRow["Name"] = queryObj["Name"].ToString();
					objRow["Vendor"] = queryObj["Vendor"].ToString();
					objRow["Version"] = queryObj["Version"].ToString();
				}

				// If the query returns no instances, this still adds a row. That row holds only
				// the columns' default values.
				dsComputerData.Tables["ComputerSystemProduct"].Rows.Add(objRow);
			}
			catch (Exception e)
			{
				if (DebugMe) Console.WriteLine(e.ToString());
			}
			#endregion
			
			#region Computer System Class
			if (DebugMe) Console.WriteLine(DateTime.Now + " " + "Collecting Win32_ComputerSystem data");
			try
			{
				DataRow objRow = dsComputerData.Tables["ComputerSystem"].NewRow();
		
				ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_ComputerSystem");

				foreach (ManagementObject queryObj in searcher.Get())
				{
					objRow["Name"] = queryObj["Name"].ToString();
					objRow["Domain"] = queryObj["Domain"].ToString();
					objRow["Model"] = queryObj["Model"].ToString();
					// The processor count is stored as its string form rather than as a number.
					objRow["NumberOfProcessors"] = queryObj["NumberOfProcessors"].ToString();
					// UserName is null when no user is logged on, so it is passed without ToString().
					objRow["UserName"] = queryObj["UserName"];
					// This row takes its UUID from Computer.uuid, not from the WMI instance.
					// CustomerID comes from the application settings, so every row written on one
					// machine carries the same customer value.
					objRow["UUID"] = Computer.uuid;
					objRow["CustomerID"] = Serenade.Windows.Inventory.Properties.Settings.Default.CustomerID;
					// The local clock time at collection is stored, not UTC.
					objRow["DateInvented"] = System.DateTime.Now;
				}

				dsComputerData.Tables["ComputerSystem"].Rows.Add(objRow);
			}
			catch (Exception e)
			{
				if (DebugMe) Console.WriteLine(e.ToString());
			}
			#endregion

			#region Network Adaptor Configuration Class
			if (DebugMe) Console.WriteLine(DateTime.Now + " " + "Collecting Win32_NetworkAdapterConfiguration data");
			try
			{
				ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_NetworkAdapterConfiguration");

				// Each adapter configuration gets a row of its own.
				foreach (ManagementObject queryObj in searcher.Get())
				{
					// An exception inside this loop ends the whole adapter section. Rows already
					// added for earlier adapters stay in the table, and later adapters get no row.
					DataRow objRow = dsComputerData.Tables["NetworkAdapterConfiguration"].NewRow();
					objRow["Description"] = queryObj["Description"];
					objRow["DNSHostName"] = queryObj["DNSHostName"];
					objRow["MACAddress"] = queryObj["MACAddress"];
					objRow["UUID"] = Computer.uuid;

					// IPAddress is a string array in WMI, and the column holds a single value: the
					// first address, the adapter's primary one, is kept.
					if(queryObj["IPAddress"] == null)
						objRow["IPAddress"] = queryObj["IPAddress"];
					else
					{
						String[] arrIPAddress = (String[]) queryObj["IPAddress"];

						// The loop breaks after its first pass. An empty array therefore leaves
						// the column at its default value, and a non-empty one stores element
						// zero.
						foreach(String arrValue in arrIPAddress)
						{
							objRow["IPAddress"] = arrValue;
							break;
						}
					}

					if(queryObj["IPSubnet"] == null)
						objRow["IPSubnet"] = queryObj["IPSubnet"];
					else
					{
						// This follows the same rule as IPAddress: the first subnet in the array,
						// the primary address's, is kept.
						String[] arrIPSubnet = (String[]) queryObj["IPSubnet"];

						foreach(String arrValue in arrIPSubnet)
						{
							objRow["IPSubnet"] = arrValue;
							break;
						}
					}

					dsComputerData.Tables["NetworkAdapterConfiguration"].Rows.Add(objRow);
				}
			}
			catch (Exception e)
			{
				if (DebugMe) Console.WriteLine(e.ToString());
			}
			#endregion

			#region NT Domain Class
			if (DebugMe) Console.WriteLine(DateTime.Now + " " + "Collecting Win32_NTDomain data");
			try
			{
				DataRow objRow = dsComputerData.Tables["NTDomain"].NewRow();
		
				ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_NTDomain");
				
				foreach (ManagementObject queryObj in searcher.Get())
				{
					objRow["UUID"] = Computer.uuid;

					// A missing controller name or address is written explicitly as DBNull.Value,
					// rather than assigning the null that the indexer returns.
					if (queryObj["DomainControllerName"] != null)
						objRow["DomainControllerName"] = queryObj["DomainControllerName"];
					else
					{
						objRow["DomainControllerName"] = System.DBNull.Value;
					}

					if (queryObj["DomainControllerAddress"] != null)
						objRow["DomainControllerAddress"] = queryObj["DomainControllerAddress"];
					else
					{
						objRow["DomainControllerAddress"] = System.DBNull.Value;
					}
				}

				dsComputerData.Tables["NTDomain"].Rows.Add(objRow);
			}
			catch (Exception e)
			{
				if (DebugMe) Console.WriteLine(e.ToString());
			}
			#endregion
			
			#region System Enclosure Class	
			if (DebugMe) Console.WriteLine(DateTime.Now + " " + "Collecting Win32_SystemEnclosure data");
			try
			{
				// As with the other single-row sections, all enclosure instances share this row. A
				// later enclosure overwrites the earlier one's chassis name, but only when it has
				// a recognized code.
				DataRow objRow = dsComputerData.Tables["SystemEnclosure"].NewRow();
		
				ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_SystemEnclosure");

				foreach (ManagementObject queryObj in searcher.Get())
				{
					objRow["UUID"] = Computer.uuid;

					if(queryObj["ChassisTypes"] == null)
						objRow["ChassisTypes"] = queryObj["ChassisTypes"];
					else
					{
						// ChassisTypes is an array of 16-bit codes. The cast assumes WMI boxes it
						// as ushort[]. Any other type throws and skips the section.
						ushort[] arrChassisTypes = (ushort[]) queryObj["ChassisTypes"];

						// Every code in the array is checked, and each recognized one overwrites
						// the column, so the last recognized code wins. For example, [3, 9] stores
						// "Laptop". Codes outside 1 to 24, or an empty array, leave the column
						// unchanged.
						foreach (ushort arrValue in arrChassisTypes)
						{
							// The tests are independent ifs with no else, so each code is compared
							// against all 24 values. At most one of them matches.
							if (arrValue == 1)
							{
								objRow["ChassisTypes"] = "Other";
							}
							if (arrValue == 2)
							{
								objRow["ChassisTypes"] = "Unknown";
							}
							if (arrValue == 3)
							{
								objRow["ChassisTypes"] = "Desktop";
							}
							if (arrValue == 4)
							{
								objRow["ChassisTypes"] = "Low Profile Desktop";
							}
							if (arrValue == 5)
							{
								objRow["ChassisTypes"] = "Pizza Box";
							}
							if (arrValue == 6)
							{
								objRow["ChassisTypes"] = "Mini Tower";
							}
							if (arrValue == 7)
							{
								objRow["ChassisTypes"] = "Tower";
							}
							if (arrValue == 8)
							{
								objRow["ChassisTypes"] = "Portable";
							}
							if (arrValue == 9)
							{
								objRow["ChassisTypes"] = "Laptop";
							}
							if (arrValue == 10)
							{
								objRow["ChassisTypes"] = "Notebook";
							}
							if (arrValue == 11)
							{
								objRow["ChassisTypes"] = "Handheld";
							}
							if (arrValue == 12)
							{
								objRow["ChassisTypes"] = "Docking Station";
							}
							if (arrValue == 13)
							{
								objRow["ChassisTypes"] = "All-in-one";
							}
							if (arrValue == 14)
							{
								objRow["ChassisTypes"] = "Sub notebook";
							}
							if (arrValue == 15)
							{
								objRow["ChassisTypes"] = "Space saving";
							}
							if (arrValue == 16)
							{
								objRow["ChassisTypes"] = "Lunch box";
							}
							if (arrValue == 17)
							{
								objRow["ChassisTypes"] = "Main system chassis";
							}
							if (arrValue == 18)
							{
								objRow["ChassisTypes"] = "Expansion chassis";
							}
							if (arrValue == 19)
							{
								objRow["ChassisTypes"] = "Sub chassis";
							}
							if (arrValue == 20)
							{
								objRow["ChassisTypes"] = "Bus expansion chassis";
							}
							if (arrValue == 21)
							{
								objRow["ChassisTypes"] = "Peripheral chassis";
							}
							if (arrValue == 22)
							{
								objRow["ChassisTypes"] = "Storage chassis";
							}
							if (arrValue == 23)
							{
								objRow["ChassisTypes"] = "Rack mount chassis";
							}
							if (arrValue == 24)
							{
								objRow["ChassisTypes"] = "Sealed case PC";
							}
						}
					}
				}
				
				dsComputerData.Tables["SystemEnclosure"].Rows.Add(objRow);
			}
			catch (Exception e)
			{
				if (DebugMe) Console.WriteLine(e.ToString());
			}
			#endregion

			#region Time Zone Class
			if (DebugMe) Console.WriteLine(DateTime.Now + " " + "Collecting Win32_TimeZone data");
			try
			{
				DataRow objRow = dsComputerData.Tables["TimeZone"].NewRow();
		
				// Only the last time-zone instance's DaylightName and Caption end up in the row.
				ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_TimeZone");

				foreach (ManagementObject queryObj in searcher.Get())
				{
					objRow["UUID"] = Computer.uuid;
					objRow["DaylightName"] = queryObj["DaylightName"];
					objRow["Caption"] = queryObj["Caption"];
				}

				dsComputerData.Tables["TimeZone"].Rows.Add(objRow);
			}
			catch (Exception e)
			{
				if (DebugMe) Console.WriteLine(e.ToString());
			}
			#endregion
			
			#region Operating System Class
			if (DebugMe) Console.WriteLine(DateTime.Now + " " + "Collecting Win32_OperatingSystem data");
			try
			{
				DataRow objRow = dsComputerData.Tables["OperatingSystem"].NewRow();
		
				ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_OperatingSystem");
				
				foreach (ManagementObject queryObj in searcher.Get())
				{
					objRow["UUID"] = Computer.uuid;
					objRow["OSType"] = queryObj["OSType"];
					objRow["ServicePackMajorVersion"] = queryObj["ServicePackMajorVersion"];
					objRow["OSLanguage"] = queryObj["OSLanguage"];
					objRow["BuildNumber"] = queryObj["BuildNumber"];
					// InstallDate is copied exactly as WMI supplies it, with no conversion to
					// DateTime. The column's type decides whether the assignment succeeds.
					objRow["InstallDate"] = queryObj["InstallDate"];
					objRow["Version"] = queryObj["Version"];
					objRow["Description"] = queryObj["Description"];
					objRow["RegisteredUser"] = queryObj["RegisteredUser"];
					objRow["WindowsDirectory"] = queryObj["WindowsDirectory"];
					objRow["Organization"] = queryObj["Organization"];
					objRow["CountryCode"] = queryObj["CountryCode"];
					objRow["SerialNumber"] = queryObj["SerialNumber"];
					objRow["ServicePackMinorVersion"] = queryObj["ServicePackMinorVersion"];
					objRow["BootDevice"] = queryObj["BootDevice"];
					objRow["BuildNumber"] = queryObj["BuildNumber"];
					objRow["Version"] = queryObj["Version"];
					objRow["Caption"] = queryObj["Caption"];

				}

				dsComputerData.Tables["OperatingSystem"].Rows.Add(objRow);
			}
			catch (Exception e)
			{
				if (DebugMe) Console.WriteLine(e.ToString());
			}
			#endregion

			#region BIOS Class
			if (DebugMe) Console.WriteLine(DateTime.Now + " " + "Collecting Win32_BIOSt data");
			try
			{
				DataRow objRow = dsComputerData.Tables["Bios"].NewRow();
		
				// Rows from this query go to the table named "Bios".
				ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS");
				foreach (ManagementObject queryObj in searcher.Get())
				{
					objRow["UUID"] = Computer.uuid;
					objRow["Manufacturer"] = queryObj["Manufacturer"];
					// Like InstallDate, ReleaseDate is stored without conversion.
					objRow["ReleaseDate"] = queryObj["ReleaseDate"];
					objRow["SerialNumber"] = queryObj["SerialNumber"];
					objRow["SMBIOSBIOSVersion"] = queryObj["SMBIOSBIOSVersion"];
					objRow["Version"] = queryObj["Version"];
				}

				dsComputerData.Tables["Bios"].Rows.Add(objRow);
			}
			catch (Exception e)
			{
				if (DebugMe) Console.WriteLine(e.ToString());
			}
			#endregion

			#region Processor Class
			if (DebugMe) Console.WriteLine(DateTime.Now + " " + "Collecting Win32_Processor data");
			try
			{
				ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor");

				// Each processor instance that WMI reports gets a row of its own. It is added
				// inside the loop, so an exception on one processor keeps the rows added before
				// it.
				foreach (ManagementObject queryObj in searcher.Get())
				{
					DataRow objRow = dsComputerData.Tables["Processor"].NewRow();
					objRow["UUID"] = Computer.uuid;
					objRow["Caption"] = queryObj["Caption"];
					objRow["CurrentClockSpeed"] = queryObj["CurrentClockSpeed"];
					objRow["CurrentVoltage"] = queryObj["CurrentVoltage"];
					objRow["DeviceID"] = queryObj["DeviceID"];
					objRow["ExtClock"] = queryObj["ExtClock"];
					objRow["L2CacheSize"] = queryObj["L2CacheSize"];
					objRow["MaxClockSpeed"] = queryObj["MaxClockSpeed"];
					objRow["Manufacturer"] = queryObj["Manufacturer"];
					objRow["PowerManagementSupported"] = queryObj["PowerManagementSupported"];
					objRow["SocketDesignation"] = queryObj["SocketDesignation"];

					dsComputerData.Tables["Processor"].Rows.Add(objRow);
				}
			}
			catch (Exception e)
			{
				if (DebugMe) Console.WriteLine(e.ToString());
			}
			#endregion

			#region Video Controller Class
			if (DebugMe) Console.WriteLine(DateTime.Now + " " + "Collecting Win32_VideoController data");
			try
			{
				ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_VideoController");

				// Each video controller gets a row of its own.
				foreach (ManagementObject queryObj in searcher.Get())
				{
					DataRow objRow = dsComputerData.Tables["VideoController"].NewRow();
					objRow["UUID"] = Computer.uuid;
					objRow["AdapterRAM"] = queryObj["AdapterRAM"];
					objRow["Caption"] = queryObj["Caption"];
					objRow["CurrentHorizontalResolution"] = queryObj["CurrentHorizontalResolution"];
					objRow["CurrentNumberOfColors"] = queryObj["CurrentNumberOfColors"];
					objRow["CurrentRefreshRate"] = queryObj["CurrentRefreshRate"];
					objRow["CurrentVerticalResolution"] = queryObj["CurrentVerticalResolution"];
					objRow["Description"] = queryObj["Description"];
					objRow["DeviceID"] = queryObj["DeviceID"];
					objRow["DriverVersion"] = queryObj["DriverVersion"];
					objRow["MaxRefreshRate"] = queryObj["MaxRefreshRate"];
					objRow["MinRefreshRate"] = queryObj["MinRefreshRate"];

					dsComputerData.Tables["VideoController"].Rows.Add(objRow);
				}
			}
			catch (Exception e)
			{
				if (DebugMe) Console.WriteLine(e.ToString());
			}
			#endregion

			#region Physical Memory Class	
			if (DebugMe) Console.WriteLine(DateTime.Now + " " + "Collecting Win32_PhysicalMemory data");
			try
			{
				ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_PhysicalMemory");

				// Each memory module gets a row of its own.
				foreach (ManagementObject queryObj in searcher.Get())
				{
					DataRow objRow = dsComputerData.Tables["PhysicalMemory"].NewRow();
					// Memory rows link to the machine through Computer.uuid. The module itself is
					// identified only by DeviceLocator.
					objRow["UUID"] = Computer.uuid;
					objRow["Capacity"] = queryObj["Capacity"];
					objRow["DeviceLocator"] = queryObj["DeviceLocator"];
					objRow["Speed"] = queryObj["Speed"];
					// The default is set first, and only the listed codes replace it. For example,
					// a FormFactor of 8 becomes "DIMM", while 9 matches nothing and stays
					// "Unknown".
					objRow["FormFactor"] = "Unknown";
					// FormFactor and MemoryType are compared as the string form of their number.
					// If FormFactor, MemoryType or TypeDetail is null, reading it throws and no
					// PhysicalMemory row is added.
					if (queryObj["FormFactor"].ToString() == "7")
						objRow["FormFactor"] = "SIMM";
					if (queryObj["FormFactor"].ToString() == "8")
						objRow["FormFactor"] = "DIMM";
					if (queryObj["FormFactor"].ToString() == "11")
						objRow["FormFactor"] = "RIMM";
					if (queryObj["FormFactor"].ToString() == "12")
						objRow["FormFactor"] = "SODIMM";
					if (queryObj["FormFactor"].ToString() == "13")
						objRow["FormFactor"] = "SRIMM";

					// MemoryType codes above 20 match no test and keep this default. Code 0 maps
					// to the same text, so both cases read "Unknown".
					objRow["MemoryType"] = "Unknown";
					if (queryObj["MemoryType"].ToString() == "0")
						objRow["MemoryType"] = "Unknown";
					if (queryObj["MemoryType"].ToString() == "1")
						objRow["MemoryType"] = "Other";
					if (queryObj["MemoryType"].ToString() == "2")
						objRow["MemoryType"] = "DRAM";
					if (queryObj["MemoryType"].ToString() == "3")
						objRow["MemoryType"] = "Synchronous DRAM";
					if (queryObj["MemoryType"].ToString() == "4")
						objRow["MemoryType"] = "Cache DRAM";
					if (queryObj["MemoryType"].ToString() == "5")
						objRow["MemoryType"] = "EDO";
					if (queryObj["MemoryType"].ToString() == "6")
						objRow["MemoryType"] = "EDRAM";
					if (queryObj["MemoryType"].ToString() == "7")
						objRow["MemoryType"] = "VRAM";
					if (queryObj["MemoryType"].ToString() == "8")
						objRow["MemoryType"] = "SRAM";
					if (queryObj["MemoryType"].ToString() == "9")
						objRow["MemoryType"] = "RAM";
					if (queryObj["MemoryType"].ToString() == "10")
						objRow["MemoryType"] = "ROM";
					if (queryObj["MemoryType"].ToString() == "11")
						objRow["MemoryType"] = "Flash";
					if (queryObj["MemoryType"].ToString() == "12")
						objRow["MemoryType"] = "EEPROM";
					if (queryObj["MemoryType"].ToString() == "13")
						objRow["MemoryType"] = "FEPROM";
					if (queryObj["MemoryType"].ToString() == "14")
						objRow["MemoryType"] = "EPROM";
					if (queryObj["MemoryType"].ToString() == "15")
						objRow["MemoryType"] = "CDRAM";
					if (queryObj["MemoryType"].ToString() == "16")
						objRow["MemoryType"] = "3DRAM";
					if (queryObj["MemoryType"].ToString() == "17")
						objRow["MemoryType"] = "SDRAM";
					if (queryObj["MemoryType"].ToString() == "18")
						objRow["MemoryType"] = "SGRAM";
					if (queryObj["MemoryType"].ToString() == "19")
						objRow["MemoryType"] = "RDRAM";
					if (queryObj["MemoryType"].ToString() == "20")
						objRow["MemoryType"] = "DDR";

					// TypeDetail is a bitmask: each listed bit that is set adds its name, so 132
					// (128 + 4) is "Unknown, Synchronous". With no listed bit set it is "Other".
					ushort intTypeDetail = (ushort) queryObj["TypeDetail"];
					// Names are appended in ascending bit order, each with a leading ", "
					// separator.
					string strTypeDetail = "";
					if ((intTypeDetail & 1) != 0)
						strTypeDetail += ", Reserved";
					if ((intTypeDetail & 2) != 0)
						strTypeDetail += ", Other";
					if ((intTypeDetail & 4) != 0)
						strTypeDetail += ", Unknown";
					if ((intTypeDetail & 8) != 0)
						strTypeDetail += ", Fast Paged";
					if ((intTypeDetail & 16) != 0)
						strTypeDetail += ", Static Column";
					if ((intTypeDetail & 32) != 0)
						strTypeDetail += ", Pseudo-static";
					if ((intTypeDetail & 64) != 0)
						strTypeDetail += ", Rambus";
					if ((intTypeDetail & 128) != 0)
						strTypeDetail += ", Synchronous";
					if ((intTypeDetail & 256) != 0)
						strTypeDetail += ", CMOS";
					if ((intTypeDetail & 512) != 0)
						strTypeDetail += ", EDO";
					if ((intTypeDetail & 1024) != 0)
						strTypeDetail += ", Window DRAM";
					if ((intTypeDetail & 2048) != 0)
						strTypeDetail += ", Cache DRAM";
					if ((intTypeDetail & 4096) != 0)
						strTypeDetail += ", Non-volatile";
					// Substring(2) drops the separator in front of the first name. For example, a
					// value of 8 builds ", Fast Paged" and stores "Fast Paged".
					objRow["TypeDetail"] = strTypeDetail == "" ? "Other" : strTypeDetail.Substring(2);

					// This row is added only after FormFactor, MemoryType and TypeDetail have all
					// been read. A failure on one module therefore adds nothing for that module
					// and ends the section for every later module.
					dsComputerData.Tables["PhysicalMemory"].Rows.Add(objRow);
				}
			}
			catch (Exception e)
			{
				if (DebugMe) Console.WriteLine(e.ToString());
			}
			#endregion
			
			// The DataSet passed in is filled in place, and the same reference is returned. Rows
			// from earlier calls are never removed. Calling the method twice on one DataSet
			// therefore appends a second set of rows.
			return dsComputerData;
		}
	}
}
