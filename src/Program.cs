using System;
using System.Data;
using System.Management;

namespace Serenade.Windows.Inventory
{
	/// <summary>
	/// The start of the inventory agent.
	/// </summary>
	internal class Program
	{
		/// <summary>
		/// Authenticates the customer, then collects this computer's inventory and sends it to
		/// the data service.
		/// </summary>
		/// <returns>0 when the data service has taken the inventory, else 1.</returns>
		internal static int Main()
		{
			string CustomerID = Serenade.Windows.Inventory.Properties.Settings.Default.CustomerID;

			if (!new authservice.AuthService().Authenticate(CustomerID))
			{
				Console.WriteLine("The authentication service refused customer ID " + CustomerID);
				return 1;
			}

			ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_ComputerSystemProduct");

			foreach (ManagementObject queryObj in searcher.Get())
			{
				Computer.uuid = queryObj["UUID"].ToString();
			}

			dataservice.DataService dataService = new dataservice.DataService();
			DataSet dsComputerData = dataService.GetComputerData(Computer.uuid);
			ManagementLayer.CollectComputerData(dsComputerData);

			return dataService.UpdateComputerData(Computer.uuid, dsComputerData) ? 0 : 1;
		}
	}
}
