using System;
using System.Collections;
using System.IO;

namespace vCommonTools.DataTypes
{
	/// <summary>
	/// String table read from a text file with one "key=value" entry per line, such as the
	/// translation files lang\&lt;ID&gt;\data.txt. The key ends at the first '=', so a value may
	/// hold '='; lines without '=' are skipped and a repeated key keeps its last value.
	/// </summary>
	public class vDictionary
	{
		private Hashtable table = new Hashtable();

		public vDictionary()
		{
		}

		/// <summary>
		/// Adds the entries of the file (UTF-8 unless it has another byte order mark). Returns
		/// false when the file cannot be read.
		/// </summary>
		public bool LoadFromFile(string fileName)
		{
			string[] lines;

			try
			{
				lines = File.ReadAllLines(fileName);
			}
			catch (Exception)
			{
				return false;
			}

			foreach (string line in lines)
			{
				int sep = line.IndexOf('=');
				if (sep > 0)
				{
					table[line.Substring(0, sep).Trim()] = line.Substring(sep + 1);
				}
			}
			return true;
		}

		/// <summary>
		/// The value of key, or null when the key is absent.
		/// </summary>
		public string this[string key]
		{
			get
			{
				return (string)table[key];
			}
		}
	}
}
