/*
 * Defines an item kind enumeration and a record holding one item's kind, identifier and name.
 */
namespace WhiteHorn
{
	using System;
	using System.Windows.Forms;
	using vCommonTools;

	public class ETSInfo
	{
		public enum TYPE{PROJECT, BUILDING, FUNCTION, ROOM, DEVICE, DATA};
		public struct DATA
		{
			public
				TYPE Type;
			public string		ID;
			public string		Name;
		}
	}
}
