/*
 * Holds a tree of string-keyed nodes, each with a parent link, an ordered child list and one value
 * object. Lookup by ID walks depth-first from the node it is called on, and removal by ID uses
 * that lookup but detaches only direct children. Clean empties a node in place and leaves its
 * Parent link unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace WhiteHorn
{
	public class ETSNode
	{
		private ETSNode parent = null;
		/// <summary>
		/// Holds only ETSNode items; the casts in GetChildren, RecursiveSearch, SubtreeIDs and
		/// RecursivePrint rely on that.
		/// </summary>
		private ArrayList children = new ArrayList();

		private object info = null;
		private string id = null;
		private string tag = null;

		public ETSNode(string ID)
		{
			id = ID;
		}

		public void AddChild(ETSNode child)
		{
			child.Parent = this;
			children.Add(child);
		}

		public void AddValue(Object val)
		{
			info = val;
		}

		/// <summary>
		/// Returns false when child is not a direct child; ArrayList.Remove drops only its first
		/// occurrence.
		/// </summary>
		public bool RemoveChild(ETSNode child)
		{
			if (children.Contains(child))
			{
				children.Remove(child);
			}
			else
				return false;

			return true;
		}
		public bool RemoveChild(string childID)
		{
			// GetNode searches this node and every descendant. A match deeper than one level is
			// found but is not in children, so false is returned, and a null ID also yields false.
			ETSNode child = GetNode(childID);

			if (children.Contains(child))
			{
				children.Remove(child);
			}
			else
				return false;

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

        public Object Value
        {
            get
            {
                return info;
            }
            set
            {
                info = value;
            }
        }
		public string Tag
		{
			set
			{
				this.tag = value;
			}
			get
			{
				return this.tag;
			}
		}
		public string ID
		{
			get
			{
				return id;
			}
			set
			{
				this.id = value;
			}
		}
		public ETSNode Parent
		{
			get
			{
				return parent;
			}
			set
			{
				this.parent = value;
			}
		}
        /// <summary>
        /// Returns a new array in insertion order, or null rather than an empty array when there
        /// are no children.
        /// </summary>
        public ETSNode[] GetChildren
        {
            get
            {
                if (children.Count > 0)
                {
                    ETSNode[] info = new ETSNode[children.Count];
                    for (int i = 0; i < children.Count; ++i)
                        info[i] = (ETSNode)children[i];
                    return info;
                }
                else
                    return null;
            }
        }
		public bool IsRoot()
		{
			return parent == null;
		}

        /// <summary>
        /// Searches in pre-order and the first match wins, starting with this node itself, so among
        /// duplicate IDs the one reached first in that order is returned.
        /// </summary>
        public ETSNode GetNode(string id)
		{
            if (id == null)
                return null;

            ETSNode node = RecursiveSearch(this, id);
            return node;
		}
		private ETSNode RecursiveSearch(ETSNode node, string id)
		{
			if (node == null)
				return null;

			// A node cleared by Clean() has a null ID and never matches, but its children are
			// still searched.
			if (string.Equals(node.id, id))
				return node;

            for (int i = 0; i < node.children.Count; ++i)
            {
                ETSNode searchResult = RecursiveSearch((ETSNode)node.children[i], id);
                if (searchResult != null)
                    return searchResult;
            }
			return null;
		}
		/// <summary>
		/// Builds the IDs in pre-order, each followed by '|'; a null start works because C#
		/// concatenation treats null as empty. Example: children A (with child C) and B give
		/// "A|C|B|".
		/// </summary>
		private string SubtreeIDs(ETSNode parent)
		{
            String str = null;
            for (int i = 0; i < parent.children.Count; ++i)
			{
                str += ((ETSNode)parent.children[i]).id + "|" + SubtreeIDs(((ETSNode)parent.children[i]));
			}
			return str;
		}
		/// <summary>
		/// Drops the trailing '|' before splitting, so "A|C|B|" becomes {A, C, B}. A node without
		/// children yields null, and a child whose ID is null gives an empty element.
		/// </summary>
		public string[] GetSubtreeIDs(ETSNode parent)
		{
			if (parent != null)
			{
				string str = SubtreeIDs(parent);
				if (str != null)
				{
					str = str.Substring(0, str.Length - 1);
					return str.Split('|');
				}
			}
			else
				return null;
			return null;
		}
        public override string ToString()
        {
            return RecursivePrint(this, 0);
        }
        /// <summary>
        /// Every node's Value must be an ETSInfo.DATA or the cast throws. Children get level*3
        /// spaces, so direct children are indented 3 and grandchildren 6.
        /// </summary>
        private string RecursivePrint(ETSNode node, int level)
        {
            String str = ((ETSInfo.DATA)node.info).ID + " - " + ((ETSInfo.DATA)node.info).Type + " - " + ((ETSInfo.DATA)node.info).Name + "\r\n";
            ++level;
            for (int i = 0; i < node.children.Count; ++i)
            {
                str += String.Empty.PadLeft(level * 3) + RecursivePrint((ETSNode)node.children[i], level);
            }
            return str;
        }
	}
}
