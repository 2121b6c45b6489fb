// Stand-in for WMI's ManagementObjectSearcher: it reads the instances from a repository text file
// named by the environment variable WMI_REPOSITORY instead of querying Windows Management Instrumentation.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace System.Management
{
	/// <summary>
	/// Returns the instances of the WMI class that a query names.
	/// </summary>
	/// <remarks>
	/// In the repository, [ClassName] starts an instance, Name=value is a string property,
	/// Name:Type=value a property of the System type Type, whose array elements are separated
	/// by commas. Lines starting with # are comments.
	/// </remarks>
	public class ManagementObjectSearcher
	{
		string queryString;

		/// <summary>
		/// Creates a searcher for a query such as "SELECT * FROM Win32_BIOS".
		/// </summary>
		public ManagementObjectSearcher(string scope, string queryString)
		{
			this.queryString = queryString;
		}

		/// <summary>
		/// Reads the repository's instances of the class named after FROM in the query.
		/// </summary>
		public List<ManagementObject> Get()
		{
			string className = queryString.Substring(queryString.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase) + 6).Trim();
			List<ManagementObject> instances = new List<ManagementObject>();
			ManagementObject instance = null;

			foreach (string line in File.ReadAllLines(Environment.GetEnvironmentVariable("WMI_REPOSITORY")))
			{
				string text = line.Trim();
				if (text.Length == 0 || text.StartsWith("#"))
					continue;
				if (text.StartsWith("["))
				{
					instance = String.Equals(text, "[" + className + "]", StringComparison.OrdinalIgnoreCase) ? new ManagementObject() : null;
					if (instance != null)
						instances.Add(instance);
				}
				else if (instance != null)
				{
					int equals = text.IndexOf('=');
					string[] name = text.Substring(0, equals).Split(':');
					string value = text.Substring(equals + 1);
					instance.properties[name[0]] = name.Length == 1 ? value : Parse(Type.GetType("System." + name[1], true), value);
				}
			}
			return instances;
		}

		/// <summary>
		/// Converts a repository value into the given type, element by element for an array.
		/// </summary>
		static object Parse(Type type, string value)
		{
			if (!type.IsArray)
				return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);

			string[] elements = value.Split(',');
			Array array = Array.CreateInstance(type.GetElementType(), elements.Length);
			for (int i = 0; i < elements.Length; i++)
				array.SetValue(Parse(type.GetElementType(), elements[i].Trim()), i);
			return array;
		}
	}

	/// <summary>
	/// One WMI instance with its properties.
	/// </summary>
	public class ManagementObject
	{
		internal Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Gets the value of a property, or null where the instance has none.
		/// </summary>
		public object this[string propertyName]
		{
			get
			{
				object value;
				properties.TryGetValue(propertyName, out value);
				return value;
			}
		}
	}
}
