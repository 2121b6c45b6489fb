using System;
using System.Data;
using System.IO;
using System.Threading;
using Serenade.Windows.Inventory.Properties;
using Xunit;

namespace Serenade.Windows.Inventory.Tests
{
	/// <summary>
	/// Runs the agent against the web service stand-ins, on WMI repositories written for each test.
	/// </summary>
	public class InventoryTests
	{
		/// <summary>
		/// Points the WMI stand-in at a new repository for a computer never seen before.
		/// </summary>
		static string UseRepository(string text)
		{
			// The UUID is upper-cased and written into the only Win32_ComputerSystemProduct
			// section, so Program.Main reads this value back as Computer.uuid.
			string uuid = Guid.NewGuid().ToString().ToUpper();
			string path = Path.Combine(Path.GetTempPath(), uuid + ".wmi");
			File.WriteAllText(path, "[Win32_ComputerSystemProduct]\nUUID=" + uuid + "\nIdentifyingNumber=SN-1\nName=EX-1\nVendor=Example\nVersion=1\n" + text);
			Environment.SetEnvironmentVariable("WMI_REPOSITORY", path);
			return uuid;
		}

		static string Sample()
		{
			string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.wmi"));
			// This keeps the text from the first [Win32_ComputerSystem] header onward. The closing
			// bracket stops it from matching [Win32_ComputerSystemProduct]. If the header is
			// missing, IndexOf returns -1 and Substring throws.
			return text.Substring(text.IndexOf("[Win32_ComputerSystem]"));
		}

		[Fact]
		public void MainSendsTheCollectedInventory()
		{
			string uuid = UseRepository(Sample());

			Assert.Equal(0, Program.Main());

			DataSet dsStored = new dataservice.DataService().GetComputerData(uuid);
			foreach (DataTable table in dsStored.Tables)
			{
				// The test expects two adapter rows from the sample and one row in every other
				// table.
				Assert.Equal(table.TableName == "NetworkAdapterConfiguration" ? 2 : 1, table.Rows.Count);
				foreach (DataRow row in table.Rows)
					Assert.Equal(uuid, row["UUID"]);
			}
			DataRow computerSystem = dsStored.Tables["ComputerSystem"].Rows[0];
			Assert.Equal("CUST-0001", computerSystem["CustomerID"]);
			Assert.IsType<DateTime>(computerSystem["DateInvented"]);
			Assert.Equal("WS-0042", computerSystem["Name"]);
			Assert.Equal("Desktop", dsStored.Tables["SystemEnclosure"].Rows[0]["ChassisTypes"]);
			Assert.Equal("17179869184", dsStored.Tables["PhysicalMemory"].Rows[0]["Capacity"]);
			Assert.Equal("False", dsStored.Tables["Processor"].Rows[0]["PowerManagementSupported"]);
		}

		[Fact]
		public void MainSendsNothingForARefusedCustomer()
		{
			string uuid = UseRepository(Sample());
			// Main reads Settings.Default.CustomerID, so this value reaches the authentication
			// call. Reload in the finally block restores the saved ID even if the assertion fails.
			Settings.Default["CustomerID"] = "CUST-REFUSED";
			try
			{
				Assert.Equal(1, Program.Main());
			}
			finally
			{
				Settings.Default.Reload();
			}

			// Main returns before it creates the data service, so no table holds a row for this
			// UUID.
			foreach (DataTable table in new dataservice.DataService().GetComputerData(uuid).Tables)
				Assert.Empty(table.Rows);
		}

		[Fact]
		public void CollectKeepsItsRules()
		{
			// Main normally sets Computer.uuid, but this test skips Main and must set it before
			// collecting, because the value marks every row.
			Computer.uuid = UseRepository(
				"[Win32_ComputerSystem]\nName=WS-0043\nDomain=example.local\nModel=EX-1\nNumberOfProcessors:UInt32=2\n" +
				"[Win32_NetworkAdapterConfiguration]\nIPAddress:String[]=192.0.2.1\nIPSubnet:String[]=255.255.255.0\n" +
				"[Win32_NetworkAdapterConfiguration]\nIPAddress:String[]=192.0.2.2,192.0.2.3\nIPSubnet:String[]=255.255.0.0,255.255.255.128\n" +
				"[Win32_NTDomain]\n" +
				"[Win32_SystemEnclosure]\nChassisTypes:UInt16[]=3,9,99\n" +
				"[Win32_Processor]\n[Win32_Processor]\n[Win32_VideoController]\n[Win32_VideoController]\n" +
				"[Win32_PhysicalMemory]\nFormFactor:UInt16=7\nMemoryType:UInt16=14\nTypeDetail:UInt16=132\n" +
				"[Win32_PhysicalMemory]\nFormFactor:UInt16=8\nMemoryType:UInt16=0\nTypeDetail:UInt16=0\n");

			// Sections with no properties still count as instances, so the two empty Processor and
			// VideoController sections each give two rows.
			DataSet dsComputerData = ManagementLayer.CollectComputerData(new dataservice.DataService().GetComputerData(Computer.uuid));

			// No user is logged on: the row is kept, without a user name.
			DataRow computerSystem = (DataRow)Assert.Single(dsComputerData.Tables["ComputerSystem"].Rows);
			Assert.Equal("WS-0043", computerSystem["Name"]);
			Assert.Equal(DBNull.Value, computerSystem["UserName"]);
			Assert.Single(dsComputerData.Tables["ComputerSystemProduct"].Rows);
			foreach (string table in new[] { "NetworkAdapterConfiguration", "Processor", "VideoController", "PhysicalMemory" })
				Assert.Equal(2, dsComputerData.Tables[table].Rows.Count);
			DataRow adapter = dsComputerData.Tables["NetworkAdapterConfiguration"].Rows[1];
			// The second adapter lists two addresses and two subnets, and only the first element
			// of each is expected.
			Assert.Equal("192.0.2.2", adapter["IPAddress"]);
			Assert.Equal("255.255.0.0", adapter["IPSubnet"]);
			DataRow domain = dsComputerData.Tables["NTDomain"].Rows[0];
			Assert.Equal(DBNull.Value, domain["DomainControllerName"]);
			Assert.Equal(DBNull.Value, domain["DomainControllerAddress"]);
			Assert.Equal("Laptop", dsComputerData.Tables["SystemEnclosure"].Rows[0]["ChassisTypes"]);
			DataRow memory = dsComputerData.Tables["PhysicalMemory"].Rows[0];
			Assert.Equal("SIMM", memory["FormFactor"]);
			Assert.Equal("EPROM", memory["MemoryType"]);
			Assert.Equal("Unknown, Synchronous", memory["TypeDetail"]);
		}

		[Fact]
		public void AsyncCallRaisesItsCompletedEvent()
		{
			authservice.AuthService authService = new authservice.AuthService();
			authservice.AuthenticateCompletedEventArgs completed = null;
			ManualResetEvent done = new ManualResetEvent(false);
			authService.AuthenticateCompleted += (sender, e) => { completed = e; done.Set(); };

			authService.AuthenticateAsync("CUST-0001");

			// The completed event can arrive later on another thread. WaitOne returns false after
			// 30 seconds, which fails the test before completed is read.
			Assert.True(done.WaitOne(30000));
			Assert.True(completed.Result);
		}
	}
}
