/*
 * Keeps a list of imported KNX components with unique addresses and turns it into display/value
 * pairs or XML. components and addresses are parallel lists: Add appends to both, so the same
 * index refers to one component in each, and Clear empties both. Lookups by index or by address
 * return a placeholder with an empty name, an empty address, bits -1 and used true when nothing
 * matches. GetComponents filters by usage and bit size, and GetSerializedData writes each
 * component as a data element.
 */
using System;
using System.Collections;
using vXML;


namespace CyneDex.Konnex
{
	/// <summary>
	/// Summary description for ImportedData.
	/// </summary>
	public class ImportedData
	{
		#region Inner_Classes
		/// <summary>
		/// ALL ignores the used flag; USED and NOT_USED keep only components whose used flag is
		/// true or false respectively.
		/// </summary>
		public enum USED : int
		{
			ALL = 0,
			USED = 1,
			NOT_USED = 2,
			// Other names the panels use for the same filters.
			OK = USED, CONFIGURED = USED,
			EMPTY = ALL, BOTH = ALL
		}
		
		public struct COMPONENT
		{
			public string name;
			public string address;
			public int bits;
			public bool used;
			
			public COMPONENT(string _name, string _address, int _bits, bool _used)
			{
				name = _name;
				address = _address;
				bits = _bits;
				used = _used;
			}
		}

		public class DisplayValuePair
		{
			private string m_Display;
			private string m_Value;

			public DisplayValuePair(string Display, string Value)
			{
				m_Display=Display;
				m_Value=Value;
			}
	             
			public string Display{get{return m_Display;}}
		     
			public string Value{get{return m_Value;}}
		}
		#endregion Inner_Classes

		#region Constructors
		public ImportedData()
		{
			components = new ArrayList();
			addresses = new ArrayList();
		}
		#endregion Constructors

		#region Functions
		/// <summary>
		/// The first component for an address wins; later ones with the same address are ignored,
		/// even if their other fields differ.
		/// </summary>
		public void Add(COMPONENT c)
		{
			if (addresses.Contains(c.address))
			{
				return;
			}
			
			components.Add(c);
			addresses.Add(c.address);			
		}
		
		public void Clear()
		{
			addresses.Clear();
			components.Clear();
		}

		public COMPONENT GetByIndex(int i)
		{
			if (i >= 0 && i < components.Count)
			{
				return (COMPONENT)components[i];
			}
			
			return new COMPONENT("", "", -1, true);
		}

		public COMPONENT GetByAddress(string addr)
		{
			if (addresses.Contains(addr))
			{
				int i = addresses.IndexOf(addr);
				if (i >= 0 && i < components.Count)
				{
					return (COMPONENT)components[i];
				}
			}

			return new COMPONENT("", "", -1, true);
		}

		/// <summary>
		/// Only the component is swapped: the address list keeps addr as the key, so lookups still
		/// go by addr even if c carries a different address. Unknown addresses are ignored.
		/// </summary>
		public void ReplaceByAddress(string addr, COMPONENT c)
		{
			if (addresses.Contains(addr))
			{
				int i = addresses.IndexOf(addr);
				if (i >= 0 && i < components.Count)
				{
					components[i] = c;
				}
			}
		}

		/// <summary>
		/// With no bits arguments, every component that passes the usage filter is returned.
		/// Otherwise a component is added once for each listed value equal to its bits; for
		/// example, bits 8 is added once for (1, 8) and twice for (8, 8). Display is the name and
		/// Value the address.
		/// </summary>
		public ArrayList GetComponents(USED usedFilter, params int[] bits)
		{
			ArrayList al = new ArrayList();
			if (components != null)
			{
				foreach(COMPONENT c in components)
				{
					switch (usedFilter)
					{
						case USED.ALL:
							if (bits != null && bits.Length == 0)
							{
								al.Add(new DisplayValuePair(c.name, c.address));
							}
							else
							{
								foreach (int b in bits)
								{
									if (c.bits == b)
									{
										al.Add(new DisplayValuePair(c.name, c.address));
									}
								}
							}
							break;
						case USED.NOT_USED:
							if (!c.used)
							{
								if (bits != null && bits.Length == 0)
								{
									al.Add(new DisplayValuePair(c.name, c.address));
								}
								else
								{
									foreach (int b in bits)
									{
										if (c.bits == b)
										{
											al.Add(new DisplayValuePair(c.name, c.address));
										}
									}
								}
							}
							break;
						case USED.USED:
							if (c.used)
							{
								if (bits != null && bits.Length == 0)
								{
									al.Add(new DisplayValuePair(c.name, c.address));
								}
								else
								{
									foreach (int b in bits)
									{
										if (c.bits == b)
										{
											al.Add(new DisplayValuePair(c.name, c.address));
										}
									}
								}
							}
							break;
					}
				}
			}
			return al;
		}

		/// <summary>
		/// Each component becomes a data element under a knx root with name, addr, bits and used
		/// tags; used goes through bool's ToString, so it is written as "True" or "False".
		/// </summary>
		public string GetSerializedData
		{
			get
			{
				if (components != null)
				{
					VXMLObjectDescriptor vxml = new VXMLObjectDescriptor("knx");
					VXMLObjectDescriptor knx = null;
					for (int i = 0; i < components.Count; i++)
					{
						knx = new VXMLObjectDescriptor("data");
						knx.AddTag("name", ((COMPONENT)components[i]).name);
						knx.AddTag("addr", ((COMPONENT)components[i]).address);
						knx.AddTag("bits", ""+((COMPONENT)components[i]).bits);
						knx.AddTag("used", ""+((COMPONENT)components[i]).used);
						vxml.AddNode(knx.GetXmlData());
					}
					return vxml.GetXmlData().OuterXml;
				}
				return null;
			}
		}
		#endregion Functions

		#region Attributes
		private ArrayList components;
		private ArrayList addresses;
		#endregion Attributes
	}
}
