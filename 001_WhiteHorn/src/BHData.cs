/*
 * Turns a tree of Component nodes into an XML user-interface description and answers queries over
 * the same tree. BuildXMLInterface walks the tree level by level. It gives each element an iid and
 * the pid of its container, and stores the result in ui. GetXML and Save read ui and return null
 * or false until a build has succeeded. The lookup methods filter components by TechData.Type or
 * BusType through RecursiveSearch, which returns node IDs joined by "|"; these are resolved back
 * through data.GetNode. The KNX and melveto counters build on the class lookup.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using vCommonTools;
using vXML;

using CyneDex;

using WhiteHorn.Dialog;

namespace WhiteHorn
{
	internal class BHData
	{ 
		/// <summary>
		/// One queued element of the breadth-first walk: the node ID, the iid assigned to it, and
		/// the pid of the element that contains it.
		/// </summary>
		private struct info{public string id;
			public int pid;public int iid;}
		private Node data;
		private VXMLObjectDescriptor ui;	

		public BHData(Node cInterface)
		{
			data = cInterface;
		}

		/// <summary>
		/// Leaves data null, so BuildXMLInterface returns false, Count is 0 and every lookup
		/// returns null.
		/// </summary>
		public BHData(string uInterface)
		{
		}

		#region [Metodi pubblici]

		public bool BuildXMLInterface(ProgressDialog progress)
		{
			if(data == null)
				return false;
			// The scenario root takes iid 1 with pid 0, and each new element takes the next
			// number, so iids are unique and grow in visit order.
			int iID = 1;
			int pID = 0;
			ui = new VXMLObjectDescriptor("uinterface");
			VXMLObjectDescriptor scenario = new VXMLObjectDescriptor("main",new string[]{"iid","pid"},new string[]{iID.ToString(),pID.ToString()});
			ArrayList tmp1 = new ArrayList();
			ArrayList tmp2 = new ArrayList();
			Node[] downNodes = data.GetChildren;
			// Top-level children hang directly under the scenario, so their pid is its iid 1.
			pID = iID;
			if(downNodes != null)
				for(int i = 0;i < downNodes.Length;i++)
				{
					info s;
					s.id = downNodes[i].ID;
					s.iid = ++iID;
					s.pid = pID;
					tmp1.Add(s);
					scenario.AddNode(((Component)downNodes[i].Value).GetUIXmlDescription(s.iid,s.pid));
				}
			// Each pass handles one tree level: tmp1 holds the current level's elements and tmp2
			// collects their children for the next pass. Example: root children A and B get iids 2
			// and 3; if A has children C and D, a container gets iid 4 with pid 2, and C and D get
			// 5 and 6 with pid 4. B has no children and adds nothing.
			while(tmp1.Count != 0)
			{
				tmp2 = new ArrayList();
				for(int i = 0;i < tmp1.Count;i++)
				{
					Node[] nodes = data.GetNode(((info)tmp1[i]).id).GetChildren;
					if(nodes != null)
					{
						info s = (info)tmp1[i];
						// The container for this node's children is parented to the node's own
						// element, then takes the next iid.
						s.pid = s.iid;
						s.iid = ++iID;
						VXMLObjectDescriptor tmp = null;
						// The first child's type decides the container. It is a window unless that
						// child is an icon or hdscene, and even then a window when it was added as
						// a scenario component; otherwise it is a menu.
						if(!"icon".Equals(((Component)nodes[0].Value).TechData.Type) && !"hdscene".Equals(((Component)nodes[0].Value).TechData.Type))
						{
							tmp = new VXMLObjectDescriptor("window",new string[]{"iid","pid"},new string[]{s.iid.ToString(),s.pid.ToString()});
							tmp.SetTagValue("window",((Component)data.GetNode(((info)tmp1[i]).id).Value).UIName,true);
						}
						else
						{
							if(((Component)nodes[0].Value).IsScenarioAddedAsComponent)
							{
								tmp = new VXMLObjectDescriptor("window",new string[]{"iid","pid"},new string[]{s.iid.ToString(),s.pid.ToString()});
								tmp.SetTagValue("window",((Component)data.GetNode(((info)tmp1[i]).id).Value).UIName,true);
							}
							else
							{
								tmp = new VXMLObjectDescriptor("menu",new string[]{"iid","pid"},new string[]{s.iid.ToString(),s.pid.ToString()});
								tmp.SetTagValue("menu",((Component)data.GetNode(((info)tmp1[i]).id).Value).UIName,true);
							}
						}
						// Children are parented to the new container, not to the node itself.
						s.pid = s.iid;
						scenario.AddNode(tmp.GetXmlData());
						for(int j = 0;j < nodes.Length;j++)
						{
							s.id = nodes[j].ID;
							s.iid = ++iID;
							scenario.AddNode(((Component)nodes[j].Value).GetUIXmlDescription(s.iid,s.pid));
							tmp2.Add(s);
						}
					}
					// Ticks once per element and once per level; DoEvents lets the dialog repaint
					// during the loop.
					if(progress != null)
					{
						progress.ProgressValue++;
						Application.DoEvents();
					}
				}
				tmp1.Clear();
				tmp1 = tmp2;
				if(progress != null)
				{
					progress.ProgressValue++;
					Application.DoEvents();
				}
			}
			return ui.AddNode(scenario.GetXmlData());
		}

		public bool Save(string file,Encoding encoding)
		{
			// ui stays null until BuildXMLInterface has passed its null-data check, so saving
			// before a build fails.
			if((file == null) || ("".Equals(file.Trim())) || (ui == null))
				return false;
			return ui.ExportDataToFile(file,encoding);
		}

		public bool Save(string file)
		{
			return Save(file,Encoding.UTF8);
		}

		#endregion

		#region [Metodi di stato]

		public string GetXML
		{
			get
			{
				if(ui != null)
					return ui.GetXmlData().OuterXml;
				return null;
			}
		}

		public int Count
		{
			get
			{
				if(data == null)
					return 0;
				return data.Count;
			}
		}

		public Component[] GetComponentsByType(string type)
		{
			if(type == null)
				return null;
			return GetComponentsByTypes(new string[]{type});
		}

		public Component[] GetComponentsByTypes(string[] types)
		{
			if(types == null)
				return null;
			// Sorts the caller's array in place, which the BinarySearch calls in RecursiveSearch
			// require.
			Array.Sort(types);
			Component[] ret = null;
			string s = RecursiveSearch(data,types,true,true);
			// RecursiveSearch may return "" rather than null when nothing matched, because
			// concatenating null results yields an empty string.
			if((s != null) && (!"".Equals(s)))
			{
				// Each ID ends with "|", so the split leaves an empty last entry: "a|b|" gives
				// three parts and two components.
				string[] tmp = s.Split('|');
				ret = new Component[tmp.Length-1];
				for(int i = 0;i < tmp.Length-1;i++)
					ret[i] = (Component)data.GetNode(tmp[i]).Value;
			}
			return ret;
		}

		public Component[] GetComponentsNotInClass(string className)
		{
			if(className == null)
				return null;
			return GetComponentsNotInClasses(new string[]{className});
		}

		public Component[] GetComponentsNotInClasses(string[] classesName)
		{
			if(classesName == null)
				return null;
			Array.Sort(classesName);
			Component[] ret = null;
			// Matches on BusType and keeps components whose bus class is not in the list.
			string s = RecursiveSearch(data,classesName,false,false);
			if((s != null) && (!"".Equals(s)))
			{
				string[] tmp = s.Split('|');
				ret = new Component[tmp.Length-1];
				for(int i = 0;i < tmp.Length-1;i++)
					ret[i] = (Component)data.GetNode(tmp[i]).Value;
			}
			return ret;
		}

		public Component[] GetComponentsByClass(string className)
		{
			if(className == null)
				return null;
			return GetComponentsByClasses(new string[]{className});
		}

		public Component[] GetComponentsByClasses(string[] classesName)
		{
			if(classesName == null)
				return null;
			Array.Sort(classesName);
			Component[] ret = null;
			string s = RecursiveSearch(data,classesName,false,true);
			if((s != null) && (!"".Equals(s)))
			{
				string[] tmp = s.Split('|');
				ret = new Component[tmp.Length-1];
				for(int i = 0;i < tmp.Length-1;i++)
					ret[i] = (Component)data.GetNode(tmp[i]).Value;
			}
			return ret;
		}

		public int CountKNXAddresses()
		{
			ArrayList addressMap = new ArrayList();
			// Addresses from konnex and knx components go into one list, so an address used under
			// both classes is counted once.
			Component[] konnex = GetComponentsByClass("konnex");
			if(konnex != null)
			{
				ArrayList addresses = new ArrayList();
				foreach(Component component in konnex)
				{
					addresses = ((KNX_TechData)component.TechData).Addresses;
					if(addresses != null)
						foreach(KNX_TechData.ADDRESS_INFO address in addresses)
							if(!addressMap.Contains(address.address))
								addressMap.Add(address.address);
				}
			}
			Component[] knx = GetComponentsByClass("knx");
			if(knx != null)
			{
				ArrayList addresses = new ArrayList();
				foreach(Component component in knx)
				{
					addresses = ((KNX_TechData)component.TechData).Addresses;
					if(addresses != null)
						foreach(KNX_TechData.ADDRESS_INFO address in addresses)
							if(!addressMap.Contains(address.address))
								addressMap.Add(address.address);
				}
			}
			return addressMap.Count;
		}

		public int CountNonKNXGroupAddresses()
		{
			Component[] melveto = GetComponentsByClass("melveto");
			if(melveto != null)
			{
				int count = 0;
				ArrayList list = new ArrayList();
				foreach(Component component in melveto)
				{
					// Components sharing a SID are counted once, using the PID of the first one
					// met; an unknown article or a null PID adds nothing.
					if(!list.Contains(component.TechData.SID))
					{
						list.Add(component.TechData.SID);
						string productID = ((Melveto_TechData)component.TechData).PID;
						if(productID != null)
							count += ARTICLES.GetArticlesByProductID("melveto",productID) != null ? ARTICLES.GetArticlesByProductID("melveto",productID).AddressNum : 0;
					}
				}
				return count;
			}
			return 0;
		}

		/// <summary>
		/// Returns the same distinct addresses whose number CountKNXAddresses reports, in
		/// first-seen order.
		/// </summary>
		public ArrayList GetKNXAddresses()
		{
			ArrayList addressMap = new ArrayList();
			Component[] konnex = GetComponentsByClass("konnex");
			if(konnex != null)
			{
				ArrayList addresses = new ArrayList();
				foreach(Component component in konnex)
				{
					addresses = ((KNX_TechData)component.TechData).Addresses;
					if(addresses != null)
						foreach(KNX_TechData.ADDRESS_INFO address in addresses)
							if(!addressMap.Contains(address.address))
								addressMap.Add(address.address);
				}
			}
			Component[] knx = GetComponentsByClass("knx");
			if(knx != null)
			{
				ArrayList addresses = new ArrayList();
				foreach(Component component in knx)
				{
					addresses = ((KNX_TechData)component.TechData).Addresses;
					if(addresses != null)
						foreach(KNX_TechData.ADDRESS_INFO address in addresses)
							if(!addressMap.Contains(address.address))
								addressMap.Add(address.address);
				}
			}
			return addressMap;
		}

		#endregion

		/// <summary>
		/// Walks in pre-order, so a node's ID comes before its descendants'. searchInValues picks
		/// Type over BusType, and searchEquals keeps matches, otherwise non-matches. Nodes with a
		/// null Value are skipped, but their children are still searched.
		/// </summary>
		private string RecursiveSearch(Node node,string[] values,bool searchInValues,bool searchEquals)
		{
			//	cerca nel tipo del componente oppure nel busType
			if(node == null)
				return null;
			string ret = null;
			if(node.Value != null)
			{
				string tmp = null;
				if(searchInValues)
					tmp = ((Component)node.Value).TechData.Type;
				else
					tmp = ((Component)node.Value).TechData.BusType;
				if(searchEquals)
				{
					// Tries the value as is, all upper-case and all lower-case, so a mixed-case
					// entry in values such as "Knx" only matches an identical string.
					if(Array.BinarySearch(values,tmp) >= 0 ||
						Array.BinarySearch(values,tmp.ToUpper()) >= 0 ||
						Array.BinarySearch(values,tmp.ToLower()) >= 0)
					{
						ret = node.ID + "|";
					}
				}
				else
				{
					if(Array.BinarySearch(values,tmp) < 0 && 
						Array.BinarySearch(values,tmp.ToUpper()) < 0 && 
						Array.BinarySearch(values,tmp.ToLower()) < 0)
					{
						ret = node.ID + "|";
					}
				}
			}
			if(node.GetChildren != null)
				for(int i = 0;i < node.GetChildren.Length;i++)
					ret += RecursiveSearch(node.GetChildren[i],values,searchInValues,searchEquals);
			return ret;
		}
	}
}
