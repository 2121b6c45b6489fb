namespace Serenade.Windows.Inventory
{
	/// <summary>
	/// The computer whose inventory is collected.
	/// </summary>
	internal class Computer
	{
		/// <summary>
		/// This computer's Win32_ComputerSystemProduct UUID. The start sets it before anything
		/// is collected, and it marks every row that is sent.
		/// </summary>
		public static string uuid;
	}
}
