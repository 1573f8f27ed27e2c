/*
 * A tree of nodes, each holding an ID, an object value, tag and extra strings, a parent link and
 * an ordered list of children. AddChild links parent and child. Lookups by ID search depth-first
 * from this node through every descendant. The subtree ID list and Count are also built by
 * recursion over the children lists.
 */
using System;
using System.Collections;

namespace vCommonTools
{
	/// <summary>
	/// Summary description for Node.
	/// </summary>
	public class Node
		{
			Node parent;
            object info;
			string id;
			string tag;
			string extra;
			ArrayList children = new ArrayList();


			public Node(string ID)
			{
				this.id = ID;
			}

			/// <summary>
			/// Sets the child's parent before storing it, so IsRoot on that child becomes false.
			/// </summary>
			public void AddChild(Node child)
			{
				child.Parent = this;
				children.Add(child);
			}

			public void AddValue(object val)
			{
				info = val;
			}

			public bool RemoveChild(Node child)
			{
				if(children.Contains(child))
				{
					children.Remove(child);
				}
				else
				{
					return false;
				}
				return true;
			}

			/// <summary>
			/// GetNode searches the whole subtree, but only a direct child of this node is removed.
			/// A deeper match or a null ID returns false.
			/// </summary>
			public bool RemoveChild(string childID)
			{
				Node child = GetNode(childID);
				if(children.Contains(child))
				{
					children.Remove(child);
				}
				else
				{
					return false;
				}
				return true;
			}

			public void Clean()
			{
				ClearValue();
				ClearAllChildren();
				id = null;
			}

			public void ClearValue()
			{
				info = null;
			}

			public void ClearAllChildren()
			{
				children.Clear();
			}
			public object Value
			{
				get{return info;}
				set{info = value;}
			}
			public string Tag
			{
				get{return tag;}
				set{tag = value;}
			}
			public string Extra
			{
				get{return extra;}
				set{extra = value;}
			}
			public string ID
			{
				get{return id;}
				set{id = value;}
			}

			public Node Parent
			{
				get{return this.parent;}
				set{parent = value;}
			}

			public Node[] GetChildren
			{
				get
				{
					// With no children this returns null rather than an empty array, so callers
					// must check for null.
					if(children.Count > 0)
					{
						Node[] nodes = new Node[children.Count];
						for(int i = 0; i < children.Count; i++)
						{
							nodes[i] = (Node)children[i];
						}
						return nodes;
					}
					return null;
				}
			}

			public bool IsRoot()
			{
				return parent == null;
			}
			
			public Node GetNode(string id)
			{
				if (id == null)
				{
					return null;
				}
				return RecursiveSearch(this, id);
			}

			private Node RecursiveSearch(Node node, string id)
			{
				if (node == null)
				{
					return null;
				}
				// A node cleared by Clean has a null id and never matches, but its children are
				// still searched.
				if(string.Equals(node.id, id))
				{
					return node;
				}
				for (int i = 0; i < node.children.Count; i++)
				{
					Node n = RecursiveSearch((Node)node.children[i], id);
					if(n != null)
					{
						return n;
					}
				}
				return null;
			}
			
			/// <summary>
			/// Builds the IDs in depth-first order, each followed by '|'. Children A (with child C)
			/// and B give "A|C|B|". A node with no children yields null.
			/// </summary>
			private string SubtreeIDs(Node parent)
			{
				string subtree = null;
				for(int i = 0; i < parent.children.Count; i++)
				{
					subtree = subtree + ((Node)parent.children[i]).id + "|" + SubtreeIDs((Node)parent.children[i]);
				}
				return subtree;
			}

			public string[] GetSubtreeIDs(Node parent)
			{
				if(parent != null)
				{
					string res = SubtreeIDs(parent);
					if (res != null)
					{
						// Drops the trailing '|' so the split has no empty last entry; "A|C|B|"
						// becomes [A, C, B].
						res = res.Substring(0, res.Length - 1);
						return res.Split('|');
					}
				}
				return null;
			}

			private int RecursiveCount(Node node, int count)
			{
				if(node == null)
				{
					return 0;
				}

				if(node.children == null)
				{
					return 1;
				}
				// Counts descendants only, not the node itself. A root with two children, one of
				// which has one child, gives 2 + 1 = 3.
				count += node.children.Count;
				for(int i = 0; i < node.children.Count; i++)
				{
					count = RecursiveCount((Node)node.children[i], count);
				}
				return count;

				
			}
			public int Count
			{
				get{return RecursiveCount(this, 0);}
			}
		}	
}
